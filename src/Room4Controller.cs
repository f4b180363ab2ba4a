/*
 * Drives a room view: it marks the game as not in a detail view and sets a BR arrow. Taps open the
 * ShelfQuest and Vase details, pick up the glove, use the cork on the vase and show a cat text.
 * ChangeImagesByFlag redraws the glove, the vase and a four-stage shelf from flags, most of which
 * are set by other views.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

//4階廊下
public class Room4Controller : LayoutController
{
    //ゲームオブジェクト格納用
    static public Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

    //Layout有効化時
    public override IEnumerator OnActiveLayout()
    {
        // Marks the room view; Room5Controller reads this flag when it decides whether to animate
        // its ladder.
        UserData.isDetail = false;
        //ゲームオブジェクトを取得
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印をセット
        gameManager.SetArrow("BR");

        //クリックイベントのセット

        //本棚のイベント
        ClickEvent.SetOnClickEvent(roomGO["ShelfQuestCollider"], () => 
            gameManager.ShowDetail("ShelfQuest")
        );

        //花瓶のイベント
        ClickEvent.SetOnClickEvent(roomGO["VaseCollider"], () => 
            gameManager.ShowDetail("Vase")
        );

        //『手袋』のタップイベント
        ClickEvent.SetOnClickEvent(roomGO["Glove"], () => 
            GetItemGlove()
        );

        //コルク栓使用のイベント
        ClickEvent.SetOnClickEvent(roomGO["Vase1"], () => 
            UseItemCork()
        );

        //白猫クリック
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () => 
            gameManager.ShowTapText("OnClickWhiteCatR4")
        );

        ChangeImagesByFlag();
        yield return null;
    }

    //フラグによって画像を切り替える
    void ChangeImagesByFlag()
    {
        //手袋を取得していたら消す
        if (UserData.GetFlag("GetItemGlove"))
        {
            // The glove stays hidden on every later visit once GetItemGlove is set.
            roomGO["Glove"].SetActive(false);
        }

          //栓を使用していたら消す
        if (UserData.GetFlag("UseItemCork"))
        {
            roomGO["Vase1"].SetActive(false);
            roomGO["Vase2"].SetActive(true);
        }

        //本棚のサイズ変える
        if (UserData.GetFlag("UseItemWrench"))
        {
            roomGO["ShelfQuest1"].SetActive(false);
            roomGO["ShelfQuest2"].SetActive(true);
        }

        // Each shelf stage hides the one before it, so order matters: with all three flags set,
        // stages 1, 2 and 3 are turned off in turn and only ShelfQuest4 stays visible.
        if (UserData.GetFlag("R4ShelfQuestClear"))
        {
            roomGO["ShelfQuest2"].SetActive(false);
            roomGO["ShelfQuest3"].SetActive(true);
        }

        //アイテム取得してたら消す
        if (UserData.GetFlag("GetItemCard"))
        {
            roomGO["ShelfQuest3"].SetActive(false);
            roomGO["ShelfQuest4"].SetActive(true);
        }
    }

    //手袋取得処理
    void GetItemGlove()
    {
        //アイテムMAXの場合即時リターン
        if (UserData.GetFlag("ItemMax")) {
            // Returns before the flag is set, so the glove stays in the room.
            gameManager.IsItemMax();
            return;
        } 

        gameManager.GetItem(Item.Glove, true);
        UserData.SetFlag("GetItemGlove", true);
        gameManager.ShowTapText("GetItemGlove");
        ChangeImagesByFlag();
    }

     //コルク栓使用処理
    void UseItemCork()
    {
        // A wrong item returns silently with no hint text.
        if (UserData.selectedItem != Item.Cork) return;

        gameManager.UseItem();

        // Sets the flag after the sound so the redraw swaps Vase1 for Vase2.
        Sound.PlaySE("mono_in", 1.0f);
        
        UserData.SetFlag("UseItemCork", true);
        
        ChangeImagesByFlag();
    }
}
