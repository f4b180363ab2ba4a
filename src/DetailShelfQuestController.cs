/*
 * Runs the shelf combination puzzle: four buttons each cycle a digit from 1 to 5, and the lock
 * opens when they read 4, 3, 2, 5. Each tap updates the local answer array, saves the digit
 * through UserData.SetShelfQuestAnswer, swaps the button sprite and checks the answer. A match
 * sets R4ShelfQuestClear and fades the card in. Using item 10 on the closed base opens it, and
 * tapping the revealed card takes item 11. On activation, SetImage reloads the saved digits before
 * ChangeImagesByFlag applies the flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailShelfQuestController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Index 0 is a fixed pad so button numbers 1 to 4 index directly; it equals correctAnswer[0],
    /// so it never fails the check.
    /// </summary>
    private int[] answer = new int[] { 0, 1,1,1,1 };
    private int[] correctAnswer = new int[] { 0, 4, 3, 2, 5};
    /// <summary>
    /// Stays true between checks: AnswerCheck clears it on a mismatch and AnswerJudge sets it back.
    /// </summary>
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
        ClickEvent.SetOnClickEvent(roomGO["CloseBase"], () =>
        {
            UseItemWrench();

        }, false);
        ClickEvent.SetOnClickEvent(roomGO["Card2"], () =>
        {
            GetItemCard();

        }, false);
        for (int i = 1; i <= 4; i++)
        {
            // A copy per iteration is needed because the lambdas would otherwise share i and all
            // see 5, its value after the loop.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button_" + i_Copy], () =>
            {
                OnClickButton(i_Copy);

            }, true);
        }
        SetImage();
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemWrench") == true)
        {
            roomGO["CloseBase"].SetActive(false);
            roomGO["OpenBase"].SetActive(true);
        }
        if (UserData.GetFlag("R4ShelfQuestClear") == true)
        {
            roomGO["Card1"].SetActive(false);
            roomGO["Card2"].SetActive(true);
            // Forces full opacity when the close-up is reopened, since ChangeCard's one-second
            // fade is not replayed.
            roomGO["Card2"].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        }
        if (UserData.GetFlag("GetItemCard") == true)
        {
            roomGO["Card2"].SetActive(false);
        }
    }
    private void UseItemWrench()
    {
        //wrenchが選択中じゃない場合処理なし
        if (UserData.selectedItem != 10)
            return;

        gameManager.UseItem(false);
        Sound.PlaySE("kyuxtu", 1f);
        UserData.SetFlag("UseItemWrench", true);
        ChangeImagesByFlag();
    }

    private void ChangeCard()
    {
        roomGO["Card1"].GetComponent<SpriteRenderer>().DOFade(0, 1);
        roomGO["Card2"].SetActive(true);
        roomGO["Card2"].GetComponent<SpriteRenderer>().DOFade(1, 1);
        gameManager.ShowTapText("ChangeCard");
    }
    private void GetItemCard()
    {
        if (UserData.GetFlag("ItemMax") == true)
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(11, true);
        UserData.SetFlag("GetItemCard", true);
        gameManager.ShowTapText("GetItemCard");
        ChangeImagesByFlag();
    }
    private void Reset()
    {
        // Sets every digit back to 1 in memory, in UserData and on the sprites.
        answer = new int[] { 0, 1, 1, 1, 1 };
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetShelfQuestAnswer(i, 1);
            roomGO["Button_" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailShelfQuest_Button_" + i + "_" + answer[i]);
        }
        isEpual = true;
    }
    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // A stored 0 means no digit was saved yet, so it is set to 1, the starting value.
            if (UserData.GetShelfQuestAnswer(i) == 0)
            {
                UserData.SetShelfQuestAnswer(i, 1);
            }
            answer[i] = UserData.GetShelfQuestAnswer(i);
            roomGO["Button_" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailShelfQuest_Button_" + i + "_" + answer[i]);
        }

    }

    private void OnClickButton(int buttonNumber)
    {
        //正解状態なら処理なし
        if (UserData.GetFlag("R4ShelfQuestClear") == true)
            return;

        Sound.PlaySE("pyoko", 1f);

        // Digits wrap from 5 to 1. For example, starting at 1, taps give 2, 3, 4, 5 and then 1
        // again, so button 1 needs three taps to show 4.
        if (answer[buttonNumber] < 5)
        {
            answer[buttonNumber]++;
        } else
        {
            answer[buttonNumber] = 1;
        }
        UserData.SetShelfQuestAnswer(buttonNumber, answer[buttonNumber]);
        roomGO["Button_" + buttonNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailShelfQuest_Button_" + buttonNumber + "_" + answer[buttonNumber]);
        AnswerCheck();
    }

    private void AnswerCheck()
    {
        if (UserData.GetFlag("R4ShelfQuestClear") == true)
            return;

        // Example: answer {0,4,3,2,4} fails at index 4 (4 vs 5), so isEpual becomes false and
        // AnswerJudge only resets it.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                isEpual = false;
                break;
            }
        }
        AnswerJudge();
    }

    private void AnswerJudge()
    {
        if (isEpual == false)
        {
            isEpual = true;
        }
        else
        {
            UserData.SetFlag("R4ShelfQuestClear", true);
            ChangeCard();
        }
    }
}
