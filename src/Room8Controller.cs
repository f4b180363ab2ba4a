/*
 * Final room with three stands that take a unicorn (item 16), a rope (item 19) and a heart (item
 * 20). When all three are placed, the magic circle changes and a pegasus fades in; clicking it
 * sets GameClear and loads MangaScene. Each click on the snow pile advances a saved SnowCount from
 * 1 to 4, and one more click starts the mouse animation, after which a scroll (item 17) can be
 * taken. The rope stand opens the Hook detail until GetItemKey is set. Progress lives in UserData,
 * and ChangeImagesByFlag redraws it on each activation and after each action.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Room8Controller : LayoutController
{

    private GameManager gameManager;
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Both fields only hold a value just before it is written back to UserData, which keeps the
    /// real counts.
    /// </summary>
    int snowCount;
    int itemUseCount;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO                  = ObjectController.ObjectGO;
        gameManager             = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("B");

        ClickEvent.SetOnClickEvent(roomGO["PillarCollider"], () => { gameManager.ShowDetail("Pillar"); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["StandRope"],      () => { if (UserData.GetFlag("GetItemKey")) UseItemRope(); else gameManager.ShowDetail("Hook"); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["SnowCollider"],   () => { OnClickSnow(); }, true, 0);
        ClickEvent.SetOnClickEvent(roomGO["Mouse2"],         () => { GetItemScroll(); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["StandUnicorn"],   () => { UseItemUnicorn(); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["StandHeart"],     () => { UseItemHeart(); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["Pegasus"],        () => { OnClickPegasus(); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"],       () => { gameManager.ShowTapText("OnClickWhiteCatR8"); }, false, 0);

        // A SnowCount of 0 is raised to 1 so that exactly one of Snow1 to Snow4 is shown.
        if (UserData.GetInt("SnowCount") == 0)
            UserData.SetInt("SnowCount", 1);

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        for (int i = 1; i <= 4; i++)
            if (i == UserData.GetInt("SnowCount")) roomGO["Snow" + i].SetActive(true); else roomGO["Snow" + i].SetActive(false);
        if (UserData.GetInt("SnowCount") >= 2)
            roomGO["Mouse1"].SetActive(true);
        if (UserData.GetFlag("MouseMoveEnd"))
        {
            roomGO["Mouse1"].SetActive(false);
            roomGO["Mouse2"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemScroll"))
        {
            roomGO["Mouse2"].SetActive(false);
            roomGO["Mouse3"].SetActive(true);
        }
        // The pillar branches run in order, so a taken heart hides Pillar2 right after the quest
        // branch showed it.
        if (UserData.GetFlag("R8PillarQuestClear"))
        {
            roomGO["Pillar1"].SetActive(false);
            roomGO["Pillar2"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemHeart"))
        {
            roomGO["Pillar2"].SetActive(false);
            roomGO["Pillar3"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemUnicorn"))
            roomGO["Unicorn"].SetActive(true);
        if (UserData.GetFlag("UseItemRope"))
            roomGO["Rope"].SetActive(true);
        if (UserData.GetFlag("UseItemHeart"))
            roomGO["Heart"].SetActive(true);

        if (UserData.GetFlag("ShowPegasus"))
        {
            roomGO["MagicCircle1"].SetActive(false);
            roomGO["MagicCircle2"].SetActive(true);
            roomGO["MagicCircle2"].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            roomGO["Pegasus"].SetActive(true);
            roomGO["Pegasus"].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        }
    }

    void OnClickSnow()
    {
        if (UserData.GetFlag("OnClickSnowEnd"))
            return;

        // Starting from SnowCount 1, three clicks reach 4. The fourth click sets OnClickSnowEnd,
        // enables the mouse Animator and fires Move, and the guard above then ignores all later
        // clicks.
        if (UserData.GetInt("SnowCount") == 4) { UserData.SetFlag("OnClickSnowEnd", true); roomGO["MouseObject"].GetComponent<Animator>().enabled = true; roomGO["MouseObject"].GetComponent<Animator>().SetTrigger("Move"); return; }
        snowCount = UserData.GetInt("SnowCount") + 1;
        UserData.SetInt("SnowCount", snowCount);
        Sound.PlaySE("dig_in");
        ChangeImagesByFlag();
    }

    void GetItemScroll()
    {
        if (UserData.GetFlag("GetItemScroll"))
            return;
        if (UserData.GetFlag("ItemMax")) { gameManager.IsItemMax(); return; }
        gameManager.GetItem(17, true);
        UserData.SetFlag("GetItemScroll", true);
        gameManager.ShowTapText("GetItemScroll");
        ChangeImagesByFlag();
    }

    void UseItemUnicorn()
    {
        // Item 14, which Room7Controller grants, gets its own hint here; only item 16 is accepted
        // on this stand.
        if (UserData.selectedItem == 14) { gameManager.ShowTapText("SynthesisUnicornBefore"); return; }
        // With any other item, the stand stays silent once the pegasus is showing or the unicorn
        // is placed, and shows a hint otherwise.
        if (UserData.selectedItem != 16) { if (UserData.GetFlag("ShowPegasus")) return; if (UserData.GetFlag("UseItemUnicorn")) return; gameManager.ShowTapText("OnClickPutBefore"); return; }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemUnicorn", true);
        ItemUseSE();
        ChangeImagesByFlag();
        // Invoke finds ShowPegasus by name, so renaming that method breaks this call without any
        // compile error.
        Invoke("ShowPegasus", 1f);
    }
    void UseItemRope()
    {
        if (UserData.selectedItem != 19) { if (UserData.GetFlag("ShowPegasus")) return; if (UserData.GetFlag("UseItemRope")) return; gameManager.ShowTapText("OnClickPutBefore"); return; }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemRope", true);
        ItemUseSE();
        ChangeImagesByFlag();
        Invoke("ShowPegasus", 1f);
    }
    void UseItemHeart()
    {
        if (UserData.selectedItem != 20) { if (UserData.GetFlag("ShowPegasus")) return; if (UserData.GetFlag("UseItemHeart")) return; gameManager.ShowTapText("OnClickPutBefore"); return; }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemHeart", true);
        ItemUseSE();
        ChangeImagesByFlag();
        Invoke("ShowPegasus", 1f);
    }

    void ItemUseSE()
    {
        // itemUseCount is saved and capped at 3. Going from 0 to 1 and from 1 to 2 plays the
        // mono_in sound, and the step from 2 to 3 shows PutThreeItem instead.
        if (UserData.GetInt("itemUseCount") == 3)
            return;
        itemUseCount = UserData.GetInt("itemUseCount") + 1;
        UserData.SetInt("itemUseCount", itemUseCount);
        if (UserData.GetInt("itemUseCount") == 3)
            gameManager.ShowTapText("PutThreeItem");
        else
            Sound.PlaySE("mono_in");
    }

    void ShowPegasus()
    {
        // Each placement schedules this check one second later, and the check does nothing until
        // all three placement flags are set.
        if (UserData.GetFlag("UseItemUnicorn") && UserData.GetFlag("UseItemRope") && UserData.GetFlag("UseItemHeart"))
        {
            UserData.SetFlag("ShowPegasus", true);
            Sound.PlaySE("special");
            // Circle 1 fades out while circle 2 and the pegasus fade in over one second. On later
            // visits, ChangeImagesByFlag sets their alpha to 1 directly.
            roomGO["MagicCircle1"].GetComponent<SpriteRenderer>().DOFade(0f, 1f);
            roomGO["MagicCircle2"].SetActive(true);
            roomGO["MagicCircle2"].GetComponent<SpriteRenderer>().DOFade(1f, 1f);
            roomGO["Pegasus"].SetActive(true);
            roomGO["Pegasus"].GetComponent<SpriteRenderer>().DOFade(1f, 1f);
        }
    }

    void OnClickPegasus()
    {
        UserData.SetFlag("GameClear", true);
        ChangeScene("MangaScene");
    }
}
