/*
 * Runs a two-stage puzzle on a stand with sixteen toggle panels. The panels respond only after
 * item 2 is placed in the hole (UseItemPiece), which also reveals panel 6. Matching correctAnswer
 * sets R2StandQuestClear and opens the base, exposing the handle (item 3). Once the handle is
 * taken, the next activation closes the base and clears all panels through QuestClose. Matching
 * correctAnswer2 then sets R2StandQuest2Clear, after which any panel tap just leaves the close-up.
 * Panel states are saved through UserData.SetStandQuestAnswer and reloaded by SetImage on
 * activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailStandQuestController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Indexed 1 to 16 by panel number; index 0 is never toggled and stays false, matching slot 0
    /// of both patterns.
    /// </summary>
    private bool[] answer = new bool[17];
    /// <summary>
    /// First pattern: for example, panels 1, 3 and 6 must be pressed and panel 2 must not.
    /// </summary>
    private bool[] correctAnswer = new bool[] { false, true, false, true, false, false, true, false, true, false, false, true, true, true, false, true, false };
    private bool[] correctAnswer2 = new bool[] { false, true, true, true, false, true, false, false, false, true, false, false, false, false, false, false, true };
    private bool isEpual = true;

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
        ClickEvent.SetOnClickEvent(roomGO["PanelHole"], () =>
        {
            UseItemPiece();
        }, false);
        ClickEvent.SetOnClickEvent(roomGO["Handle"], () =>
        {
            GetItemHandle();
        }, false);
        for (int i = 1; i <= 16; i++)
        {
            // A copy per iteration is needed because a shared i would make every handler see 17,
            // the loop's end value.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }
        // Runs once: after the handle is taken, the next activation closes the base and resets the
        // panels, and the QuestClose flag stops it from repeating.
        if(UserData.GetFlag("GetItemHandle") == true && UserData.GetFlag("QuestClose") == false) QuestClose();
        SetImage();
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemPiece") == true)
        {
            roomGO["PanelHole"].SetActive(false);
            roomGO["Panel6"].SetActive(true);
        }
        if (UserData.GetFlag("R2StandQuestClear") == true)
        {
            roomGO["CloseBase"].SetActive(false);
            roomGO["OpenBase"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemHandle") == true)
        {
            roomGO["Handle"].SetActive(false);
        }
        // Checked after R2StandQuestClear so that the closed base wins when both flags are set.
        if (UserData.GetFlag("QuestClose") == true)
        {
            roomGO["OpenBase"].SetActive(false);
            roomGO["CloseBase"].SetActive(true);
        }
    }

    private void UseItemPiece()
    {
        //Pieceが選択中じゃない場合処理なし
        if (UserData.selectedItem != 2)
            return;

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemPiece", true);
        Sound.PlaySE("mono_in", 1f);
        ChangeImagesByFlag();
    }
    private void GetItemHandle()
    {
        if (UserData.GetFlag("ItemMax") == true)
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(3, true);
        UserData.SetFlag("GetItemHandle", true);
        gameManager.ShowTapText("GetItemHandle");
        ChangeImagesByFlag();
    }
    private void QuestClose()
    {
        UserData.SetFlag("QuestClose", true);
        Reset();
        ChangeImagesByFlag();
    }
    private void Reset()
    {
        // A fresh array is all false, so every panel is saved as unpressed and drawn with the
        // plain sprite.
        answer = new bool[17];
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetStandQuestAnswer(i, answer[i]);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailStandQuest_Panel");
        }
        isEpual = true;
    }
    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            answer[i] = UserData.GetStandQuestAnswer(i);
            ChangePanel(i);
        }
    }
    private void OnClickPanel(int panelNumber)
    {
        if (UserData.GetFlag("UseItemPiece") == false)
            return;
        // After the second stage is solved, panel taps close the detail view instead of toggling a
        // panel.
        if (UserData.GetFlag("R2StandQuest2Clear") == true) {
            gameManager.HideDetail();
            return;
        }
        Sound.PlaySE("pyoko", 1f);
        if (answer[panelNumber] == false)
        {
            answer[panelNumber] = true;
        }
        else
        {
            answer[panelNumber] = false;
        }
        UserData.SetStandQuestAnswer(panelNumber, answer[panelNumber]);
        ChangePanel(panelNumber);
        // The stage is chosen by whether the first pattern has already been solved.
        if(UserData.GetFlag("R2StandQuestClear") == false)
        {
            AnswerCheck();
        } else
        {
            AnswerCheck2();
        }
    }
    private void ChangePanel(int panelNumber)
    {
        if (answer[panelNumber] == false)
        {
            roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailStandQuest_Panel");
        }
        else
        {
            roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailStandQuest_PanelPush");
        }
    }
    private void AnswerCheck()
    {
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                isEpual = false;
                break;
            }
        }
        // isEpual is still true here only if all 17 slots matched; after a mismatch it is set back
        // to true for the next tap.
        if (isEpual == false)
        {
            isEpual = true;
        }
        else
        {
            UserData.SetFlag("R2StandQuestClear", true);
            gameManager.ShowTapText("QuestClear");
            ChangeImagesByFlag();
        }
    }
    /// <summary>
    /// Same comparison as AnswerCheck but against correctAnswer2; it is reached only after
    /// R2StandQuestClear.
    /// </summary>
    private void AnswerCheck2()
    {
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer2[i].Equals(answer[i]))
            {
                isEpual = false;
                break;
            }
        }
        if (isEpual == false)
        {
            isEpual = true;
        }
        else
        {
            // R2StandQuest2Clear also stops Room2 from opening this close-up again.
            UserData.SetFlag("R2StandQuest2Clear", true);
            gameManager.ShowTapText("QuestClear");
            ChangeImagesByFlag();
        }
    }
}
