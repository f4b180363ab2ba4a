/*
 * Shows the hint popup: a paged list of hint titles, seven per page, and a detail view with a
 * further text behind the More button. Data comes from the HintSetting object in the scene. Each
 * activation rebuilds the name table from the popup's children and opens page 1. The list and
 * detail views switch between the same List and Detail objects, and hint ids run on across pages.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;

/// <summary>
/// ヒント一覧と詳細の表示
/// </summary>
public class HintController : LayoutController
{
    /// <summary>
    /// This is static, so all instances share one table, and each activation replaces it.
    /// </summary>
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    private HintSetting hintSetting;
    private int page = 1;
    private int hintNumber;

    // 非表示
    public void Hide()
    {
        Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(gameObject);
        // The table is taken right after GetAllGameObject, since the next call to it anywhere
        // replaces ObjectController.ObjectGO.
        popupGO = ObjectController.ObjectGO;

        // HintSettingのインスタンス取得
        hintSetting = GameObject.Find("HintSetting").GetComponent<HintSetting>();

        ShowList(1);

        yield return null;
    }

    // 一覧のページを表示 1ページ7件
    private void ShowList(int newPage)
    {
        page = newPage;
        Dictionary<int, HintSettingBase> hintList = hintSetting.GetHintDataList(page);

        popupGO["List"].SetActive(true);
        popupGO["Detail"].SetActive(false);
        for (int line = 1; line <= 7; line++)
        {
            int id = 7 * (page - 1) + line;
            popupGO["Title" + line].SetActive(hintList.ContainsKey(id));
            if (hintList.ContainsKey(id))
            {
                popupGO["Title" + line].GetComponent<TextMeshProUGUI>().text = hintList[id].hintTitle;
            }
        }
        popupGO["ButtonPrev"].SetActive(page > 1);
        popupGO["ButtonNext"].SetActive(page < HintSetting.GetMaxPage());
    }

    public void OnClickNext()
    {
        ShowList(page + 1);
    }

    public void OnClickPrev()
    {
        ShowList(page - 1);
    }

    // 一覧のタイトル押下 そのヒントの詳細を表示
    public void OnClickTitle(int line)
    {
        hintNumber = 7 * (page - 1) + line;
        HintSettingBase hint = hintSetting.GetHintData(hintNumber);

        popupGO["List"].SetActive(false);
        popupGO["Detail"].SetActive(true);
        popupGO["ButtonMore"].SetActive(true);
        popupGO["DetailTitle"].GetComponent<TextMeshProUGUI>().text = hint.hintTitle;
        popupGO["DetailText"].GetComponent<TextMeshProUGUI>().text = hint.hintDetail;
    }

    // さらに詳しいヒント
    public void OnClickMore()
    {
        popupGO["ButtonMore"].SetActive(false);
        // The detail text is replaced in place and the More button is hidden; OnClickTitle shows
        // the button again for the next hint.
        popupGO["DetailText"].GetComponent<TextMeshProUGUI>().text = hintSetting.GetHintData(hintNumber).hintMoreDetail;
    }

    // 詳細から一覧に戻る
    public void OnClickBack()
    {
        ShowList(page);
    }
}
