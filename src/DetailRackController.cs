/*
 * Shows a close-up of a rack holding an icicle that can be picked up. Taking it sets
 * GetItemIcicle, and ChangeImagesByFlag hides the icicle from then on, including when the view is
 * reopened. When the inventory is full, the full-inventory notice is shown and the icicle stays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//ラック
public class DetailRackController : LayoutController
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

        //つららを取得するタップイベント
        ClickEvent.SetOnClickEvent(roomGO["Icicle"], () => 
            GetItemIcicle()
        );


        // Hides the icicle at once when it was taken on an earlier visit.
        ChangeImagesByFlag();
        yield return null;
    }

    //フラグによって画像を切り替える
    void ChangeImagesByFlag()
    {
        //つらら入手してたら消す
        if (UserData.GetFlag("GetItemIcicle"))
        {
            roomGO["Icicle"].SetActive(false);
        }
    }

    //つらら取得処理
    void GetItemIcicle()
    {
        //アイテムMAXの場合即時リターン
        if (UserData.GetFlag("ItemMax")) {
            // Returns before the flag is set, so the icicle can still be taken once room is freed.
            gameManager.IsItemMax();
            return;
        } 
        
        // The flag is set after the item is added, and the redraw then hides the icicle.
        gameManager.GetItem(Item.Icicle, true);
        UserData.SetFlag("GetItemIcicle", true);
        gameManager.ShowTapText("GetItemIcicle");
        ChangeImagesByFlag();
    }
}
