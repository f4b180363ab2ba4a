/*
 * Shows a close-up of a bookshelf where the player can open the book, pick up the wrench and the
 * burner, use the card and slide open the right door. Progress is kept only as UserData flags.
 * Each handler checks its precondition, sets its flag and then calls ChangeImagesByFlag, which
 * rebuilds visibility and positions from the flags. Because activation also calls
 * ChangeImagesByFlag, reopening the shelf restores the same state without replaying any animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//本棚スパナ
public class DetailBookShelfController : LayoutController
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

        // Looks the manager up by object name each time, so the scene must contain an object
        // called GameManager.
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印を消す
        gameManager.SetArrow("");

        //クリックイベントのセット
        
        //×ボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko", 1.0f);
        });

        //本のタップイベント
        ClickEvent.SetOnClickEvent(roomGO["Book"], () => 
            gameManager.ShowDetail("Book")
        );

        //スパナを取得するタップイベント
        ClickEvent.SetOnClickEvent(roomGO["Wrench"], () => 
            GetItemWrench()
        );

         //カードを使用するタップイベント
        ClickEvent.SetOnClickEvent(roomGO["Card1"], () => 
            UseItemCard()
        );

        //右扉のタップイベント
        ClickEvent.SetOnClickEvent(roomGO["DoorRight"], () => 
            OnClickDoorRight()
        );

        //バーナーを取得するタップイベント
        ClickEvent.SetOnClickEvent(roomGO["Burner"], () =>
            GetItemBurner()
        );

        // Applies saved flags before the first frame so the shelf matches earlier progress.
        ChangeImagesByFlag();
        yield return null;
    }

    //フラグによって画像を切り替える
    void ChangeImagesByFlag()
    {
        //スパナ入手してたら消す
        if (UserData.GetFlag("GetItemWrench"))
        {
            roomGO["Wrench"].SetActive(false);
        }

        //カード使用してたら画像変更
        if (UserData.GetFlag("UseItemCard"))
        {
            roomGO["Card1"].SetActive(false);
            roomGO["Card2"].SetActive(true);
        }

        if (UserData.GetFlag("OnClickDoorRight"))
        {
            roomGO["Burner"].SetActive(true);
            // On a revisit the door is placed straight at the end point of the slide tween, x -150
            // and y 0, keeping its depth.
            roomGO["DoorRight"].transform.localPosition = new Vector3(-150,0,roomGO["DoorRight"].transform.localPosition.z);
        }

        if (UserData.GetFlag("GetItemBurner"))
        {
            roomGO["Burner"].SetActive(false);
        }
    }

    //スパナ取得処理
    void GetItemWrench()
    {
        //アイテムMAXの場合即時リターン
        if (UserData.GetFlag("ItemMax")) {
            // No flag is set here, so the wrench stays visible and can be tapped again once there
            // is room.
            gameManager.IsItemMax();
            return;
        } 
        
        gameManager.GetItem(Item.Wrench, true);
        UserData.SetFlag("GetItemWrench", true);
        gameManager.ShowTapText("GetItemWrench");
        ChangeImagesByFlag();
    }

    //カード使用処理
    void UseItemCard()
    {
        // With any other item selected, only a hint text is shown and nothing is consumed.
        if (UserData.selectedItem != Item.Card) {
            gameManager.ShowTapText("UseItemCardBefore");
            return;
        }

        gameManager.UseItem();
        Sound.PlaySE("key_open", 1.0f);
        
        UserData.SetFlag("UseItemCard", true);
        ChangeImagesByFlag();
    }

    //右扉押下処理
    void OnClickDoorRight()
    {
        // The door does nothing until the card has been used on Card1.
        if(!UserData.GetFlag("UseItemCard")) return;

        //連打対策に一度OnClickDoorRightフラグが立ったらリターン
        if(UserData.GetFlag("OnClickDoorRight")) return;

        // The flag is set before the tween so later visits draw the door already open through
        // ChangeImagesByFlag.
        UserData.SetFlag("OnClickDoorRight", true);

        // Burner and door are handled directly instead of through ChangeImagesByFlag, so the door
        // slides over one second rather than jumping to its end position.
        roomGO["Burner"].SetActive(true);
        DG.Tweening.ShortcutExtensions.DOLocalMove(roomGO["DoorRight"].transform, new Vector3(-150,0,roomGO["DoorRight"].transform.localPosition.z), 1);
    }

    //バーナー取得処理
    void GetItemBurner()
    {
        //アイテムMAXの場合即時リターン
        if (UserData.GetFlag("ItemMax")) {
            gameManager.IsItemMax();
            return;
        } 
        
        gameManager.GetItem(Item.Burner, true);
        UserData.SetFlag("GetItemBurner", true);
        gameManager.ShowTapText("GetItemBurner");
        ChangeImagesByFlag();
    }
}
