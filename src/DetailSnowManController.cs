/*
 * Handles the snowman close-up, where two objects can be picked up. Tapping Frame gives item 1 and
 * tapping Cork gives item 7. Each pickup records a flag that ChangeImagesByFlag turns into hiding
 * the object, both right after pickup and when the close-up is reopened. While the ItemMax flag is
 * set, a tap only calls IsItemMax and the object stays in place.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailSnowManController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        //詳細画面フラグ
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("");
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko", 1f);
        }, false);
        ClickEvent.SetOnClickEvent(roomGO["Frame"], () =>
        {
            GetItemFrame();
        }, false);
        ClickEvent.SetOnClickEvent(roomGO["Cork"], () =>
        {
            GetItemCork();
        }, false);
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemFrame") == true)
        {
            roomGO["Frame"].SetActive(false);
        }
        if (UserData.GetFlag("GetItemCork") == true)
        {
            roomGO["Cork"].SetActive(false);
        }
    }
    private void GetItemFrame()
    {
        // A full inventory leaves the flag unset, so the frame can still be picked up on a later
        // tap.
        if (UserData.GetFlag("ItemMax") == true)
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(1, true);
        UserData.SetFlag("GetItemFrame", true);
        gameManager.ShowTapText("GetItemFrame");
        ChangeImagesByFlag();
    }
    private void GetItemCork()
    {
        if (UserData.GetFlag("ItemMax") == true)
        {
            gameManager.IsItemMax();
            return;
        }
        // Same flow as GetItemFrame, with item 7 and the GetItemCork flag.
        gameManager.GetItem(7, true);
        UserData.SetFlag("GetItemCork", true);
        gameManager.ShowTapText("GetItemCork");
        ChangeImagesByFlag();
    }
}
