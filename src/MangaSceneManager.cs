/*
 * Pages through an opening or an ending comic strip by sliding one container 1000 units left for
 * each Next click. The saved "GameClear" flag picks the strip each time the layout activates. Next
 * on the last page changes scene: GameScene after the opening, ClearScene after the ending. Return
 * steps back one page and is hidden on the first page. Both handlers share clickCount, which alone
 * fixes the slide position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MangaSceneManager : LayoutController {
    public string status;
    private Transform moveTF;
    /// <summary>
    /// Current page, counted from 0; the container's x is always moveDistance times this value.
    /// </summary>
    private int clickCount;
    public GameObject popup;
    private float moveDistance = -1000;
    private float movePosition;
    /// <summary>
    /// The opening has pages 0 to 6, with x from 0 to -6000. Next on page 6 loads GameScene instead
    /// of sliding.
    /// </summary>
    private int openingMax = 6;
    /// <summary>
    /// The ending has pages 0 to 2, with x from 0 to -2000. Next on page 2 loads ClearScene.
    /// </summary>
    private int endingMax = 2;

    public Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout(){
        // オブジェクトをセットする
        ObjectController.GetAllGameObject(GameObject.Find("CanvasManga"));
        // GO refers to ObjectController's dictionary of the CanvasManga objects, so keys such as
        // "ButtonNext", "ButtonReturn", "Opening" and "Ending" must exist there.
        GO = ObjectController.ObjectGO;

        // オブジェクトを非表示にする
        ObjectController.HideDictionary();

        Sound.StopAllSound();
        Sound.PlayBGM("manga");

        // 次へボタン
        ClickEvent.SetOnClickEvent(GO["ButtonNext"], () => {
            OnClickButtonNext();
        });

        // キャンセルボタン
        ClickEvent.SetOnClickEvent(GO["ButtonReturn"], () => {
            OnClickButtonReturn();
        });

        // クリア状況により変更する
        if(UserData.GetFlag("GameClear")) {
            // Once the game has been cleared, only the ending strip is shown here.
            status = "Ending";
        }
        else {
            status = "Opening";
        }

        if(status == "Opening") {
            GO["Opening"].SetActive(true);
            GO["Ending"].SetActive(false);
            moveTF = GO["Opening"].transform;
        }
        else if(status == "Ending") {
            GO["Opening"].SetActive(false);
            GO["Ending"].SetActive(true);
            moveTF = GO["Ending"].transform;
        }

        // 初期化
        moveTF.localPosition = new Vector3(0, 0, 0);
        // Reset on every activation, so reopening the scene always starts at the first page.
        clickCount = 0;

        // 広告バナー
        AdController.HideBottomBanner();
        AdController.HideCompanyBanner();

        yield return null;
    }

    // Nextボタン
    public void OnClickButtonNext() {
        Sound.PlaySE("pyoko");
        if(status == "Opening") {
            if(clickCount >= openingMax) {
                ChangeScene("GameScene");
                return;
            }
        }
        else if(status == "Ending") {
            if(clickCount >= endingMax) {
                ChangeScene("ClearScene");
                return;
            }
        }
        clickCount++;
        // For example, clickCount 3 gives x = -3000, reached by a 0.5 second tween.
        movePosition = moveDistance * clickCount;
        moveTF.DOLocalMove(new Vector3(movePosition, 0, 0), 0.5f);
        SetButtonReturn();
    }

    // Returnボタン
    public void OnClickButtonReturn() {
        Sound.PlaySE("pyoko");
        // On the first page there is nowhere to go back to, so nothing moves, although the sound
        // effect still plays.
        if(clickCount == 0) {
            return;
        }
        clickCount--;
        movePosition = moveDistance * clickCount;
        moveTF.DOLocalMove(new Vector3(movePosition, 0, 0), 0.5f);
        SetButtonReturn();
    }

    // Returnボタンの表示非表示
    private void SetButtonReturn() {
        // In either status the button shows only when clickCount is above 0. Any other status
        // value leaves the button as it is.
        if(status == "Opening") {
            if(clickCount == 0) {
                GO["ButtonReturn"].SetActive(false);
            }
            else {
                GO["ButtonReturn"].SetActive(true);
            }
        }
        else if(status == "Ending") {
            if(clickCount == 0) {
                GO["ButtonReturn"].SetActive(false);
            }
            else {
                GO["ButtonReturn"].SetActive(true);
            }
        }
    }

    // 序章のあらすじ表示
    public void OpenPopupSynopsis(){
        // プレハブからポップアップをインスタンス
        GameObject instance = Instantiate(Resources.Load("Prefabs/Popup/Popup_Synopsis")) as GameObject;

        // ポップアップをポップアップの親Transformに紐づける
        instance.transform.SetParent(popup.transform, false);
    }

}
