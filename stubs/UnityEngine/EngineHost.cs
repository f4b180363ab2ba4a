// Stand-in only: the host's handle on the engine stand-in. It runs frames, sends pause and resume,
// registers assets for Resources and starts the stand-in from a clean state. Not part of the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> destroys = new List<Object>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<(float time, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();
        internal static Dictionary<string, object> assets = new Dictionary<string, object>();
        internal static string pendingScene;
        internal static int frameCount;
        public static string activeScene { get; internal set; } = "";

        // Runs one frame: Start, Update, coroutines, Invoke timers, tweens, then destroys and a scene load.
        public static void Frame(float deltaTime = 1f / 60f)
        {
            frameCount++;
            // Time.time grows by the full deltaTime whatever Time.timeScale holds, whereas in
            // Unity it advances by scaled time.
            Time.time += deltaTime;
            // Behaviours added during Start start in the same frame, before any Update.
            for (List<MonoBehaviour> fresh; (fresh = Behaviours().Where(b => !b.started && b.live).ToList()).Count > 0;)
                foreach (MonoBehaviour mb in fresh) { mb.started = true; mb.Send("Start"); }
            foreach (MonoBehaviour mb in Behaviours().Where(b => b.started).ToList())
                if (mb.live && mb.enabled) mb.Send("Update");
            foreach (Coroutine c in coroutines.Where(c => c.frame < frameCount).ToList())
            {
                c.frame = frameCount;
                if (coroutines.Contains(c) && !c.routine.MoveNext()) coroutines.Remove(c);
            }
            foreach (var call in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(call);
                if (!call.target.gameObject.destroyed) call.target.Send(call.method);
            }
            DG.Tweening.DOTween.Step(deltaTime);
            foreach (Object o in destroys.ToList()) DestroyNow(o as GameObject ?? ((Component)o).gameObject);
            destroys.Clear();
            if (pendingScene != null)
            {
                foreach (GameObject root in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) DestroyNow(root);
                activeScene = pendingScene;
                pendingScene = null;
                Debug.Log("Scene loaded: " + activeScene);
            }
        }

        public static void Frames(int count, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < count; i++) Frame(deltaTime);
        }

        // Sends OnApplicationPause to every behaviour, as the device does when the app leaves or returns.
        public static void Pause(bool isPaused)
        {
            foreach (MonoBehaviour mb in Behaviours().ToList()) mb.Send("OnApplicationPause", isPaused);
        }

        // What Resources.Load gives for path. A GameObject given here leaves the scene and becomes a prefab.
        public static void Register(string path, object asset)
        {
            assets[path] = asset;
            if (asset is GameObject go)
            {
                foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) { t.gameObject.inScene = false; objects.Remove(t.gameObject); }
                go.activeSelf = true;
            }
        }

        public static void Reset()
        {
            objects.Clear(); destroys.Clear(); coroutines.Clear(); invokes.Clear(); assets.Clear();
            pendingScene = null; activeScene = ""; Time.time = 0;
            Application.systemLanguage = Application.DeviceLanguage();
            PlayerPrefs.values.Clear();
            Application.openedURLs.Clear();
            UnityEngine.Analytics.Analytics.events.Clear();
            DG.Tweening.DOTween.tweens.Clear();
            IronSource.Agent = new IronSource();
            foreach (var f in typeof(IronSourceEvents).GetFields()) f.SetValue(null, null);
            IMobileSdkAdsUnityPlugin.viewVisible.Clear();
            IMobileSdkAdsUnityPlugin.shownSpots.Clear();
        }

        static IEnumerable<MonoBehaviour> Behaviours() { return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()); }

        static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            go.destroyed = true;
            go.Refresh();
            foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(true)) if (mb.awoken) mb.Send("OnDestroy");
            foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) { t.gameObject.destroyed = true; objects.Remove(t.gameObject); }
            go.transform.parent?.children.Remove(go.transform);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and end with the process, whereas Unity writes PlayerPrefs to
        /// disk. Only int values exist here.
        /// </summary>
        internal static Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Load<GameObject>(path); }

        // A path nothing registered gives a blank placeholder named after the path's last part.
        public static T Load<T>(string path) where T : Object
        {
            if (EngineHost.assets.TryGetValue(path, out object asset)) return (T)asset;
            // Unity returns null for a path with no asset, but this gives a placeholder, so a
            // missing asset never shows up as null.
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (typeof(T) == typeof(GameObject)) { var go = new GameObject(name, false); return (T)(Object)go; }
            T blank = (T)Activator.CreateInstance(typeof(T));
            blank.name = name;
            return blank;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            return EngineHost.assets.TryGetValue(path, out object asset) && asset is T[] all ? all : new T[0];
        }
    }

    public static class Application
    {
        internal static List<string> openedURLs = new List<string>();
        /// <summary>
        /// Both properties can be set here, whereas in Unity they are read-only and report the
        /// device.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = DeviceLanguage();
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static IReadOnlyList<string> OpenedURLs { get { return openedURLs; } }

        public static void OpenURL(string url)
        {
            // The URL is only recorded and logged here, whereas Unity hands it to the system to
            // open.
            openedURLs.Add(url);
            Debug.Log("OpenURL: " + url);
        }

        internal static SystemLanguage DeviceLanguage()
        {
            var culture = System.Globalization.CultureInfo.CurrentUICulture;
            string english = culture.IsNeutralCulture || culture.Parent.Name == "" ? culture.EnglishName : culture.Parent.EnglishName;
            return Enum.TryParse(english, out SystemLanguage language) ? language : SystemLanguage.Unknown;
        }
    }

    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene changes at the end of the frame; engine scenes are not written, so it starts empty.
        public static void LoadScene(string sceneName) { EngineHost.pendingScene = sceneName; }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        internal static List<string> events = new List<string>();
        public static IReadOnlyList<string> Events { get { return events; } }

        public static void CustomEvent(string customEventName)
        {
            // Events are only recorded and logged here, whereas Unity Analytics sends them off the
            // device.
            events.Add(customEventName);
            Debug.Log("Analytics: " + customEventName);
        }
    }
}
