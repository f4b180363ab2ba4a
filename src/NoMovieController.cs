/*
 * Popup whose text tells the player to try again later. OnActiveLayout fills Text in Japanese or
 * English, and Hide destroys the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;

/// <summary>
/// 再生できる動画なし表示
/// </summary>
public class NoMovieController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    public NoMovieController()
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

        // Players whose language is not "Japanese" see the short English line.
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "Please see again later";
        }
        else
        {
            descriptionText.text = "ただいま見れる動画はありません\n時間をおいてから\n再度お試しください";
        }
        
        yield return null;
    }
}
