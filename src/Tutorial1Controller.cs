/*
 * Two-page tutorial popup. The first tap hides Tutorial1 and shows Tutorial2. The second sets
 * TutorialFinish, clears showPopup and destroys the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// チュートリアル
/// </summary>
public class Tutorial1Controller : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    // 非表示
    public void Hide()
    {
        // 選択状態解除
        UserData.showPopup = false;

        Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        // ゲームオブジェクトの辞書を取得
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;

        yield return null;
    }

    /// <summary>
    /// Per instance, so each new popup starts on the first page.
    /// </summary>
    private int clickCount = 0;

    public void OnClickTutorial()
    {
        // Next

        clickCount++;

        // Only counts 1 and 2 act; a third tap matches neither branch.
        if (clickCount == 1)
        {
            Next();
        }
        else if (clickCount == 2)
        {
            Finish();
        }
    }

    private void Next()
    {
        popupGO["Tutorial1"].SetActive(false);
        popupGO["Tutorial2"].SetActive(true);
    }

    private void Finish()
    {
        UserData.SetFlag("TutorialFinish", true);
        Hide();
    }
}
