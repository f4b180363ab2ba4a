/*
 * Keeps one persistent object with two audio sources, a looping one for BGM and one for effects.
 * Initialize creates it and has to run before any play or stop call. Clips load by name from the
 * Sounds folder of Resources. The enable setting is read again on every check, and changing it
 * reapplies mute, which silences sound while it keeps playing.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// BGMとSEの再生 オンオフの設定はPlayerPrefsに保存し、オフの間は両方ミュートする
/// </summary>
public class Sound
{
    private static AudioSource bgmSource;
    private static AudioSource seSource;

    public static bool isEnable
    {
        // A missing key counts as enabled, so sound is on at first launch.
        get { return PlayerPrefs.GetInt("SoundEnable", 1) == 1; }
    }

    // 残り続けるサウンドオブジェクトを生成
    public static void Initialize()
    {
        GameObject soundObject = new GameObject("Sound");
        bgmSource = soundObject.AddComponent<AudioSource>();
        bgmSource.loop = true;
        seSource = soundObject.AddComponent<AudioSource>();
        Object.DontDestroyOnLoad(soundObject);
        SetMute();
    }

    public static void PlaySE(string name, float volume = 1f)
    {
        seSource.PlayOneShot(Resources.Load<AudioClip>("Sounds/" + name), volume);
    }

    public static void PlayBGM(string name)
    {
        // フェードアウト中なら止める
        bgmSource.DOKill();
        // Volume is reset because a killed fade may have left it partway down.
        bgmSource.volume = 1f;
        bgmSource.clip = Resources.Load<AudioClip>("Sounds/" + name);
        bgmSource.Play();
    }

    // 指定秒数でフェードアウトしてから止める
    public static void StopBGM(float seconds)
    {
        bgmSource.DOFade(0f, seconds).OnComplete(() => bgmSource.Stop());
    }

    public static void StopAllSE()
    {
        seSource.Stop();
    }

    public static void StopAllSound()
    {
        bgmSource.DOKill();
        bgmSource.Stop();
        seSource.Stop();
    }

    public static void SetSoundEnable()
    {
        PlayerPrefs.SetInt("SoundEnable", 1);
        SetMute();
    }

    public static void SetSoundDisable()
    {
        PlayerPrefs.SetInt("SoundEnable", 0);
        SetMute();
    }

    private static void SetMute()
    {
        bgmSource.mute = !isEnable;
        seSource.mute = !isEnable;
    }
}
