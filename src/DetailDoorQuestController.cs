/*
 * Runs a four-digit dial puzzle: tapping Panel_1 to Panel_4 steps each digit 0 to 9 and back to 0,
 * storing it in UserData so the dials survive closing the view. OK compares the digits with
 * correctAnswer. A wrong answer shows a failure text and zeroes every dial. A right answer sets
 * DoorQuestClear, shows a clear text and removes the glove. After clearing, the dials no longer
 * respond and OK returns to the Door detail.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//手袋クエボード
public class DetailDoorQuestController : LayoutController
{
    //ゲームオブジェクト格納用
    static public Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

    //回答用の配列
    int[] answer = new int[5];

    //正解の配列
    int[] correctAnswer = new int[] {0, 5, 8, 3, 9};

    //正解のフラグ
    bool isEpual = true;

    //Layout有効化時
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        //ゲームオブジェクトを取得
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        //ヒントの非表示
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印を消す
        gameManager.SetArrow("");

        //クリックイベントのセット

        //×ボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko", 1.0f);
        });

        //数字パネルのクリックイベント
        for (int i = 1; i <= 4; i++)
        {
            //変数i はメソッドの実行時には決まっていなければならないので、こういう書き方をしているっぽい
            int i_Copy = i; 

            ClickEvent.SetOnClickEvent(roomGO["Panel_" + i_Copy], () => OnClickPanel(i_Copy), true);
        }

        //OKボタンのクリックイベント
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () => {
            // Before clearing, OK checks the answer; afterwards it leaves the puzzle and reopens
            // the Door detail.
            if (!UserData.GetFlag("DoorQuestClear"))
            {
                AnswerCheck();
            } else {
                gameManager.HideDetail();
                gameManager.ShowDetail("Door");
            }
            
        });
        
        // Loads the saved digits into answer and the sprites before anything else reads them.
        SetImage();

        ChangeImagesByFlag();
        yield return null;
    }

    //フラグによって画像を切り替える
    void ChangeImagesByFlag()
    {
        
    }

    //全画像リセット
    void Reset()
    {
        answer = new int[5];

        // Runs for indices 1 to 4, storing 0 for each and showing the digit-0 sprite.
        for (int i = 1; i <= answer.Length-1; i++)
        {
            UserData.SetDoorQuestAnswer(i,0);
            roomGO["Panel_" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailDoorQuest_Number_" + answer[i]);
        }

        isEpual = true;

    }

    //画像を変える
    void SetImage()
    {
        // Copies each saved digit into answer so the next check uses what the player set earlier.
        for (int i = 1; i <= answer.Length-1; i++)
        {
            answer[i] = UserData.GetDoorQuestAnswer(i);
            roomGO["Panel_" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailDoorQuest_Number_" + answer[i]);
        }
    }

    //数字パネルのクリックイベント
    void OnClickPanel(int panelNumber)
    {
        if(UserData.GetFlag("DoorQuestClear")) return;

        Sound.PlaySE("pyoko", 1.0f);

        // Digits wrap around: 8 becomes 9, and 9 becomes 0.
        if(answer[panelNumber] < 9)
        {
            answer[panelNumber] ++;
        }else {
            answer[panelNumber] = 0;
        }

        // Saved at once, so leaving and reopening the puzzle keeps this digit.
        UserData.SetDoorQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Panel_" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailDoorQuest_Number_" + answer[panelNumber]);

    }

    //回答が正解どうかの判定
    void AnswerCheck()
    {
        if(UserData.GetFlag("DoorQuestClear")) return;

        // Compares all five slots and stops at the first mismatch, leaving isEpual false.
        for (int i = 0; i <= answer.Length -1 ; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                //どこか一つでも不正解ならbreakして抜けて判定処理
                isEpual = false;
                break;
            }
        }

        AnswerJudge();
    }

    //回答結果で条件分岐
    void AnswerJudge()
    {
        //違っていたらリセット
        if(!isEpual){
            gameManager.ShowTapText("QuestFailure");
            Reset();
        }else {
        //正解だったらクリアフラグをオンにする
            UserData.SetFlag("DoorQuestClear", true);
            gameManager.ShowTapText("QuestClear");
            
            // Solving the puzzle takes the glove out of the inventory.
            gameManager.LostItem(Item.Glove);
        }
    }
}
