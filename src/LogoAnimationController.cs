/*
 * Animation-event handler for the title logo. When the animation ends, it either asks for a review
 * or shows the full-screen ad, depending on the play count.
 */
using UnityEngine;

/// <summary>
/// ロゴアニメーションコントローラー
/// </summary>
public class LogoAnimationController : MonoBehaviour
{
    private TitleManager titleManager;

    /// <summary>
    /// スタート
    /// </summary>
    void Start()
    {
        // TitleManagerのインスタンス取得
        titleManager = GameObject.Find("TitleManager").GetComponent<TitleManager>();
    }

    /// <summary>
    /// アニメーション終了時処理
    /// </summary>
    private void EndAnimation()
    {
        // プレイ回数が3の倍数の場合
        if (UserData.GetPlayCount() % 3 == 0)
        {
            // Play counts 0, 3, 6 and so on take this branch, and counts such as 4 or 5 get the
            // ad. If the player opted out of reviews, this branch shows neither a review nor an
            // ad.
            ShowReviewPopup();
        }
        else
        {
            ShowCompanyAd();
        }
    }

    /// <summary>
    /// 広告の表示
    /// </summary>
    private void ShowCompanyAd()
    {
        AdController.ShowCompanyAd();
    }

    /// <summary>
    /// レビューポップアップの表示
    /// </summary>
    private void ShowReviewPopup()
    {
        // レビュー表示しないフラグが優先 trueならレビュー表示しない
        if (UserData.IsGetNoReviewPopup())
        {
            return;
        }

        titleManager.OpenPopupReview();
    }
}
