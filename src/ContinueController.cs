/*
 * Confirmation popup about erasing saved progress. OnActiveLayout fills the text by language, Yes
 * erases all PlayerPrefs and opens MangaScene, and No only closes the popup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using TMPro;

/// <summary>
/// 保存データ削除確認
/// </summary>
public class ContinueController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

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

        // Any language other than "Japanese" gets the English text.
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "May I erase the data in the middle of the game?";
        }
        else
        {
            descriptionText.text = "途中までの保存データがあります。\n最初から始める場合保存データは\n削除されます。\nよろしいですか？";
        }

        yield return null;
    }

    public void OnClickButtonYes()
    {
        // ポップアップを消す
        Hide();

        // 途中経過の保存を消す　何もプレイしていなくても消します
        PlayerPrefs.DeleteAll();

        // Destroy from Hide is deferred by Unity to the end of the frame, so this scene change
        // still runs. DeleteAll above clears every PlayerPrefs key, not only the game progress.
        ChangeScene("MangaScene");
    }

    public void OnClickButtonNo()
    {
        // ポップアップを消す
        Hide();
    }
}
