/*
 * Drives a room view with a ladder, a planter and a door hint. The ladder and planter ignore taps
 * until LadderDown is set. LadderDown is set here on the first visit after UseItemStar has been
 * set: the ladder slides down over 1.5 seconds, and ChangeImagesByFlag runs after 1.8 seconds to
 * snap it to the same end point. The ladder leads to room 6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using DG.Tweening;

//1F廊下
public class Room5Controller : LayoutController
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
        gameManager.SetArrow("L");

        //クリックイベントのセット
        
        //はしごのイベント
        ClickEvent.SetOnClickEvent(roomGO["Ladder"], () => {
            if(!UserData.GetFlag("LadderDown")) return;

            // Stores the room number before switching, so UserData keeps the current room.
            UserData.nowRoomNumber = 6;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });
        
        //植木鉢のイベント
        ClickEvent.SetOnClickEvent(roomGO["Planter1"], () => {
            if(!UserData.GetFlag("LadderDown")) return;

            gameManager.ShowDetail("Planter");
        });

        //扉ヒントのイベント
        ClickEvent.SetOnClickEvent(roomGO["DoorCollider"], () => 
            gameManager.ShowDetail("Door")
        );

         //星形ジュエリー使用するとはしごが地面に付く
        if (UserData.GetFlag("UseItemStar") && !UserData.GetFlag("LadderDown") && !UserData.isDetail)
        {
            LadderDown();
            // The method is named by string for Invoke, and 1.8 seconds is later than the
            // 1.5-second tween, so the snap runs after the slide.
            Invoke("ChangeImagesByFlag", 1.8f);
        }
        else 
        {
            ChangeImagesByFlag();
        }
      
        yield return null;
    }

     //フラグによって画像を切り替える
    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("LadderDown"))
        {
            // Uses the same end point as the tween, x 0 and y 0 with the depth unchanged, so
            // revisits show the ladder already down.
            roomGO["Ladder"].transform.localPosition = new Vector3(0,0,roomGO["Ladder"].transform.localPosition.z);
        }
    }

    //星形ジュエリー使用処理（条件になるフラグはDoorControllerに記述してる）
    void LadderDown()
    {
        if(!UserData.GetFlag("LadderDown")) {
            // The flag is set before the tween starts, so a second call or a later visit does not
            // animate again.
            UserData.SetFlag("LadderDown", true);
            roomGO["Ladder"].transform.DOLocalMove(new Vector3(0,0,roomGO["Ladder"].transform.localPosition.z), 1.5f);
        }
    }
}
