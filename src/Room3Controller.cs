/*
 * Sets up the third room view. The mirror stand and snowman open close-ups, and tapping Mirror2
 * moves the player to room 4 through gameManager.ChangeRoom. ChangeImagesByFlag reads the same
 * flags as the mirror stand and snowman close-ups, so the room shows the snowmen after pickups and
 * moves the plate through four stages as the ornament, the handle and the handle turn are
 * recorded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room3Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("LR");
        ClickEvent.SetOnClickEvent(roomGO["Mirror2"], () =>
        {
            UserData.nowRoomNumber = 4;
            gameManager.ChangeRoom(UserData.nowRoomNumber);

        }, false);
        ClickEvent.SetOnClickEvent(roomGO["MirrorStand"], () =>
        {
            gameManager.ShowDetail("MirrorStand");

        }, false);
        ClickEvent.SetOnClickEvent(roomGO["SnowManRight"], () =>
        {
            gameManager.ShowDetail("SnowMan");

        }, false);
        ChangeImagesByFlag();
        yield return null;
    }

    public void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemFrame") == true)
        {
            roomGO["SnowManLeft1"].SetActive(false);
            roomGO["SnowManLeft2"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemOrnament") == true)
        {
            roomGO["Plate1"].SetActive(false);
            roomGO["Plate2"].SetActive(true);
        }
        // Each plate check runs after the previous one, so when the flags are set in order, the
        // latest stage is the one left shown.
        if (UserData.GetFlag("UseItemHandle") == true)
        {
            roomGO["Plate2"].SetActive(false);
            roomGO["Plate3"].SetActive(true);
        }
        // The handle turn also swaps Mirror1 for Mirror2, the tappable mirror that leads to room
        // 4.
        if (UserData.GetFlag("OnClickHandle") == true)
        {
            roomGO["Plate3"].SetActive(false);
            roomGO["Plate4"].SetActive(true);
            roomGO["Mirror1"].SetActive(false);
            roomGO["Mirror2"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemCork") == true)
        {
            roomGO["SnowManCenter1"].SetActive(false);
            roomGO["SnowManCenter2"].SetActive(true);
        }
    }
}
