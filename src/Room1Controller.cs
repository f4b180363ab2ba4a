/*
 * Sets up the first room view with left and right arrows. Taps open the Switch, Tapestry and
 * Carpet close-ups or show text for the door and the cat, and the carpet stops opening once
 * DoorQuestClear is set. Each activation also calls LostItem(9) while R1CrystalQuestClear is set,
 * then shows the switch in the stage its flags give.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room1Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {

        UserData.isDetail = false;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("LR");
        ClickEvent.SetOnClickEvent(roomGO["SwitchObject"], () =>
        {
            gameManager.ShowDetail("Switch");

        }, false);
        ClickEvent.SetOnClickEvent(roomGO["Tapestry"], () =>
        {
            gameManager.ShowDetail("Tapestry");

        }, false);
        ClickEvent.SetOnClickEvent(roomGO["CarpetCollider"], () =>
        {
            if (UserData.GetFlag("DoorQuestClear") == true)
                return;
            gameManager.ShowDetail("Carpet");

        }, false);
        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
        {
            gameManager.ShowTapText("OnClickDoorText");

        }, false);
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            gameManager.ShowTapText("OnClickWhiteCatR1");
        }, false);
        // Runs on every activation while the flag stays set, not just once.
        if (UserData.GetFlag("R1CrystalQuestClear") == true)
        {
            gameManager.LostItem(9);
        }
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("OnClickButton") == true)
        {
            roomGO["Switch1"].SetActive(false);
            roomGO["Switch2"].SetActive(true);
        }
        // Checked after OnClickButton, so when both flags are set Switch2 is hidden again and
        // Switch3 is shown.
        if (UserData.GetFlag("UseItemFrame") == true)
        {
            roomGO["Switch2"].SetActive(false);
            roomGO["Switch3"].SetActive(true);
        }
    }
}
