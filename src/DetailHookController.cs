/*
 * Detail view holding a key. On activation it collects this layout's objects by name, wires a
 * close button and the key, and hides the key if its flag is already set. Taking the key grants
 * item 18 and records GetItemKey, which Room8Controller reads to switch its rope stand from
 * opening this view to placing the rope.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DetailHookController : LayoutController
{

    private GameManager gameManager;
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO                  = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager             = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"],     () => { gameManager.HideDetail(); Sound.PlaySE("pyoko"); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["Key"],           () => { GetItemKey(); }, false, 0);

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemKey"))
            roomGO["Key"].SetActive(false);
    }

    void GetItemKey()
    {
        // When the ItemMax flag is set, nothing is granted and the key stays visible, so it can
        // still be taken later.
        if (UserData.GetFlag("ItemMax")) { gameManager.IsItemMax(); return; }
        gameManager.GetItem(18, true);
        UserData.SetFlag("GetItemKey", true);
        gameManager.ShowTapText("GetItemKey");
        ChangeImagesByFlag();
    }
}
