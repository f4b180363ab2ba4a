/*
 * Close-up of the carpet. OnActiveLayout rebuilds the name-to-GameObject dictionary from this
 * layout, hides its objects, clears the arrows, and wires up the close button and the carpet tear.
 * Tapping the tear with item 5 selected uses the item, sets UseItemGlove_Carpet and swaps Carpet1
 * for Carpet2. Any other selection only shows a hint text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// 絨毯の詳細ロジック
/// </summary>
public class DetailCarpetController : LayoutController
{
    /// <summary>
    /// Reassigned from ObjectController.ObjectGO on every activation. Looking up a name the layout
    /// lacks throws KeyNotFoundException.
    /// </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    public DetailCarpetController()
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

        // 絨毯の傷にクリックイベントを登録
        ClickEvent.SetOnClickEvent(roomGO["Carpet1"], () =>
        {
            // グローブを使う
            UseItemGlove();
        });

        // フラグに応じて画像を切替える
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって画像を切替える
    /// </summary>
    private void ChangeImagesByFlag()
    {
       
    }

    /// <summary>
    /// グローブを使う
    /// </summary>
    private void UseItemGlove()
    {
        // アイテムを選択してなかったらテキスト表示のみ
        if (UserData.selectedItem != 5)
        {
            // Without item 5 selected, UseItem is never called and no flag changes.
            gameManager.ShowTapText("UseItemGloveBefore");
            return;
        }

        // アイテム使用
        gameManager.UseItem(true);

        // 絨毯グローブ使用
        UserData.SetFlag("UseItemGlove_Carpet", true);

        // 壊れていない絨毯を非表示
        roomGO["Carpet1"].SetActive(false);
        // Carpet2 takes Carpet1's place in the same view, with no delay or animation.
        roomGO["Carpet2"].SetActive(true);
    }
}
