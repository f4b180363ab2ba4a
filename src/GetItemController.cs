/*
 * Popup that shows the item numbered gameManager.popItemNumber, with its icon and its name from
 * ItemSetting. If the item can be combined, the icon gets a click handler. A click while the
 * partner item is selected closes the popup, removes both items, grants the combined item and
 * records an ItemSynthesis flag. Hide also hides the shared TextArea, clears UserData.showPopup
 * and, for item 13, closes the detail view.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using TMPro;

/// <summary>
/// アイテム入手ロジック
/// </summary>
public class GetItemController : LayoutController
{
    private GameManager gameManager;
    private Room1Controller roomController;

    private ItemSettingBase itemData;
    private ItemSetting itemSetting;
    private Image itemImage;
    private TextMeshProUGUI itemName;
    private TextMeshProUGUI itemText;
    private int count;

    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    public GetItemController()
    {
    }

    // 表示
    public void View(int _itemNumber)
    {
    }

    // 非表示
    public void Hide()
    {
        // Relies on OnActiveLayout having set gameManager.
        gameManager.GO["TextArea"].SetActive(false);

        // 選択状態解除
        UserData.showPopup = false;

        // 詳細を非表示
        if (gameManager.popItemNumber == 13)
        {
            gameManager.HideDetail();
        }

        Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        // ゲームオブジェクトの辞書を取得
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;

        // GameManagerインスタンスを取得
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // ItemSettingのインスタンス取得
        itemSetting = GameObject.Find("ItemSetting").GetComponent<ItemSetting>();
        // コンポーネント取得
        itemImage = popupGO["Item"].GetComponent<Image>();
        itemName = popupGO["ItemName"].GetComponent<TextMeshProUGUI>();

        // The number is read from GameManager rather than passed in, so popItemNumber must be set
        // before this popup activates.
        ChangeImage(gameManager.popItemNumber);

        yield return null;
    }

    /// <summary>
    /// アイテム画像切り替え
    /// </summary>
    private void ChangeImage(int _itemNumber)
    {
        // アイテムデータ取得
        itemData = itemSetting.GetItemData(_itemNumber);

        // The sprite name is "ItemGet_" plus the number, so item 7 uses ItemGet_7. SetNativeSize
        // then resizes the image to that sprite.
        itemImage.sprite = GameManager.iconAtlasSprite.GetSprite("ItemGet_" + _itemNumber);
        itemImage.SetNativeSize();
        itemName.text = itemData.itemName;

        // 合成ができるアイテムならクリックイベント付与
        if (itemData.isSynthesis)
        {
            AddClickEvent();
        }
    }

    /// <summary>
    /// クリックイベント付与
    /// </summary>
    private void AddClickEvent()
    {
        // Each call adds a new EventTrigger component and gives it a list holding one PointerClick
        // entry.
        EventTrigger trigger = popupGO["Item"].AddComponent<EventTrigger>();
        trigger.triggers = new List<EventTrigger.Entry>();

        EventTrigger.Entry click = new EventTrigger.Entry();
        click.eventID = EventTriggerType.PointerClick;
        click.callback.AddListener((x) => OnClickEvent());
        trigger.triggers.Add(click);
    }

    /// <summary>
    /// クリックイベント
    /// </summary>
    private void OnClickEvent()
    {
        ItemSynthesis();
    }

    /// <summary>
    /// アイテム合成
    /// </summary>
    private void ItemSynthesis()
    {
        // 選択しているアイテムが合成相手でなければ何もしない
        if (UserData.selectedItem != itemData.synthesisNumber)
        {
            return;
        }

        // Hide checks popItemNumber before it is updated below, so the item-13 rule applies to the
        // item being shown. Destroy is deferred to the end of the frame, so the rest of this
        // method still runs.
        Hide();

        // アイテム減らす
        gameManager.LostItem(itemData.itemNumber);
        gameManager.LostItem(itemData.synthesisNumber);

        // 入手処理
        gameManager.GetItem(itemData.completionNumber, true);
        // The flag name includes the result number; completion 16 gives "ItemSynthesis16Get".
        UserData.SetFlag("ItemSynthesis" + itemData.completionNumber + "Get", true);

        // 表示中のアイテム番号を更新
        gameManager.popItemNumber = itemData.completionNumber;

        // 合成完成時のテキスト表示
        if (itemData.completionNumber == 16)
        {
            gameManager.ShowTapText("SynthesisUnicorn");
        }
    }

    
}
