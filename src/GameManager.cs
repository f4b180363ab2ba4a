/*
 * Runs the game screen. Start loads the sprite atlases, builds the name-to-object table from this
 * object's children, restores the saved room, and wires the arrows, bag slots, text area and hint
 * button to handlers. Rooms and details go through one routine that hides whichever room and
 * detail are showing, so one layout is on screen at a time. The bag uses UserData slots 1 to 8,
 * where 0 means empty, and every change redraws it, which also refreshes the ItemMax flag. Popups
 * are built from prefabs under Prefabs/Popup and placed under the Popup object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// ゲーム画面の管理 部屋と詳細の切替、矢印、アイテムバッグ、タップテキスト、ヒント
/// </summary>
public class GameManager : MonoBehaviour
{
    // ゲームオブジェクト格納用
    public Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

    // ポップアップで表示するアイテム番号
    public int popItemNumber;

    /// <summary>
    /// These are static, so all instances share one set, and each Start replaces it.
    /// </summary>
    public static AtlasSprite atlasSprite1;
    public static AtlasSprite atlasSprite2;
    public static AtlasSprite atlasSprite3;
    public static AtlasSprite atlasSprite4;
    public static AtlasSprite iconAtlasSprite;

    // アイテムバッグの枠数
    private const int itemBagMax = 8;

    // 矢印の移動先 添字が今の部屋番号 0は移動なし
    private int[] leftRoom = new int[] { 0, 3, 1, 2, 0, 4, 0, 6, 0 };
    /// <summary>
    /// For example, from room 1 the left arrow leads to room 3 and the right arrow to room 2, and
    /// from room 4 the back arrow leads to room 3.
    /// </summary>
    private int[] rightRoom = new int[] { 0, 2, 3, 1, 5, 0, 7, 0, 0 };
    private int[] backRoom = new int[] { 0, 0, 0, 0, 3, 0, 5, 0, 6 };

    // 表示中の部屋と詳細
    private GameObject room;
    /// <summary>
    /// This is null while no detail is open, and HideLayouts clears it again.
    /// </summary>
    private GameObject detail;

    private TapTextSetting tapTextSetting;

    void Start()
    {
        atlasSprite1 = new AtlasSprite("Images/Detail1_Texture");
        atlasSprite2 = new AtlasSprite("Images/Detail2_Texture");
        atlasSprite3 = new AtlasSprite("Images/Detail3_Texture");
        atlasSprite4 = new AtlasSprite("Images/Detail4_Texture");
        iconAtlasSprite = new AtlasSprite("Images/Item_Texture");

        ObjectController.GetAllGameObject(gameObject);
        // GO is taken right after the call because GetAllGameObject swaps in a new ObjectGO table,
        // so later calls elsewhere do not touch this reference.
        GO = ObjectController.ObjectGO;
        tapTextSetting = GameObject.Find("TapTextSetting").GetComponent<TapTextSetting>();

        // タイトルの続きからはこのフラグを見る
        UserData.SetFlag("GameStart", true);

        // The selection is cleared before the first draw, so no slot starts highlighted.
        UserData.selectedItem = 0;
        DrawItemBag();

        // 部屋と詳細を全て隠してから保存された部屋を表示
        foreach (LayoutController layout in gameObject.GetComponentsInChildren<LayoutController>(true))
        {
            // Every layout, inactive ones included, is hidden here because ChangeRoom only hides
            // what room and detail point to, and both are still null at this stage.
            layout.gameObject.SetActive(false);
        }
        int roomNumber = UserData.GetInt("nowRoomNumber");
        // A stored 0 is treated as no saved room, and play starts in room 1.
        ChangeRoom(roomNumber == 0 ? 1 : roomNumber);

        // 矢印
        ClickEvent.SetOnClickEvent(GO["ArrowLeft"], () => ChangeRoom(leftRoom[UserData.nowRoomNumber]));
        // The target is looked up at tap time from UserData.nowRoomNumber, which ChangeRoom keeps
        // current.
        ClickEvent.SetOnClickEvent(GO["ArrowRight"], () => ChangeRoom(rightRoom[UserData.nowRoomNumber]));
        ClickEvent.SetOnClickEvent(GO["ArrowBack"], () => ChangeRoom(backRoom[UserData.nowRoomNumber]));

        // アイテムバッグ
        for (int i = 1; i <= itemBagMax; i++)
        {
            // The loop variable is copied so each closure keeps its own slot; without the copy,
            // every handler would see 9, the value i has after the loop.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(GO["ItemBag" + i_Copy], () => OnClickItemBag(i_Copy));
        }

        // テキストエリアはタップで閉じる
        ClickEvent.SetOnClickEvent(GO["TextArea"], () => GO["TextArea"].SetActive(false), true);
        // The text area starts hidden, and the true passed above makes closing it silent.
        GO["TextArea"].SetActive(false);

        ClickEvent.SetOnClickEvent(GO["ButtonHint"], () => OnClickHint());

        // 広告バナー
        AdController.ShowBottomBanner();
        AdController.HideCompanyBanner();

        Sound.PlayBGM("game");

        // チュートリアル
        if (!UserData.GetFlag("TutorialFinish"))
        {
            OpenPopup("Popup_Tutorial1");
        }
    }

    void Update()
    {
        // 動画のリワードを受け取ったらヒントを表示
        if (AdController.watchMovie)
        {
            // The flag is reset first so the reward is handled once, not on every frame. IsHint
            // then lets the hint button open hints directly.
            AdController.watchMovie = false;
            UserData.SetFlag("IsHint", true);
            OpenPopup("Popup_Hint");
        }
    }

    // 矢印の表示 L:左 R:右 B:戻る
    public void SetArrow(string arrow)
    {
        // For example, "LB" shows the left and back arrows and hides the right one.
        GO["ArrowLeft"].SetActive(arrow.Contains("L"));
        GO["ArrowRight"].SetActive(arrow.Contains("R"));
        GO["ArrowBack"].SetActive(arrow.Contains("B"));
    }

    // 部屋の切替
    public void ChangeRoom(int roomNumber)
    {
        HideLayouts();
        // The room is kept in memory for the arrow lookups and in saved data for the next Start.
        UserData.nowRoomNumber = roomNumber;
        UserData.SetInt("nowRoomNumber", roomNumber);
        room = GO["Room" + roomNumber];
        room.SetActive(true);
    }

    // 詳細の表示
    public void ShowDetail(string detailName)
    {
        HideLayouts();
        // For example, detailName "1" looks up Detail1. The room stays remembered so HideDetail
        // can bring it back.
        detail = GO["Detail" + detailName];
        detail.SetActive(true);
    }

    // 詳細を閉じて部屋に戻る
    public void HideDetail()
    {
        HideLayouts();
        // room still holds the room shown before the detail, because HideLayouts only clears
        // detail.
        room.SetActive(true);
    }

    private void HideLayouts()
    {
        if (detail != null)
        {
            detail.SetActive(false);
            detail = null;
        }
        if (room != null)
        {
            room.SetActive(false);
        }
    }

    // タップテキストの表示
    public void ShowTapText(string textID)
    {
        TapTextSettingBase tapText = tapTextSetting.GetTapTextData(textID);
        GO["TextArea"].SetActive(true);
        GO["TapText"].GetComponent<TextMeshProUGUI>().text = tapText.text;
        if (tapText.se != string.Empty)
        {
            Sound.PlaySE(tapText.se);
        }
    }

    // アイテム取得 空いている最初の枠に入れる
    public void GetItem(int itemNumber, bool isPopup)
    {
        // When all 8 slots are taken, the loop stores nothing, but the bag is still redrawn and
        // the popup still opens.
        for (int i = 1; i <= itemBagMax; i++)
        {
            if (UserData.GetItemNumber(i) == 0)
            {
                UserData.SetItemNumber(i, itemNumber);
                break;
            }
        }
        DrawItemBag();

        if (isPopup)
        {
            OpenItemPopup(itemNumber);
        }
    }

    // アイテムを無くす 後ろの枠を詰める
    public void LostItem(int itemNumber)
    {
        for (int i = 1; i <= itemBagMax; i++)
        {
            if (UserData.GetItemNumber(i) != itemNumber)
            {
                continue;
            }
            // Later slots shift down by one. With a bag of 5, 7, 9, 0 and item 7, slot 2 gets 9,
            // slot 3 gets 0, and slot 8 is cleared. The break removes only the first match.
            for (int j = i; j < itemBagMax; j++)
            {
                UserData.SetItemNumber(j, UserData.GetItemNumber(j + 1));
            }
            UserData.SetItemNumber(itemBagMax, 0);
            if (UserData.selectedItem == itemNumber)
            {
                UserData.selectedItem = 0;
            }
            break;
        }
        DrawItemBag();
    }

    // 選択中のアイテムを使う isKeepがtrueならバッグに残す
    public void UseItem(bool isKeep = false)
    {
        if (!isKeep)
        {
            LostItem(UserData.selectedItem);
        }
        // The selection is cleared here as well, because LostItem only clears it when the item is
        // removed, which does not happen when isKeep is true.
        UserData.selectedItem = 0;
        DrawItemBag();
    }

    // アイテム満杯の表示
    public void IsItemMax()
    {
        OpenPopup("Popup_ItemMax");
    }

    // アイテムバッグの描画 全ての枠が埋まっている間だけItemMaxフラグを立てる
    private void DrawItemBag()
    {
        bool isMax = true;
        for (int i = 1; i <= itemBagMax; i++)
        {
            int itemNumber = UserData.GetItemNumber(i);
            isMax &= itemNumber != 0;
            // Icons are found as Item_ plus the number, so item 9 uses the sprite Item_9; an empty
            // slot gets no sprite.
            GO["ItemBag" + i].GetComponent<Image>().sprite = itemNumber == 0 ? null : iconAtlasSprite.GetSprite("Item_" + itemNumber);
            GO["ItemSelect" + i].SetActive(itemNumber != 0 && itemNumber == UserData.selectedItem);
        }
        UserData.SetFlag("ItemMax", isMax);
    }

    // アイテム枠タップ 選択中のアイテムならポップアップ表示
    private void OnClickItemBag(int itemBagNumber)
    {
        int itemNumber = UserData.GetItemNumber(itemBagNumber);
        // Tapping the selected item again opens its popup. Tapping any other slot selects it, and
        // tapping an empty slot sets the selection to 0.
        if (itemNumber != 0 && itemNumber == UserData.selectedItem)
        {
            OpenItemPopup(itemNumber);
            return;
        }
        UserData.selectedItem = itemNumber;
        DrawItemBag();
    }

    private void OpenItemPopup(int itemNumber)
    {
        popItemNumber = itemNumber;
        UserData.showPopup = true;
        OpenPopup("Popup_GetItem");
    }

    // ヒントボタン 見られない時は動画か動画なしのポップアップ
    private void OnClickHint()
    {
        // An earned hint opens directly. Otherwise the video offer appears only when the ad SDK
        // reports a rewarded video ready.
        if (UserData.GetFlag("IsHint"))
        {
            OpenPopup("Popup_Hint");
        }
        else if (IronSource.Agent.isRewardedVideoAvailable())
        {
            OpenPopup("Popup_ShowMovie");
        }
        else
        {
            OpenPopup("Popup_NoMovie");
        }
    }

    // プレハブからポップアップを生成してポップアップの親に紐づける
    private void OpenPopup(string popupName)
    {
        GameObject instance = Instantiate(Resources.Load("Prefabs/Popup/" + popupName)) as GameObject;
        // Passing false keeps the prefab's local position and scale instead of preserving its
        // world placement.
        instance.transform.SetParent(GO["Popup"].transform, false);
    }
}
