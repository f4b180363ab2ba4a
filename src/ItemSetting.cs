/*
 * Holds two fixed item catalogs keyed by item numbers 1 to 20, one Japanese and one overseas,
 * built once in the constructor, and hands out copies of single entries. GetItemData picks the
 * catalog by comparing Initializer.language with "Japanese" and copies each field of the matching
 * entry into a new ItemSettingBase, so callers can change the result without touching the catalog.
 * Both catalogs must keep the same keys, because a key present in only one makes the dictionary
 * indexer throw when the other is read. Items 14 and 15 are the only pair marked for synthesis;
 * each names the other as partner and 16 as the result.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// A MonoBehaviour whose data is filled in by its constructor; no Unity callback such as Awake or
/// Start is defined here.
/// </summary>
public class ItemSetting : MonoBehaviour
{
	/// <summary>
	/// Japanese catalog. GetItemData also reads both image names from it in the overseas branch, so
	/// an entry here is needed whatever the language.
	/// </summary>
	public Dictionary<int, ItemSettingBase> itemSetting;
	/// <summary>
	/// Overseas catalog with English item names. Its itemImage and itemGetImage values are never
	/// read by GetItemData, which takes image names from itemSetting in both branches.
	/// </summary>
	public Dictionary<int, ItemSettingBase> itemSetting_Overseas; //海外用データ

	/// <summary>
	/// Builds both catalogs with Dictionary.Add, which throws ArgumentException on a repeated key,
	/// so adding an item number twice stops construction. Each key equals the entry's itemNumber;
	/// keep them equal, because GetItemData copies itemNumber from the entry and not from the key.
	/// </summary>
	public ItemSetting ()
	{
		//Japan
		itemSetting = new Dictionary<int, ItemSettingBase>();

		// Plain items keep itemText and face empty, isSynthesis false and -1 in both synthesis
		// fields, the value used in every entry that has no partner.
		itemSetting.Add (1, new ItemSettingBase () {
			itemNumber = 1,
			itemName = "金のフレーム",
			itemText = string.Empty,
			itemImage = "Item_1",
			itemGetImage = "ItemGet_1",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		// Image names follow "Item_" and "ItemGet_" plus the item number, so item 2 uses "Item_2"
		// for itemImage and "ItemGet_2" for itemGetImage.
		itemSetting.Add (2, new ItemSettingBase () {
			itemNumber = 2,
			itemName = "結晶の欠片",
			itemText = string.Empty,
			itemImage = "Item_2",
			itemGetImage = "ItemGet_2",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (3, new ItemSettingBase () {
			itemNumber = 3,
			itemName = "取っ手",
			itemText = string.Empty,
			itemImage = "Item_3",
			itemGetImage = "ItemGet_3",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (4, new ItemSettingBase () {
			itemNumber = 4,
			itemName = "ツリーの飾り",
			itemText = string.Empty,
			itemImage = "Item_4",
			itemGetImage = "ItemGet_4",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (5, new ItemSettingBase () {
			itemNumber = 5,
			itemName = "手袋",
			itemText = string.Empty,
			itemImage = "Item_5",
			itemGetImage = "ItemGet_5",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (6, new ItemSettingBase () {
			itemNumber = 6,
			itemName = "水の入ったジョウロ",
			itemText = string.Empty,
			itemImage = "Item_6",
			itemGetImage = "ItemGet_6",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (7, new ItemSettingBase () {
			itemNumber = 7,
			itemName = "コルク",
			itemText = string.Empty,
			itemImage = "Item_7",
			itemGetImage = "ItemGet_7",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (8, new ItemSettingBase () {
			itemNumber = 8,
			itemName = "星型のガラス",
			itemText = string.Empty,
			itemImage = "Item_8",
			itemGetImage = "ItemGet_8",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (9, new ItemSettingBase () {
			itemNumber = 9,
			itemName = "ドライバー",
			itemText = string.Empty,
			itemImage = "Item_9",
			itemGetImage = "ItemGet_9",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (10, new ItemSettingBase () {
			itemNumber = 10,
			itemName = "木の板",
			itemText = string.Empty,
			itemImage = "Item_10",
			itemGetImage = "ItemGet_10",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (11, new ItemSettingBase () {
			itemNumber = 11,
			itemName = "カード",
			itemText = string.Empty,
			itemImage = "Item_11",
			itemGetImage = "ItemGet_11",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (12, new ItemSettingBase () {
			itemNumber = 12,
			itemName = "バーナー",
			itemText = string.Empty,
			itemImage = "Item_12",
			itemGetImage = "ItemGet_12",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (13, new ItemSettingBase () {
			itemNumber = 13,
			itemName = "パネル",
			itemText = string.Empty,
			itemImage = "Item_13",
			itemGetImage = "ItemGet_13",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		// Item 14 combines with item 15 (synthesisNumber) to give item 16 (completionNumber); item
		// 15 mirrors this, so either one used on the other leads to 16.
		itemSetting.Add (14, new ItemSettingBase () {
			itemNumber = 14,
			itemName = "馬の氷像",
			itemText = string.Empty,
			itemImage = "Item_14",
			itemGetImage = "ItemGet_14",
			face = string.Empty, 
			isSynthesis = true, 
			synthesisNumber = 15, 
			completionNumber = 16,
		});
		// Partner of item 14: synthesisNumber points back at 14 and completionNumber is again 16,
		// which keeps the pair symmetric; changing one side without the other breaks that
		// symmetry.
		itemSetting.Add (15, new ItemSettingBase () {
			itemNumber = 15,
			itemName = "つらら",
			itemText = string.Empty,
			itemImage = "Item_15",
			itemGetImage = "ItemGet_15",
			face = string.Empty, 
			isSynthesis = true, 
			synthesisNumber = 14, 
			completionNumber = 16,
		});
		// Item 16 is the synthesis result and is not itself combinable, so it carries the -1
		// defaults.
		itemSetting.Add (16, new ItemSettingBase () {
			itemNumber = 16,
			itemName = "一角獣の氷像",
			itemText = string.Empty,
			itemImage = "Item_16",
			itemGetImage = "ItemGet_16",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (17, new ItemSettingBase () {
			itemNumber = 17,
			itemName = "巻物",
			itemText = string.Empty,
			itemImage = "Item_17",
			itemGetImage = "ItemGet_17",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (18, new ItemSettingBase () {
			itemNumber = 18,
			itemName = "鉄の棒",
			itemText = string.Empty,
			itemImage = "Item_18",
			itemGetImage = "ItemGet_18",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (19, new ItemSettingBase () {
			itemNumber = 19,
			itemName = "金色の縄",
			itemText = string.Empty,
			itemImage = "Item_19",
			itemGetImage = "ItemGet_19",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting.Add (20, new ItemSettingBase () {
			itemNumber = 20,
			itemName = "ハートの水晶",
			itemText = string.Empty,
			itemImage = "Item_20",
			itemGetImage = "ItemGet_20",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});

		//海外用
		itemSetting_Overseas = new Dictionary<int, ItemSettingBase>();
		// Overseas entries repeat the Japanese ones field for field apart from the English
		// itemName; image names are the same for every item number.
		itemSetting_Overseas.Add (1, new ItemSettingBase () {
			itemNumber = 1,
			itemName = "Gold Frame",
			itemText = string.Empty,
			itemImage = "Item_1",
			itemGetImage = "ItemGet_1",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (2, new ItemSettingBase () {
			itemNumber = 2,
			itemName = "Crystal Shard",
			itemText = string.Empty,
			itemImage = "Item_2",
			itemGetImage = "ItemGet_2",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (3, new ItemSettingBase () {
			itemNumber = 3,
			itemName = "Handle",
			itemText = string.Empty,
			itemImage = "Item_3",
			itemGetImage = "ItemGet_3",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (4, new ItemSettingBase () {
			itemNumber = 4,
			itemName = "Tree Ornament",
			itemText = string.Empty,
			itemImage = "Item_4",
			itemGetImage = "ItemGet_4",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (5, new ItemSettingBase () {
			itemNumber = 5,
			itemName = "Gloves",
			itemText = string.Empty,
			itemImage = "Item_5",
			itemGetImage = "ItemGet_5",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (6, new ItemSettingBase () {
			itemNumber = 6,
			itemName = "Watering Can with Water",
			itemText = string.Empty,
			itemImage = "Item_6",
			itemGetImage = "ItemGet_6",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (7, new ItemSettingBase () {
			itemNumber = 7,
			itemName = "Cork",
			itemText = string.Empty,
			itemImage = "Item_7",
			itemGetImage = "ItemGet_7",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (8, new ItemSettingBase () {
			itemNumber = 8,
			itemName = "Star-shaped Glass",
			itemText = string.Empty,
			itemImage = "Item_8",
			itemGetImage = "ItemGet_8",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (9, new ItemSettingBase () {
			itemNumber = 9,
			itemName = "Screwdriver",
			itemText = string.Empty,
			itemImage = "Item_9",
			itemGetImage = "ItemGet_9",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (10, new ItemSettingBase () {
			itemNumber = 10,
			itemName = "Wooden Board",
			itemText = string.Empty,
			itemImage = "Item_10",
			itemGetImage = "ItemGet_10",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (11, new ItemSettingBase () {
			itemNumber = 11,
			itemName = "Card",
			itemText = string.Empty,
			itemImage = "Item_11",
			itemGetImage = "ItemGet_11",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (12, new ItemSettingBase () {
			itemNumber = 12,
			itemName = "Burner",
			itemText = string.Empty,
			itemImage = "Item_12",
			itemGetImage = "ItemGet_12",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (13, new ItemSettingBase () {
			itemNumber = 13,
			itemName = "Panel",
			itemText = string.Empty,
			itemImage = "Item_13",
			itemGetImage = "ItemGet_13",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		// Synthesis data here matches the Japanese table. GetItemData reads isSynthesis,
		// synthesisNumber and completionNumber from this table when the language is not Japanese,
		// so both copies must change together.
		itemSetting_Overseas.Add (14, new ItemSettingBase () {
			itemNumber = 14,
			itemName = "Ice Horse Statue",
			itemText = string.Empty,
			itemImage = "Item_14",
			itemGetImage = "ItemGet_14",
			face = string.Empty, 
			isSynthesis = true, 
			synthesisNumber = 15, 
			completionNumber = 16,
		});
		itemSetting_Overseas.Add (15, new ItemSettingBase () {
			itemNumber = 15,
			itemName = "Icicle",
			itemText = string.Empty,
			itemImage = "Item_15",
			itemGetImage = "ItemGet_15",
			face = string.Empty, 
			isSynthesis = true, 
			synthesisNumber = 14, 
			completionNumber = 16,
		});
		itemSetting_Overseas.Add (16, new ItemSettingBase () {
			itemNumber = 16,
			itemName = "Ice Unicorn Statue",
			itemText = string.Empty,
			itemImage = "Item_16",
			itemGetImage = "ItemGet_16",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (17, new ItemSettingBase () {
			itemNumber = 17,
			itemName = "Scroll",
			itemText = string.Empty,
			itemImage = "Item_17",
			itemGetImage = "ItemGet_17",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (18, new ItemSettingBase () {
			itemNumber = 18,
			itemName = "Iron Rod",
			itemText = string.Empty,
			itemImage = "Item_18",
			itemGetImage = "ItemGet_18",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		itemSetting_Overseas.Add (19, new ItemSettingBase () {
			itemNumber = 19,
			itemName = "Golden Rope",
			itemText = string.Empty,
			itemImage = "Item_19",
			itemGetImage = "ItemGet_19",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
		// Item 20 is the highest key in both tables; any itemID outside 1 to 20 makes GetItemData
		// throw KeyNotFoundException.
		itemSetting_Overseas.Add (20, new ItemSettingBase () {
			itemNumber = 20,
			itemName = "Heart Crystal",
			itemText = string.Empty,
			itemImage = "Item_20",
			itemGetImage = "ItemGet_20",
			face = string.Empty, 
			isSynthesis = false, 
			synthesisNumber = -1, 
			completionNumber = -1,
		});
	}

	/// <summary>
	/// Returns a new ItemSettingBase filled from the catalog for the current language. Example:
	/// with any language other than "Japanese" and itemID 14 it returns itemName "Ice Horse
	/// Statue", itemImage "Item_14", isSynthesis true, synthesisNumber 15 and completionNumber 16;
	/// with "Japanese" and itemID 15 it returns "つらら" with synthesisNumber 14 and completionNumber
	/// 16.
	/// </summary>
	public ItemSettingBase GetItemData(int itemID)
	{
		// A fresh object for each call, so two calls never share an instance and edits to the
		// result stay out of the catalog.
		ItemSettingBase component = new ItemSettingBase ();

		// Exact, case-sensitive string comparison: "japanese" or a null language falls through to
		// the overseas branch.
		if (Initializer.language == "Japanese") 
		{
			// Field-by-field copy; a field added to ItemSettingBase needs a line in both branches,
			// or it keeps its default value in the returned object.
			component.itemNumber = itemSetting [itemID].itemNumber;
			component.itemName = itemSetting [itemID].itemName;
			component.itemText = itemSetting [itemID].itemText;
			component.itemImage = itemSetting [itemID].itemImage;
			component.itemGetImage = itemSetting [itemID].itemGetImage;
			component.face = itemSetting [itemID].face;
			component.isSynthesis = itemSetting [itemID].isSynthesis;
			component.synthesisNumber = itemSetting [itemID].synthesisNumber;
			component.completionNumber = itemSetting [itemID].completionNumber;
		} 
		else 
		{
			// Number, name, text, face and synthesis data come from the overseas table.
			component.itemNumber = itemSetting_Overseas [itemID].itemNumber;
			component.itemName = itemSetting_Overseas [itemID].itemName;
			component.itemText = itemSetting_Overseas [itemID].itemText;
			// Both image names are read from itemSetting here, so the Japanese entry for itemID
			// must exist even in overseas mode; the values are identical in both tables.
			component.itemImage = itemSetting [itemID].itemImage;
			component.itemGetImage = itemSetting [itemID].itemGetImage;
			component.face = itemSetting_Overseas [itemID].face;
			component.isSynthesis = itemSetting_Overseas [itemID].isSynthesis;
			component.synthesisNumber = itemSetting_Overseas [itemID].synthesisNumber;
			component.completionNumber = itemSetting_Overseas [itemID].completionNumber;
		}
		return component;
	}
}

/// <summary>
/// Data for one item. Partner and completed items are linked only by number, not by reference, so
/// resolving them takes another lookup by that number.
/// </summary>
public class ItemSettingBase
{
	/*
	 * ItemName : アイテム名
	 * itemText : 説明文
	 * itemImage : 画像名（部屋内の画像）
	 * itemGetImage : 画像名（アイテム取得欄などの画像）
	 * face : アイコン画像名
	 * isSynthesis : 合成ができるかどうか
	 * ２つ合成して一つになるパターン或いは、それぞれが完成体になっている物をねらう
	 * 例：一角獣の氷像　、　つらら　　⇒　どっちを使っても完成品の一角獣が手に入る。
	 * synthesisNumber : 合成する場合の対象アイテムのアイテムナンバー
	 * completionNumber : 合成した場合の完成アイテムのナンバー
	 */
	public int itemNumber;
	public string itemName;
	public string itemText;
	public string itemImage;
	public string itemGetImage;
	public string face;
	/// <summary>
	/// When true, synthesisNumber and completionNumber hold item keys that exist in the catalogs;
	/// when false, both are -1 in every entry.
	/// </summary>
	public bool isSynthesis;
	public int synthesisNumber;
	public int completionNumber;

	/// <summary>
	/// Empty; values arrive through the object initializers in ItemSetting or through the field
	/// copy in GetItemData.
	/// </summary>
	public ItemSettingBase ()
	{

	}
}
