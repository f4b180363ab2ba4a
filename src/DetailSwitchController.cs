/*
 * Close-up of a switch. Pressing Button1 swaps it for Button2, shows SnowFrame1 and fades it in a
 * second later. Tapping the frame with item 1 selected melts it; a second after that, item 1 is
 * traded for item 2 and GetItemPiece is set, which reveals SnowHole. Each step is stored as a
 * UserData flag, and ChangeImagesByFlag redraws from those flags after each action and on every
 * activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// スイッチの詳細ロジック
/// </summary>
public class DetailSwitchController : LayoutController
{
    /// <summary>
    /// Reassigned from ObjectController.ObjectGO on each activation; lookups depend on these child
    /// names existing.
    /// </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    public DetailSwitchController()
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

        // 閉じるボタンにクリックイベントを登録
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            // オブジェクトを閉じる
            gameManager.HideDetail();
            // SE再生
            Sound.PlaySE("pyoko", 1f);
        });

        // ボタン１にクリックイベントを登録
        ClickEvent.SetOnClickEvent(roomGO["Button1"], () =>
        {
            // Pressing the button needs no item.
            OnClickButton();
        });

        // 氷の枠にクリックイベントを登録
        ClickEvent.SetOnClickEvent(roomGO["SnowFrame1"], () =>
        {
            // ライターを使って枠を溶かす
            UseItemFrame();
        });

        // スイッチの枠を非表示状態にしても、一度ボタンをクリックした後はこの処理を通る
        if (UserData.GetFlag("OnClickButton"))
        {
            // ボタンを一度クリックしていたら枠表示
            UserData.SetFlag("ShowFrame", true);
        }

        // If the piece was never obtained, for example because GetItemPiece stopped at ItemMax,
        // the melted state is cleared on entry. The frame then shows unmelted and can be melted
        // again.
        if (!UserData.GetFlag("GetItemPiece"))
        {
            UserData.SetFlag("UseItemFrame", false);
        }

        // フラグに応じて画像を切替える
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって画像を切替える
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // ボタンを押したらボタンのImage切り替え
        if (UserData.GetFlag("OnClickButton"))
        {
            roomGO["Button1"].SetActive(false);
            roomGO["Button2"].SetActive(true);
            roomGO["SnowFrame1"].SetActive(true);
        }

        // 枠表示
        if (UserData.GetFlag("ShowFrame"))
        {
            // Full alpha with no fade covers reopening after the frame has already appeared.
            roomGO["SnowFrame1"].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }

        // 枠使用状態　押した後のImage切り替えを行わないといけないので枠表示を上に記述
        if (UserData.GetFlag("UseItemFrame"))
        {
            roomGO["SnowFrame1"].SetActive(false);
            roomGO["SnowFrame2"].SetActive(true);
        }

        // 枠を使ってスイッチの中に入ることが出来る状態
        if (UserData.GetFlag("GetItemPiece"))
        {
            roomGO["SnowHole"].SetActive(true);
        }
    }

    /// <summary>
    /// ボタンを押す
    /// </summary>
    private void OnClickButton()
    {
        // ボタンを押したフラグ
        UserData.SetFlag("OnClickButton", true);

        // One second after the press, ShowFrame fades the frame in.
        Sound.PlaySE("mono_in", 1f);

        // 画像切り替え
        ChangeImagesByFlag();

        // 枠表示
        Invoke("ShowFrame", 1f);
    }

    /// <summary>
    /// 枠表示
    /// </summary>
    private void ShowFrame()
    {
        // The flag is only set here, one second after the press. OnActiveLayout also sets it when
        // OnClickButton is true, so a view reopened before this runs still shows the frame.
        roomGO["SnowFrame1"].GetComponent<SpriteRenderer>().DOFade(1f, 1.5f);
        UserData.SetFlag("ShowFrame", true);
    }

    /// <summary>
    /// 枠を使う　ライターで枠を溶かす
    /// </summary>
    private void UseItemFrame()
    {
        // アイテムを選択してなかったら何もしない
        if (UserData.selectedItem != 1)
        {
            // Only item 1 melts the frame; any other selection does nothing.
            return;
        }

        // 枠を使用
        UserData.SetFlag("UseItemFrame", true);

        // 画像切り替え
        ChangeImagesByFlag();

        // 1秒後に摩擦棒を取りに行く
        Invoke("GetItemPiece", 1f);
    }

    /// <summary>
    /// Runs one second after melting. With ItemMax set it only shows the full-inventory popup and
    /// leaves GetItemPiece false.
    /// </summary>
    private void GetItemPiece()
    {
        // アイテム満杯ならポップアップ表示して何もしない
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        // ライター消す
        gameManager.LostItem(1);

        // 摩擦棒ゲット
        gameManager.GetItem(2, true);
        // Item 1 is removed before item 2 is added. This flag then makes ChangeImagesByFlag show
        // SnowHole.
        UserData.SetFlag("GetItemPiece", true);
        // 取得テキスト表示
        gameManager.ShowTapText("GetItemPiece");

        // 画像切り替え
        ChangeImagesByFlag();
    }


}
