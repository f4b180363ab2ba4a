/*
 * Sets up the second room view: it logs an Analytics custom event on each activation, then wires
 * the picture and stand close-ups and two pickups. Tapping Ornament gives item 4 and tapping
 * DropPanel gives item 13, and each is blocked while ItemMax is set. ChangeImagesByFlag moves the
 * stand through StandQuest1, 2 and 3 as UseItemPiece and R2StandQuest2Clear are set. It shows the
 * dropped panel only after the second stage is solved and before the panel is picked up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class Room2Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        // Sends the event each time the room is shown, not once per session.
        Analytics.CustomEvent("Room2");
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("LR");
        ClickEvent.SetOnClickEvent(roomGO["Picture"], () =>
        {
            gameManager.ShowDetail("Picture");
        }, false);
        ClickEvent.SetOnClickEvent(roomGO["StandCollider"], () =>
        {
            // Once both stand stages are solved, the stand no longer opens its close-up.
            if (UserData.GetFlag("R2StandQuest2Clear") == true)
                return;
            gameManager.ShowDetail("StandQuest");
        }, false);
        ClickEvent.SetOnClickEvent(roomGO["Ornament"], () =>
        {
            GetItemOrnament();
        }, false);
        ClickEvent.SetOnClickEvent(roomGO["DropPanel"], () =>
        {
            GetItemPanel();
        }, false);
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemPiece") == true)
        {
            roomGO["StandQuest1"].SetActive(false);
            roomGO["StandQuest2"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemOrnament") == true)
        {
            roomGO["Ornament"].SetActive(false);
        }
        // Clearing the second stage reveals DropPanel; the GetItemPanel check below runs after it
        // and hides the panel again once it is taken.
        if (UserData.GetFlag("R2StandQuest2Clear") == true)
        {
            roomGO["StandQuest2"].SetActive(false);
            roomGO["StandQuest3"].SetActive(true);
            roomGO["DropPanel"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemPanel") == true)
        {
            roomGO["DropPanel"].SetActive(false);
        }
    }
    private void GetItemOrnament()
    {
        if (UserData.GetFlag("ItemMax") == true)
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(4, true);
        UserData.SetFlag("GetItemOrnament", true);
        gameManager.ShowTapText("GetItemOrnament");
        ChangeImagesByFlag();
    }
    private void GetItemPanel()
    {
        // With a full inventory, the panel stays visible for a later tap.
        if (UserData.GetFlag("ItemMax") == true)
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(13, true);
        UserData.SetFlag("GetItemPanel", true);
        gameManager.ShowTapText("GetItemPanel");
        ChangeImagesByFlag();
    }
}
