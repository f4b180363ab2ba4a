/*
 * Shows a close-up of a door that is solved in stages, each stored as a UserData flag. The stages
 * are: open it with the glove, take the jug, solve the DoorQuest puzzle, place the star, use the
 * key on the jewel, tap the base to clear the plate, fit the panel into the hollow, push it to
 * release the rope, and take the rope. Each handler checks the selected item or an earlier flag,
 * sets its own flag and calls ChangeImagesByFlag. That method redraws every stage in order, so a
 * later flag can hide objects an earlier one showed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

//扉
public class DetailDoorController : LayoutController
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

        //ベース背景でクリックイベント
        ClickEvent.SetOnClickEvent(roomGO["Base"], () => {

            // Both checks run on the same tap: with the key used and the jug taken but the quest
            // not yet cleared, one tap sets OnClickPlate and also opens DoorQuest.
            if(UserData.GetFlag("UseItemKey")){
                OnClickPlate();
            }

            // The puzzle detail opens only after the jug is taken and until DoorQuestClear is set.
            if(UserData.GetFlag("GetItemJug") && !UserData.GetFlag("DoorQuestClear")){
                gameManager.ShowDetail("DoorQuest");
            }
        });

        //扉を閉じるタップイベント
        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () => 
            UseItemGlove()
        );

        //ジャグを取得するタップイベント
        ClickEvent.SetOnClickEvent(roomGO["Jug"], () => 
            GetItemJug()
        );

        //星形ジュエリー設置タップイベント
        ClickEvent.SetOnClickEvent(roomGO["StarPlate1"], () => 
            UseItemStar()
        );

        //カギを使用するタップイベント
        ClickEvent.SetOnClickEvent(roomGO["Jewel"], () => 
            UseItemKey()
        );

        //パネル設置タップイベント
        ClickEvent.SetOnClickEvent(roomGO["Hollow"], () => 
            UseItemPanel()
        );

        //パネルが引っかかってるのを押したイベント
        ClickEvent.SetOnClickEvent(roomGO["PanelClose"], () => 
            OnClickPanel()
        );
 
        //ロープを取得
        ClickEvent.SetOnClickEvent(roomGO["Rope"], () => 
            GetItemRope()
        );

        // Restores all stages reached earlier before the first frame.
        ChangeImagesByFlag();
        yield return null;
    }

    //フラグによって画像を切り替える
    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemGlove_Door"))
        {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
        }

         if (UserData.GetFlag("GetItemJug"))
        {
            roomGO["Jug"].SetActive(false);
        }

        if (UserData.GetFlag("DoorQuestClear"))
        {
            roomGO["Glass"].SetActive(false);
            roomGO["Panel1"].SetActive(false);
            roomGO["Panel2"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemStar"))
        {
            roomGO["StarPlate1"].SetActive(false);
            roomGO["StarPlate2"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemKey"))
        {
            roomGO["Jewel"].SetActive(false);
            roomGO["JewelHole"].SetActive(true);
        }

        // This block must stay after the DoorQuestClear block, since it hides Panel2 that the
        // earlier block shows; with both flags set Panel2 ends hidden.
        if (UserData.GetFlag("OnClickPlate"))
        {
            roomGO["DoorQuestObject"].SetActive(false);
            roomGO["Panel2"].SetActive(false);
        }

        if (UserData.GetFlag("UseItemPanel"))
        {
            roomGO["Hollow"].SetActive(false);
            roomGO["PanelClose"].SetActive(true);
        }

        if (UserData.GetFlag("OnClickPanel"))
        {
            roomGO["PanelClose"].SetActive(false);
            roomGO["PanelOpen"].SetActive(true);
            roomGO["Rope"].SetActive(true);
        }

        // Placed after the OnClickPanel block so the rope that block shows is hidden again once
        // taken.
        if (UserData.GetFlag("GetItemRope"))
        {
            roomGO["Rope"].SetActive(false);
        }
    }

    //手袋使用処理
    void UseItemGlove()
    {
        //手袋以外ならテキスト表示
        if (UserData.selectedItem != Item.Glove) {
            // A wrong item only shows a hint; the flag stays false and the door stays closed.
            gameManager.ShowTapText("UseItemGlove_DoorBefore");
            return;
        }

        gameManager.UseItem(true);

        //ドアロックフラグをtrueに変更
        UserData.SetFlag("UseItemGlove_Door", true);

        //SE鳴らす
        Sound.PlaySE("small_door", 1.0f);

        ChangeImagesByFlag();
    }

    //ジャグ取得処理
    void GetItemJug()
    {
        //アイテムMAXの場合即時リターン
        if (UserData.GetFlag("ItemMax")) {
            gameManager.IsItemMax();
            return;
        } 
        
        gameManager.GetItem(Item.Jug, true);
        UserData.SetFlag("GetItemJug", true);
        gameManager.ShowTapText("GetItemJug");
        ChangeImagesByFlag();
    }

    //星形ジュエリー設置処理
    void UseItemStar()
    {
        // The star is accepted only after the puzzle is cleared, and a wrong item returns silently
        // without a hint.
        if(!UserData.GetFlag("DoorQuestClear")) return;

        if (UserData.selectedItem != Item.Star) return;

        gameManager.UseItem();

        UserData.SetFlag("UseItemStar", true);
        gameManager.ShowTapText("UseItemStar");
        ChangeImagesByFlag();
    }

    //カギ使用処理
    void UseItemKey()
    {
        // A wrong item returns silently, unlike the glove and panel handlers, which show a hint.
        if (UserData.selectedItem != Item.Key) return;

        gameManager.UseItem();

        UserData.SetFlag("UseItemKey", true);

        Sound.PlaySE("kyuxtu", 1.0f);

        ChangeImagesByFlag();


    }

    //プレートタップ処理
    void OnClickPlate()
    {
        // Repeats the caller's key check, so a tap before the key is used changes nothing.
        if(!UserData.GetFlag("UseItemKey")) return;

        UserData.SetFlag("OnClickPlate", true);
        ChangeImagesByFlag();
    }

    //パネル設置処理
    void UseItemPanel()
    {
        // Without the panel selected, a hint is shown and the hollow stays empty.
        if (UserData.selectedItem != Item.Panel) {
            gameManager.ShowTapText("UseItemPanelBefore");
            return;
        }

        gameManager.UseItem();

        UserData.SetFlag("UseItemPanel", true);
        gameManager.ShowTapText("UseItemPanel");
        ChangeImagesByFlag();
    }

    //引っかかったパネル押下処理
    void OnClickPanel()
    {
        //フラグオンにしゲート開放、ロープ出現
        UserData.SetFlag("OnClickPanel", true);

        // The flag is set with no precondition; repeated taps only replay the sound and redraw.
        Sound.PlaySE("small_door", 1.0f);

        ChangeImagesByFlag();
    }

    //ロープ取得処理
    void GetItemRope()
    {
        //アイテムMAXの場合即時リターン
        if (UserData.GetFlag("ItemMax")) {
            gameManager.IsItemMax();
            return;
        } 

        // The same flag-then-redraw pattern as the jug: once GetItemRope is set, the rope is
        // hidden on every later visit.
        gameManager.GetItem(Item.Rope, true);
        UserData.SetFlag("GetItemRope", true);
        gameManager.ShowTapText("GetItemRope");
        ChangeImagesByFlag();
    }
}
