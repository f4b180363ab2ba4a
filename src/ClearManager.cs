/*
 * On activation, the clear screen logs a Clear analytics event and swaps the bottom banner for the
 * company banner. Its buttons play a sound, then either return to the title scene or open the
 * store or other-app links.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Analytics;

public class ClearManager : LayoutController
{
    public override IEnumerator OnActiveLayout()
    {
        Analytics.CustomEvent("Clear");
        AdController.HideBottomBanner();
        AdController.ShowCompanyBanner();

        yield return null;
    }

    public void OnClickButtonTop()
    {
        Sound.PlaySE("pyoko");
        ChangeScene("TitleScene");
    }
    public void OnClickButtonReview()
    {
        Sound.PlaySE("pyoko");
        Analytics.CustomEvent("OnClickButtonReview");
        Application.OpenURL(URL.GetStoreURL());
    }
    public void OnClickOtherApp()
    {
        Sound.PlaySE("pyoko");
        Application.OpenURL(URL.OtherAppURL());
    }
    public void OnClickBanner()
    {
        // The banner click logs its own event and, unlike the other buttons, plays no sound before
        // opening its link.
        Analytics.CustomEvent("OnClickBanner");
        Application.OpenURL(URL.HelpTheCat1URL());
    }
}
