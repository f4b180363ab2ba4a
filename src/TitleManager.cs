/*
 * Title screen controller. On activation it clears the "IsHint" and "StartGameOverAnimation"
 * flags, restarts the title music, adds one to the saved play count, syncs the sound switch images
 * and shows the company banner. Start and Continue both lead to MangaScene until the "GameStart"
 * flag is set. After that, Start opens a continue-confirmation popup while Continue goes straight
 * to GameScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using DG.Tweening;

public class TitleManager : LayoutController {
    public GameObject soundON;
    public GameObject soundOFF;

    public GameObject popup;

    public override IEnumerator OnActiveLayout(){
        // ゲーム進行関係のフラグを消す
        UserData.SetFlag("IsHint", false);
        UserData.SetFlag("StartGameOverAnimation", false);
        // サウンドストップ
        Sound.StopAllSound();
        // BGM
        Sound.PlayBGM("Title");

        // プレイ回数を加算
        UserData.SetPlayCount();

        // Sets the switch images from Sound.isEnable, so the switch matches the current sound
        // state whenever the title opens.
        SoundSwitchImageChange();

        AdController.ShowCompanyBanner();
        AdController.HideBottomBanner();

        yield return null;
    }

    void Update(){
    }

    // スタート
    public void OnClickStart() {
        Sound.PlaySE("pyoko");
        // A new game with no saved start goes through the comic first.
        if(!UserData.GetFlag("GameStart")) {
            ChangeScene("MangaScene");
            return;
        }
        // With a saved game, Start asks through a popup instead of overwriting progress directly.
        OpenPopupContinue();
    }

    // 続きから
    public void OnClickContinue() {
        Sound.PlaySE("pyoko");
        if(!UserData.GetFlag("GameStart")) {
            ChangeScene("MangaScene");
            return;
        }
        ChangeScene("GameScene");
    }

    // もっと遊ぶ
    public void OnClickOtherApp() {
        Sound.PlaySE("pyoko");
        // The analytics event is recorded before the app hands off to the external page.
        Analytics.CustomEvent("OnClickOtherApp");
        Application.OpenURL(URL.OtherAppURL());
    }

    public void OnClickBanner() {
        Sound.PlaySE("pyoko");
        Application.OpenURL(URL.HelpTheCat1URL());
    }

    // プライバシーポリシー
    public void OnClickPrivacyPolicy() {
        Sound.PlaySE("pyoko");
        Application.OpenURL(URL.PrivacyPolicyURL());
    }

    // サウンドスイッチ
    public void SoundSwitchChange() {
        // Flips the enabled state and then redraws the images, so the visible switch always
        // follows Sound.isEnable.
        if(!Sound.isEnable) {
            Sound.SetSoundEnable();
        }
        else {
            Sound.SetSoundDisable();
        }
        SoundSwitchImageChange();
    }

    // サウンドスイッチ切り替え
    private void SoundSwitchImageChange() {
        // soundON is shown only while sound is enabled and soundOFF only while it is disabled.
        if(!Sound.isEnable) {
            soundON.gameObject.SetActive(false);
            soundOFF.gameObject.SetActive(true);
        }
        else {
            soundON.gameObject.SetActive(true);
            soundOFF.gameObject.SetActive(false);
        }
    }

    // つづきからの確認ポップアップ
    public void OpenPopupContinue(){
        // プレハブからポップアップをインスタンス
        GameObject instance = Instantiate(Resources.Load("Prefabs/Popup/Popup_Continue")) as GameObject;

        // ポップアップをポップアップの親Transformに紐づける
        instance.transform.SetParent(popup.transform, false);
    }

    // レビュー促進
    public void OpenPopupReview(){
        // プレハブからポップアップをインスタンス
        GameObject instance = Instantiate(Resources.Load("Prefabs/Popup/Popup_Review")) as GameObject;

        // ポップアップをポップアップの親Transformに紐づける
        instance.transform.SetParent(popup.transform, false);
    }

}
