/*
 * Handles the vase close-up, where item 6 must be used on Star1 to fill the vase and free a second
 * star. Using it before UseItemCork is set only shows text and the outside water. Using it after
 * that consumes the item and sets UseItemJog, which ChangeImagesByFlag turns into water inside and
 * Star2 in place of Star1. Tapping Star2 gives item 8 unless the inventory is full.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailVaseController : LayoutController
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
        ClickEvent.SetOnClickEvent(roomGO["Star1"], () =>
        {
            UseItemJog();
        }, false);
        ClickEvent.SetOnClickEvent(roomGO["Star2"], () =>
        {
            GetItemStar();
        }, false);
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemJog") == true)
        {
            roomGO["WaterInSide"].SetActive(true);
            roomGO["Star1"].SetActive(false);
            roomGO["Star2"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemStar") == true)
        {
            roomGO["Star2"].SetActive(false);
        }
    }
    private void UseItemJog()
    {
        //Jogが選択中じゃない場合処理なし
        if (UserData.selectedItem != 6)
        {
            // Tapping the star without item 6 selected shows a hint instead of doing nothing.
            gameManager.ShowTapText("UseItemJogBefore");
            return;
        }
        if (UserData.GetFlag("UseItemCork") == false)
        {
            // The first early attempt sets the flag and shows the spilled water; later attempts
            // show only the second text.
            if (UserData.GetFlag("UseItemCorkBeforeUseJog") == true)
            {
                gameManager.ShowTapText("UseItemJog2nd");
                return;
            }
            UserData.SetFlag("UseItemCorkBeforeUseJog", true);
            gameManager.ShowTapText("UseItemCorkBeforeUseJog");
            // WaterOutSide is set only here, and ChangeImagesByFlag does not restore it.
            roomGO["WaterOutSide"].SetActive(true);
        }
        else
        {
            // The item is used only on this branch, so early attempts keep item 6.
            gameManager.UseItem(false);
            UserData.SetFlag("UseItemJog", true);
        }

        ChangeImagesByFlag();
    }
    private void GetItemStar()
    {
        if (UserData.GetFlag("ItemMax") == true)
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(8, true);
        UserData.SetFlag("GetItemStar", true);
        gameManager.ShowTapText("GetItemStar");
        ChangeImagesByFlag();
    }
}
