/*
 * Drives the mirror stand close-up: it wires the close button and three tappable objects, then
 * mirrors saved flags onto the scene. Tapping the hole with item 4 selected sets UseItemOrnament
 * and swaps the hole for a plate. Tapping the plate with item 3 selected sets UseItemHandle and
 * shows the handle. The first tap on the handle sets OnClickHandle and turns it. Every action
 * writes its flag first and then calls ChangeImagesByFlag, so the same method restores the view
 * when the close-up is opened again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailMirrorStandController : LayoutController
{
    private GameManager gameManager;
    /// <summary>
    /// Name-to-object lookup, replaced by ObjectController.ObjectGO on every activation before any
    /// handler can read it.
    /// </summary>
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
        ClickEvent.SetOnClickEvent(roomGO["Hole"], () =>
        {
            UseItemOrnament();
        }, false);
        ClickEvent.SetOnClickEvent(roomGO["Plate"], () =>
        {
            UseItemHandle();
        }, false);
        ClickEvent.SetOnClickEvent(roomGO["Handle"], () =>
        {
            OnClickHandle();
        }, false);
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemOrnament") == true)
        {
            roomGO["Hole"].SetActive(false);
            roomGO["Plate"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemHandle") == true)
        {
            roomGO["Handle"].SetActive(true);
        }
        if (UserData.GetFlag("OnClickHandle") == true)
        {
            // Sets the final angle directly when the close-up is reopened; OnClickHandle reaches
            // the same -30 degrees with a one-second tween.
            roomGO["Handle"].transform.eulerAngles = new Vector3(0, 0, -30);
        }
    }
    private void UseItemOrnament()
    {
        //Ornamentが選択中じゃない場合処理なし
        if (UserData.selectedItem != 4)
            return;

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemOrnament", true);
        Sound.PlaySE("mono_in", 1f);
        ChangeImagesByFlag();
    }
    private void UseItemHandle()
    {
        //Handleが選択中じゃない場合処理なし
        if (UserData.selectedItem != 3)
            return;

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemHandle", true);
        Sound.PlaySE("mono_in", 1f);
        ChangeImagesByFlag();
    }
    private void OnClickHandle()
    {
        // The handle turns only once, so later taps do nothing.
        if (UserData.GetFlag("OnClickHandle") == true)
            return;
        UserData.SetFlag("OnClickHandle", true);
        gameManager.ShowTapText("OnClickHandle");
        roomGO["Handle"].transform.DORotate(new Vector3(0, 0, -30), 1);

    }
}
