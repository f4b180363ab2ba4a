/*
 * Close-up of the crystal puzzle. The player removes a screw with item 9, opens the base, then
 * taps crystals with item 9 still selected to break them. Breaks are recorded in answer, indexed 1
 * to 16 to match Crystal1 to Crystal16, and AnswerCheck compares answer with correctAnswer after
 * every tap. An exact match sets R1CrystalQuestClear and reveals the snow crystal; reaching 16
 * taps without a match resets the puzzle one second later. Progress lives in UserData flags, so
 * ChangeImagesByFlag can restore the view on each activation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 結晶クエストの詳細ロジック
/// </summary>
public class DetailCrystalQuestController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    /// <summary>
    /// Counts every crystal tap since the last Reset, including taps on crystals that are already
    /// broken.
    /// </summary>
    private int breakCount = 0;
    /// <summary>
    /// Index 0 is never set by a tap and stays false, which matches correctAnswer[0], so only
    /// indexes 1 to 16 decide the result.
    /// </summary>
    private bool[] answer = new bool[17];
    /// <summary>
    /// Target pattern of broken crystals. Eight entries are true, so a solve needs at least eight
    /// taps.
    /// </summary>
    private bool[] correctAnswer = new bool[] { false, true, true, false, true, true, true, false, false, false, true, false, false, false, true, true, false };
    /// <summary>
    /// Sprite suffix for each crystal's unbroken image, read by Reset. Example: crystal 7 has value
    /// 4 and gets "DetailCrystalQuest_Crystal4".
    /// </summary>
    private int[] crystalColor = new int[] { 0, 1, 2, 3, 1, 2, 1, 4, 3, 3, 1, 4, 3, 4, 2, 2, 4 };
    /// <summary>
    /// Working result for AnswerCheck. It is put back to true after a mismatch, so every check
    /// starts from true.
    /// </summary>
    private bool isEpual = true;

    public DetailCrystalQuestController()
    {
    }

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        // ゲームオブジェクトの辞書を初期化　新しいシーンが開かれる度に必ずおこなって下さい
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        // ゲームオブジェクトを非表示にしておく
        ObjectController.HideDictionary();

        // GameManagerのインスタンス取得
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // 矢印の設定
        gameManager.SetArrow(string.Empty);

        // 閉じるボタンのオブジェクトにクリックイベントを登録
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            // オブジェクトを閉じる
            gameManager.HideDetail();
            // SE再生
            Sound.PlaySE("pyoko", 1f);
        });

        // ねじにクリックイベントを登録
        ClickEvent.SetOnClickEvent(roomGO["Screw"], () =>
        {
            // ドライバーを使用する
            UseItemDriver();
        });

        // 結晶の土台にクリックイベントを登録
        ClickEvent.SetOnClickEvent(roomGO["CloseBase"], () =>
        {
            // 土台のクリックイベント
            OnClickCloseBase();
        });

        // 結晶にクリックイベントを登録
        ClickEvent.SetOnClickEvent(roomGO["SnowCrystal"], () =>
        {
            // 雪の結晶のクリックイベント
            OnClickSnowCrystal();
        });

        // 結晶にクリックイベント登録
        for (int i = 1; i <= 16; i++)
        {
            // ローカル変数にイテレータをコピー
            int i_Copy = i;

            // 音無しで登録
            ClickEvent.SetOnClickEvent(roomGO["Crystal" + i], () =>
            {
                // i_Copy gives each closure its own number. Capturing i directly would make every
                // handler see 17, the value the loop ends with.
                OnClickCrystal(i_Copy);
            }, true);
        }

        // Runs on every activation, so a partly broken pattern is thrown away whenever the view is
        // reopened. ChangeImagesByFlag then redraws the solved crystals if the quest is already
        // cleared.
        Reset();

        // フラグに応じて画像を切替える
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって画像を切替える
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // ドライバーを使ったら非表示
        if (UserData.GetFlag("UseItemDriver"))
        {
            roomGO["Screw"].SetActive(false);
        }

        // 閉じた土台のクリックしたら開ける
        if (UserData.GetFlag("OnClickCloseBase"))
        {
            roomGO["CloseBase"].SetActive(false);
            roomGO["OpenBase"].SetActive(true);
        }

        // 結晶の表示
        if (UserData.GetFlag("ShowSnowCrystal"))
        {
            roomGO["SnowCrystal"].SetActive(true);
            // Full opacity is set directly, with no fade, because the flag means the crystal was
            // already revealed earlier.
            roomGO["SnowCrystal"].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }

        // 正解済みなら割った結晶を表示
        if (UserData.GetFlag("R1CrystalQuestClear"))
            for (int i = 1; i <= answer.Length - 1; i++)
                if (correctAnswer[i]) ChangeCrystal(i);
    }

    /// <summary>
    /// ドライバーを使う
    /// </summary>
    private void UseItemDriver()
    {
        // アイテムを選択してなかったら何もしない
        if (UserData.selectedItem != 9)
        {
            // Without item 9 the screw tap does nothing at all, while crystal taps without it show
            // a hint.
            return;
        }

        // アイテム使用
        gameManager.UseItem(true);

        // ドライバー使用
        UserData.SetFlag("UseItemDriver", true);

        Sound.PlaySE("driver", 1f);

        // 画像切り替え
        ChangeImagesByFlag();
    }

    /// <summary>
    /// 閉じた土台のクリック
    /// </summary>
    private void OnClickCloseBase()
    {
        // ドライバーを使用状態でなければ何もしない
        if (!UserData.GetFlag("UseItemDriver"))
        {
            // The base opens only after the screw has been removed, which keeps the order screw,
            // then base.
            return;
        }

        // 土台をクリックしたフラグをtrue
        UserData.SetFlag("OnClickCloseBase", true);

        // 画像切り替え
        ChangeImagesByFlag();
    }

    /// <summary>
    /// 雪の結晶を表示
    /// </summary>
    private void ShowSnowCrystal()
    {
        UserData.SetFlag("ShowSnowCrystal", true);
        roomGO["SnowCrystal"].SetActive(true);
        // The flag is set before the one-second fade, so later activations show the crystal at
        // once through ChangeImagesByFlag.
        roomGO["SnowCrystal"].GetComponent<SpriteRenderer>().DOFade(1f, 1f);
    }

    /// <summary>
    /// ケースの雪の結晶クリック
    /// </summary>
    private void OnClickSnowCrystal()
    {
        // 既にオブジェクトをクリックしていたら詳細を閉じる
        if (UserData.GetFlag("OnClickSnowCrystal"))
        {
            // A second tap on the crystal closes the view. Only the first tap plays the flash
            // sound and the shine effect.
            gameManager.HideDetail();
            return;
        }

        // 雪の結晶をクリックしたフラグを立てる
        UserData.SetFlag("OnClickSnowCrystal", true);

        // SE再生
        Sound.PlaySE("flash", 1f);

        // 光る演出
        roomGO["Shine"].SetActive(true);

        // フェードイン、アウト
        Sequence seq = DOTween.Sequence().Append(roomGO["Shine"].GetComponent<SpriteRenderer>().DOFade(1f, 0.5f)).Append(roomGO["Shine"].GetComponent<SpriteRenderer>().DOFade(0f, 2f));

        // アニメーション再生
        seq.Play();
    }

    /// <summary>
    /// リセット
    /// </summary>
    private void Reset()
    {
        // A fresh array clears every broken mark; index 0 stays false.
        answer = new bool[17];
        breakCount = 0;

        // Starts at 1 because the Crystal objects are numbered 1 to 16, and answer.Length - 1 is
        // 16.
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // 結晶の色替え
            roomGO["Crystal" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailCrystalQuest_Crystal" + crystalColor[i]);
        }

        // 比較フラグのリセット
        isEpual = true;
    }

    /// <summary>
    /// 結晶に対するクリックロジック
    /// </summary>
    /// <param name="crystalNumber"></param>
    private void OnClickCrystal(int crystalNumber)
    {
        // ドライバーを選択してなければテキストを表示して処理を何もおこなわない
        if (UserData.selectedItem != 9)
        {
            gameManager.ShowTapText("NonSelectedDriver");
            return;
        }

        // Once cleared, crystal taps with item 9 do nothing. Without item 9, the hint above is
        // still shown first.
        if (UserData.GetFlag("R1CrystalQuestClear"))
            return;

        // Taps on a crystal that is already broken still count toward 16 and still trigger a
        // check, so wasted taps shorten the attempt.
        Sound.PlaySE("stone-break", 1f);

        // カウント加算
        breakCount++;

        // まだ割っていない結晶だったら
        if (!answer[crystalNumber])
        {
            // Entries only ever turn true. Example: one wrong break leaves an extra true that no
            // tap can undo, so that attempt can only end with the reset.
            answer[crystalNumber] = true;
            // 割る
            ChangeCrystal(crystalNumber);
        }

        // 割り終わったので問題正誤判定
        AnswerCheck();
    }

    /// <summary>
    /// 結晶を変える
    /// </summary>
    /// <param name="crystalNumber"></param>
    private void ChangeCrystal(int crystalNumber)
    {
        roomGO["Crystal" + crystalNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailCrystalQuest_CrystalAfter");
    }

    private void AnswerCheck()
    {
        // Checks all 17 entries and stops at the first difference.
        for (int i = 0; i <= answer.Length -1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                isEpual = false;
                break;
            }
        }

        // 答えが正解でなければお手つき回数が終わったかどうか判定
        if (!isEpual)
        {
            // Resets the field at once so no stale false carries into the next tap. Only the 16th
            // tap then schedules Reset through Invoke, by method name, one second later.
            isEpual = true;

            // 16回割り終えてたらもう一度やり直し
            if (breakCount == 16)
            {
                // リセット処理は1秒後
                Invoke("Reset", 1f);
            }
        }
        else// 正解したら
        {
            // フラグ処理
            UserData.SetFlag("R1CrystalQuestClear", true);

            // The clear flag was set above, so further crystal taps return early in
            // OnClickCrystal.
            gameManager.ShowTapText("QuestClear");

            // Reveals the snow crystal after the clear text.
            ShowSnowCrystal();
        }
    }
}
