/*
 * Detail view of a pillar. A closed door opens the PillarQuest view, and once R8PillarQuestClear
 * is set the door is hidden and a heart is shown in its place. Taking the heart grants item 20,
 * which Room8Controller accepts on its heart stand.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DetailPillarController : LayoutController
{

    private GameManager gameManager;
    /// <summary>
    /// Static, so every instance shares it, and it is replaced on each activation. Keys such as
    /// DoorClose must name objects in this layout, because the dictionary indexer throws on a
    /// missing key.
    /// </summary>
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
        ClickEvent.SetOnClickEvent(roomGO["DoorClose"],     () => { gameManager.ShowDetail("PillarQuest"); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["Heart"],         () => { GetItemHeart(); }, false, 0);

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("R8PillarQuestClear"))
        {
            roomGO["DoorClose"].SetActive(false);
            roomGO["Heart"].SetActive(true);
        }
        // This check runs after the quest check, so a heart that was already taken stays hidden
        // even though the quest branch just showed it.
        if (UserData.GetFlag("GetItemHeart"))
            roomGO["Heart"].SetActive(false);
    }

    void GetItemHeart()
    {
        if (UserData.GetFlag("ItemMax")) { gameManager.IsItemMax(); return; }
        gameManager.GetItem(20, true);
        UserData.SetFlag("GetItemHeart", true);
        gameManager.ShowTapText("GetItemHeart");
        ChangeImagesByFlag();
    }
}
