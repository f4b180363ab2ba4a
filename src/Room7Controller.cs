/*
 * Room with a refrigerator. The door opens only after OnClickSnowCrystal is set, and opening it
 * starts the ice-bound cat's Move animation. Once BossCatMoveEnd is set, the cat rests in a fixed
 * pose, and using item 12 on it fades the ice, plays a Jump animation and sets UseItemBurner. The
 * icicle and poster open detail views unless an animation is running, and the unicorn grants item
 * 14. ChangeImagesByFlag rebuilds the visible state from saved flags on each activation and after
 * each action.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Room7Controller : LayoutController
{

    private GameManager gameManager;
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO                  = ObjectController.ObjectGO;
        gameManager             = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("L");

        ClickEvent.SetOnClickEvent(roomGO["Icicle"],     () => { if (UserData.isAnimation) return; gameManager.ShowDetail("Rack"); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["Poster"],     () => { if (UserData.isAnimation) return; gameManager.ShowDetail("Poster"); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["DoorClose"],  () => { OnClickRefrigerator(); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["BossCatIce"], () => { UseItemBurner(); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["Unicorn"],    () => { GetItemUnicorn(); }, false, 0);

        // With the move finished, the Animator is turned off so the transform keeps the pose that
        // ChangeImagesByFlag sets.
        if (UserData.GetFlag("BossCatMoveEnd"))
            roomGO["BossCatIce"].GetComponent<Animator>().enabled = false;

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("OnClickSnowCrystal"))
            roomGO["Mark"].SetActive(false);
        if (UserData.GetFlag("OnClickRefrigerator"))
        {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
            roomGO["BossCatIce"].SetActive(true);
        }
        if (UserData.GetFlag("BossCatMoveEnd"))
        {
            roomGO["BossCatIce"].transform.localPosition     = new Vector3(-160f, -320f, -6f);
            roomGO["BossCatIce"].transform.eulerAngles       = new Vector3(0, 0, -90f);
            roomGO["BossCatObject"].SetActive(true);
        }
        // This check runs after the refrigerator and move branches, so either end flag hides the
        // cat and its object even though those branches just showed them.
        if (UserData.GetFlag("BossCatJumpEnd") || UserData.GetFlag("IceCubeBreakEnd"))
        {
            roomGO["BossCatIce"].SetActive(false);
            roomGO["BossCatObject"].SetActive(false);
        }

        if (UserData.GetFlag("GetItemUnicorn"))
            roomGO["Unicorn"].SetActive(false);
        if (UserData.GetFlag("GetItemIcicle"))
            roomGO["Icicle"].SetActive(false);
    }

    void OnClickRefrigerator()
    {
        if (!UserData.GetFlag("OnClickSnowCrystal")) { gameManager.ShowTapText("OnClickSnowCrystalBefore"); return; }
        UserData.SetFlag("OnClickRefrigerator", true);
        ChangeImagesByFlag();
        // The door flag is saved before the trigger fires, so leaving during the animation still
        // restores the open door.
        roomGO["BossCatIce"].GetComponent<Animator>().SetTrigger("Move");
    }

    void UseItemBurner()
    {
        if (!UserData.GetFlag("BossCatMoveEnd"))
            return;

        // Without item 12 selected, the click only shows a hint, and it shows nothing at all once
        // the burner has been used.
        if (UserData.selectedItem != 12) { if (UserData.GetFlag("UseItemBurner")) return; gameManager.ShowTapText("UseItemBurnerBefore"); return; }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemBurner", true);
        // The ice fades over 0.5 seconds while the Jump trigger plays on the separate
        // BossCatObject.
        roomGO["BossCatIce"].GetComponent<SpriteRenderer>().DOFade(0f, 0.5f);
        roomGO["BossCatObject"].SetActive(true);
        roomGO["BossCatObject"].GetComponent<Animator>().SetTrigger("Jump");
        Sound.PlaySE("magic_fire");
        ChangeImagesByFlag();
    }

    void GetItemUnicorn()
    {
        if (UserData.GetFlag("ItemMax")) { gameManager.IsItemMax(); return; }
        gameManager.GetItem(14, true);
        UserData.SetFlag("GetItemUnicorn", true);
        gameManager.ShowTapText("GetItemUnicorn");
        ChangeImagesByFlag();
    }
}
