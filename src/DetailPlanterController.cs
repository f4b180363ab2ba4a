/*
 * Shows a close-up of a planter holding a screwdriver that can be picked up. Picking it up sets
 * GetItemDriver, and ChangeImagesByFlag hides the screwdriver on this and later visits. When the
 * inventory is full, only the full-inventory notice is shown and nothing changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//植木鉢
public class DetailPlanterController : LayoutController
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

        //ドライバを取得するタップイベント
        ClickEvent.SetOnClickEvent(roomGO["Driver"], () => 
            GetItemDriver()
        );

        // Hides the screwdriver at once if it was taken on an earlier visit.
        ChangeImagesByFlag();
        yield return null;
    }

    //フラグによって画像を切り替える
    void ChangeImagesByFlag()
    {
        //ドライバ入手してたら消す
        if (UserData.GetFlag("GetItemDriver"))
        {
            roomGO["Driver"].SetActive(false);
        }
    }

    //ドライバ取得処理
    void GetItemDriver()
    {
        //アイテムMAXの場合即時リターン
        if (UserData.GetFlag("ItemMax")) {
            // Returns before setting the flag, so the screwdriver stays visible and can be tapped
            // again later.
            gameManager.IsItemMax();
            return;
        } 

        // Adds the item first and then sets the flag, so the redraw below hides the screwdriver.
        gameManager.GetItem(Item.Driver, true);
        UserData.SetFlag("GetItemDriver", true);
        gameManager.ShowTapText("GetItemDriver");
        ChangeImagesByFlag();
    }
}
