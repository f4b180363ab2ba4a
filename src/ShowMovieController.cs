/*
 * Asks whether to watch a video for a hint. Confirming closes the popup, stops all sound effects
 * and the BGM, then starts the IronSource rewarded video through AdController.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;

/// <summary>
/// 広告動画再生制御
/// </summary>
public class ShowMovieController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    public ShowMovieController()
    {
    }

    // 表示
    public void View()
    {
    }

    // 非表示
    public void Hide()
    {
        Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;

        TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "Read the video and read the tips";
        }
        else
        {
            descriptionText.text = "動画を視聴して\nヒントを見ますか？";
        }
        
        yield return null;
    }

    public void OnClickShow()
    {
        // ポップアップを非表示
        Hide();

        // 再生中のSEとBGMを止める
        Sound.StopAllSE();
        // Audio is stopped before the ad starts, so game sound does not play over the video.
        Sound.StopBGM(0.5f);

        // 動画広告再生
        AdController.ShowMovieAd();
    }
}
