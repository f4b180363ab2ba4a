/*
 * Review request popup. OnActiveLayout sets the text by language. For non-Japanese players it also
 * swaps the image and three button sprites for ones from an overseas atlas. The review button
 * opens the store URL, the not-show button records the opt-out, and both then close the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// レビュー依頼ポップアップ
/// </summary>
public class ReviewController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    private AtlasSprite atlasSprite;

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
            descriptionText.text = "Please give me a rating";
            // The atlas is created only in this branch, so SetImageOverseas must never run for
            // Japanese players.
            atlasSprite = new AtlasSprite("Images/Overseas/GameUI_Texture_OverSeas");
            SetImageOverseas();
        }
        else
        {
            descriptionText.text = "今後も楽しいアプリを\n提供していく為、\nアプリの評価をお願いします";
        }
        
        yield return null;
    }

    private void SetImageOverseas()
    {
        popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ReviewImage");
        popupGO["ButtonReview"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonEvaluation");
        popupGO["ButtonLater"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonLater");
        popupGO["ButtonNotShow"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonNotShow");
    }

    public void OnClickButtonReview()
    {
        Application.OpenURL(URL.GetStoreURL());
        Hide();
    }

    public void OnClickButtonNotShow()
    {
        // LogoAnimationController reads this through IsGetNoReviewPopup before opening the review
        // popup.
        UserData.SetGetNoReviewPopup(true);
        Hide();
    }
}
