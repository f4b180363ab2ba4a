/*
 * Drives the tapestry close-up. The close button leaves it, CrystalQuest opens a further detail
 * view until OnClickSnowCrystal is set, and tapping Tapestry1 swaps it for Tapestry2 without
 * saving a flag. ChangeImagesByFlag only reflects flags set elsewhere: UseItemDriver hides the
 * screw, OnClickCloseBase opens the base, and either R1CrystalQuestClear or ShowSnowCrystal shows
 * the snow crystal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailTapestryController : LayoutController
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
        ClickEvent.SetOnClickEvent(roomGO["CrystalQuest"], () =>
        {
            // Once the crystal has been tapped, the quest view cannot be opened again.
            if(UserData.GetFlag("OnClickSnowCrystal") == true)
                return;
            gameManager.ShowDetail("CrystalQuest");
        }, false);
        ClickEvent.SetOnClickEvent(roomGO["Tapestry1"], () =>
        {
            OnClickTapestry();
        }, false);
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemDriver") == true)
        {
            roomGO["Screw"].SetActive(false);
        }
        if (UserData.GetFlag("OnClickCloseBase") == true)
        {
            roomGO["CloseBase"].SetActive(false);
            roomGO["OpenBase"].SetActive(true);
        }
        if (UserData.GetFlag("R1CrystalQuestClear") == true)
        {
            roomGO["SnowCrystal"].SetActive(true);
        }
        // Either flag alone is enough to show the crystal, and neither one hides it.
        if (UserData.GetFlag("ShowSnowCrystal") == true)
        {
            roomGO["SnowCrystal"].SetActive(true);
        }
    }

    private void OnClickTapestry()
    {
        // This swap is not recorded in UserData, so ChangeImagesByFlag does not restore it.
        roomGO["Tapestry1"].SetActive(false);
        roomGO["Tapestry2"].SetActive(true);
    }
}
