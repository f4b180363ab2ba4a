/*
 * Code-entry puzzle. Buttons 0 to 9 append a digit to slots 1 to 6 of answer and show it on the
 * matching panel. Button 10 clears the entry, and button 11 compares all seven slots with
 * correctAnswer. A match sets R8PillarQuestClear, which DetailPillarController reads to open the
 * pillar; a mismatch clears the entry.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DetailPillarQuestController : LayoutController
{

    private GameManager gameManager;
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    int clickCount;
    /// <summary>
    /// OnClickPanel never writes slot 0, so it stays 0 and matches correctAnswer[0]. Slots that
    /// were not entered also keep 0.
    /// </summary>
    int[] answer = new int[7];
    int[] correctAnswer = new int[] { 0, 7, 1, 3, 6, 0, 0 };
    bool isEpual = true;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO                  = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager             = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"],     () => { gameManager.HideDetail(); Sound.PlaySE("pyoko"); }, false, 0);
        for (int i = 0; i <= 9; i++)
        {
            // The copy gives each lambda its own digit; capturing the for-loop variable directly
            // would share one variable across all ten handlers.
            var i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i_Copy], () => { OnClickPanel(i_Copy); }, true, 0);
        }
        ClickEvent.SetOnClickEvent(roomGO["Button10"], () => { Reset(); }, false, 0);
        ClickEvent.SetOnClickEvent(roomGO["Button11"], () => { AnswerCheck(); }, false, 0);

        Reset();

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {

    }

    void Reset()
    {
        answer = new int[7];
        clickCount = 0;
        for (int i = 1; i <= answer.Length - 1; i++)
            roomGO["Panel" + i].SetActive(false);
        isEpual = true;
    }

    void OnClickPanel(int panelNumber)
    {
        if (UserData.GetFlag("R8PillarQuestClear")) { gameManager.HideDetail(); return; }
        // Panels 1 to 6 are full: further digits are not entered.
        if (clickCount == answer.Length - 1) return;
        Sound.PlaySE("pyoko");
        clickCount++;
        // clickCount is raised first, so the first digit lands in answer[1]. Entering 4 and then 2
        // gives {0, 4, 2, 0, 0, 0, 0}.
        answer[clickCount] = panelNumber;
        for (int i = 1; i <= clickCount; i++)
        {
            roomGO["Panel" + i].SetActive(true);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailPillarQuest_PanelNumber_" + answer[i]);
        }
    }

    void AnswerCheck()
    {
        if (UserData.GetFlag("R8PillarQuestClear"))
            return;

        for (int i = 0; i <= answer.Length - 1; i++)
        {
            // The first mismatch clears isEpual and stops the loop. Reset sets it back to true for
            // the next attempt.
            if (!correctAnswer[i].Equals(answer[i])) { isEpual = false; break; }
        }
        AnswerJudge();
    }

    void AnswerJudge()
    {
        if (!isEpual)
        {
            Reset();
        }
        else
        {
            UserData.SetFlag("R8PillarQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}
