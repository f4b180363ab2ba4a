/*
 * Shows a close-up of a poster that has only a close button; it sets the detail state, loads the
 * layout's objects, hides hints and clears the arrow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//ポスター
public class DetailPosterController : LayoutController
{
    //ゲームオブジェクト格納用
    static public Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

    //Layout有効化時
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        //ゲームオブジェクトを取得
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        //ヒントの非表示
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印を消す
        gameManager.SetArrow("");

        //クリックイベントのセット

        //×ボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko", 1.0f);
        });

        // ChangeImagesByFlag has no body, so this call changes nothing.
        ChangeImagesByFlag();
        yield return null;
    }

    //フラグによって画像を切り替える
    void ChangeImagesByFlag()
    {
        
    }
}
