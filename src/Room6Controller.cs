/*
 * Drives a room view with stairs, a bookshelf, an ice cube and a cat. The stairs lead to room 8
 * once UseItemBurner is set. Shelf, ice-cube and cat taps are ignored while UserData.isAnimation
 * is set. On activation, the ice cube's Break trigger fires if the burner was used but
 * IceCubeBreakEnd is not yet set. ChangeImagesByFlag draws this room's copy of the shelf from the
 * same flags as DetailBookShelfController, and shows the boss cat once the break has ended.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//多目的室
public class Room6Controller : LayoutController
{
    //ゲームオブジェクト格納用
    static public Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

    //Layout有効化時
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        //ゲームオブジェクトを取得
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印をセット
        gameManager.SetArrow("BR");

        //クリックイベントのセット

        //階段のイベント
        ClickEvent.SetOnClickEvent(roomGO["Stairs"], () => {
            if (!UserData.GetFlag("UseItemBurner")) return;

            // Stores the room number before switching, so UserData keeps the current room.
            UserData.nowRoomNumber = 8;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });

         //本棚のイベント
        ClickEvent.SetOnClickEvent(roomGO["Shelf"], () => {
            if (UserData.isAnimation) return;

            gameManager.ShowDetail("BookShelf");        
        });

        //氷キューブクリック
        ClickEvent.SetOnClickEvent(roomGO["IceCube"], () => {
            if (UserData.isAnimation) return;

            // Only chooses a text; no flag is set and the burner is not used here.
            if (UserData.selectedItem == Item.Burner) {
                gameManager.ShowTapText("UseBurnerIceCube");
            }else {
                gameManager.ShowTapText("OnClickIceCube");
            }
        });

        //白猫クリック
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () => {
            if (UserData.isAnimation) return;

            // The cat's line changes once IceCubeBreakEnd is set.
            if (!UserData.GetFlag("IceCubeBreakEnd"))
            {
                gameManager.ShowTapText("OnClickWhiteCatR6");
            }else {
                gameManager.ShowTapText("OnClickWhiteCatR6After");
            }

            
        });


        // Fires the break animation only while the burner has been used and IceCubeBreakEnd is
        // still unset.
        if (UserData.GetFlag("UseItemBurner") && !UserData.GetFlag("IceCubeBreakEnd")) 
        {
            IceCubeAnimation();

        } else if (UserData.GetFlag("UseItemBurner") && UserData.GetFlag("IceCubeBreakEnd"))
        {
            // After the break has ended, the Animator is turned off, and the scene is drawn only
            // from the flags below.
            roomGO["IceCubeAnimation"].GetComponent<Animator>().enabled = false;
        }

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
            roomGO["ShelfDoorRight1"].SetActive(false);
            roomGO["ShelfDoorRight2"].SetActive(true);
        }

        if (UserData.GetFlag("OnClickDoorRight"))
        {
            // Snaps the shelf door to its open position at x -100; this is this room's copy of the
            // door the shelf detail slides open.
            roomGO["ShelfDoorRight2"].transform.localPosition = new Vector3(-100,0,roomGO["ShelfDoorRight2"].transform.localPosition.z);
        }

        if (UserData.GetFlag("GetItemBurner"))
        {
            roomGO["Burner"].SetActive(false);
        }

        if (UserData.GetFlag("IceCubeBreakEnd"))
        {
            roomGO["IceCube"].SetActive(false);
            roomGO["BossCatObject"].SetActive(true);
            // Puts the boss cat at a fixed spot, x 50, y -50 and depth -12.
            roomGO["BossCatObject"].transform.localPosition = new Vector3(50,-50,-12);
            roomGO["BossCatFukidashi"].SetActive(true);
        }
    }

    void IceCubeAnimation()
    {
        // Only fires the trigger; IceCubeBreakEnd is not set in this class.
        roomGO["IceCubeAnimation"].GetComponent<Animator>().SetTrigger("Break");
    }
}
