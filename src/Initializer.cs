/*
 * On its first Start it records the device language and starts OneSignal. It then creates the
 * persistent ad, video, black-out and sound objects and finally destroys its own GameObject. The
 * static isInitialized flag makes every later Initializer skip all of this. The static
 * platformMode property is what URL reads to choose store addresses.
 */
using UnityEngine;
using DG.Tweening;

public class Initializer : MonoBehaviour {
    public enum PlatformMode {Auto, Editor, Android, iOS}
    public static bool isInitialized = false;
    public static string language;
    private static PlatformMode _platformMode;
    private static OneSignal.NotificationOpened ec;

    void Start () {
        // Checked first so that a scene reloaded with another Initializer does not create second
        // copies of the persistent objects.
        if(isInitialized) {
            return;
        }

        Time.timeScale = 1;

        // 端末の言語にあった設定にする
        language = Application.systemLanguage.ToString();

        // ワンシグナル
        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID").HandleNotificationOpened(HandleNotificationOpened).EndInit();
        // Notifications that arrive while the app is in focus are shown as system notifications.
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;

        // 初期化済み
        isInitialized = true;

        // Adコントローラー生成
        GameObject adController = new GameObject("AdController");
        adController.AddComponent<AdController>();
        // DontDestroyOnLoad keeps these objects across scene loads. Together with the
        // isInitialized guard, only one of each exists.
        DontDestroyOnLoad(adController);

        // ビデオスクリプト生成
        GameObject videoScript = new GameObject("VideoScript");
        videoScript.AddComponent<VideoScript>();
        DontDestroyOnLoad(videoScript);

        // ブラックアウトプレハブ生成
        GameObject blackOut = Instantiate(Resources.Load("Prefabs/BlackOut")) as GameObject;
        DontDestroyOnLoad(blackOut);

        // サウンドスクリプト生成
        Sound.Initialize();

        // 自分を消す
        Destroy (this.gameObject);
    }

    public static PlatformMode platformMode {
        // OSの切り替え
        get {
            // Returns Android whatever value the setter stored.
            return PlatformMode.Android;
        }

        set {
            _platformMode = value;
        }
    }

    private static void HandleNotificationOpened(OSNotificationOpenedResult result) {
    }

}
