/*
 * Drives the picture close-up: the close button leaves the detail view, and tapping Picture1 swaps
 * it for Picture2. No flag is written for the swap, and ChangeImagesByFlag is empty, so nothing is
 * restored from UserData on activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailPictureController : LayoutController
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
        ClickEvent.SetOnClickEvent(roomGO["Picture1"], () =>
        {
            OnClickPicture();
        }, false);
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {

    }

    private void OnClickPicture()
    {
        // Only toggles active state; nothing is recorded in UserData.
        roomGO["Picture1"].SetActive(false);
        roomGO["Picture2"].SetActive(true);
    }
}
