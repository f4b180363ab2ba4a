/*
 * Holds two fixed tables of tap messages keyed by string ID, one Japanese and one overseas, built
 * once in the constructor. GetTapTextData picks the table by comparing Initializer.language with
 * "Japanese", copies the entry's fields into a new TapTextSettingBase and stamps it with the
 * requested ID. Both tables hold the same 48 keys in the same order, and a key missing from the
 * active table throws. Each entry pairs a message with a room number and an se string; iconImage
 * is empty and continuation is false in every entry.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// As in ItemSetting, the data is set up in a constructor rather than in a Unity callback.
/// </summary>
public class TapTextSetting : MonoBehaviour
{
	/// <summary>
	/// Japanese messages by ID. Keys use the default string comparer, which is ordinal and
	/// case-sensitive, so "questclear" does not find "QuestClear".
	/// </summary>
	public Dictionary<string, TapTextSettingBase> tapTextSetting;
	/// <summary>
	/// English messages under the same IDs; GetTapTextData reads every field from this table when
	/// the language is not Japanese.
	/// </summary>
	public Dictionary<string, TapTextSettingBase> tapTextSetting_Overseas; //海外用データ

	/// <summary>
	/// Adds each entry with Dictionary.Add, so a repeated ID throws ArgumentException and aborts
	/// construction. A new message needs an entry in both tables, or lookups for it fail in one
	/// language.
	/// </summary>
	public TapTextSetting ()
	{
		//Japan
		tapTextSetting = new Dictionary<string, TapTextSettingBase>();

		// Room 0 holds the two answer-check messages; every other entry uses a room from 1 to 8.
		tapTextSetting.Add ("QuestClear", new TapTextSettingBase () {roomNumber = 0, text = "正解にゃ", iconImage = string.Empty, se = "answer", continuation = false,});
		// QuestFailure uses se "hazure" and QuestClear "answer", so the two outcomes differ in se
		// as well as in text.
		tapTextSetting.Add ("QuestFailure", new TapTextSettingBase () {roomNumber = 0, text = "ハズレにゃ", iconImage = string.Empty, se = "hazure", continuation = false,});

		// se is string.Empty, not null, for messages that have no se value.
		tapTextSetting.Add ("OnClickDoorText", new TapTextSettingBase () {roomNumber = 1, text = "外の雪がじゃまをして開かない", iconImage = string.Empty, se = string.Empty, continuation = false,});
		// Item pickups use se "item_get"; a few messages, such as GetItemRope, SynthesisUnicorn,
		// PutThreeItem and GetItemHeart, use "special" instead.
		tapTextSetting.Add ("GetItemPiece", new TapTextSettingBase () {roomNumber = 1, text = "結晶の欠片が取れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		// Same text as UseItemGlove_DoorBefore in room 5 but under a separate key, so either can
		// be edited without affecting the other.
		tapTextSetting.Add ("UseItemGloveBefore", new TapTextSettingBase () {roomNumber = 1, text = "冷たくて、さわれない", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("NonSelectedDriver", new TapTextSettingBase () {roomNumber = 1, text = "水晶のようだ", iconImage = string.Empty, se = string.Empty, continuation = false,});

		tapTextSetting.Add ("GetItemHandle", new TapTextSettingBase () {roomNumber = 2, text = "取っ手を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("GetItemOrnament", new TapTextSettingBase () {roomNumber = 2, text = "ツリーの飾りを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("GetItemPanel", new TapTextSettingBase () {roomNumber = 2, text = "パネルを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});

		tapTextSetting.Add ("GetItemFrame", new TapTextSettingBase () {roomNumber = 3, text = "金のフレームを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("GetItemCork", new TapTextSettingBase () {roomNumber = 3, text = "コルクを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("OnClickHandle", new TapTextSettingBase () {roomNumber = 3, text = "鏡が輝き始めた", iconImage = string.Empty, se = "flash", continuation = false,});

		tapTextSetting.Add ("GetItemGlove", new TapTextSettingBase () {roomNumber = 4, text = "手袋を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("ChangeCard", new TapTextSettingBase () {roomNumber = 4, text = "トランプが！", iconImage = string.Empty, se = "flash", continuation = false,});
		tapTextSetting.Add ("GetItemCard", new TapTextSettingBase () {roomNumber = 4, text = "カードを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("UseItemJogBefore", new TapTextSettingBase () {roomNumber = 4, text = "手が届かない", iconImage = string.Empty, se = string.Empty, continuation = false,});
		// UseItemCorkBeforeUseJog and UseItemJog2nd both use se "sink" but are separate entries
		// with different text.
		tapTextSetting.Add ("UseItemCorkBeforeUseJog", new TapTextSettingBase () {roomNumber = 4, text = "水がこぼれてしまった", iconImage = string.Empty, se = "sink", continuation = false,});
		tapTextSetting.Add ("UseItemJog2nd", new TapTextSettingBase () {roomNumber = 4, text = "穴をふさがないと水がこぼれてしまう", iconImage = string.Empty, se = "sink", continuation = false,});
		tapTextSetting.Add ("GetItemStar", new TapTextSettingBase () {roomNumber = 4, text = "星型のガラスを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});

		tapTextSetting.Add ("UseItemGlove_DoorBefore", new TapTextSettingBase () {roomNumber = 5, text = "冷たくて、さわれない", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("GetItemJug", new TapTextSettingBase () {roomNumber = 5, text = "水の入ったジョウロを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("UseItemStar", new TapTextSettingBase () {roomNumber = 5, text = "はしごが！", iconImage = string.Empty, se = "jail", continuation = false,});
		tapTextSetting.Add ("UseItemPanelBefore", new TapTextSettingBase () {roomNumber = 5, text = "何かが飛び出ている", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("UseItemPanel", new TapTextSettingBase () {roomNumber = 5, text = "ぴったりはまった！", iconImage = string.Empty, se = "mono_in", continuation = false,});
		tapTextSetting.Add ("GetItemRope", new TapTextSettingBase () {roomNumber = 5, text = "金色の縄をてにいれた！", iconImage = string.Empty, se = "special", continuation = false,});
		tapTextSetting.Add ("LadderDownBefore", new TapTextSettingBase () {roomNumber = 5, text = "手が届かない", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("GetItemDriver", new TapTextSettingBase () {roomNumber = 5, text = "ドライバーを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});

		tapTextSetting.Add ("GetItemWrench", new TapTextSettingBase () {roomNumber = 6, text = "木の板を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("UseItemCardBefore", new TapTextSettingBase () {roomNumber = 6, text = "鍵がかかっているのか？開かない", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("GetItemBurner", new TapTextSettingBase () {roomNumber = 6, text = "バーナーを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("OnClickIceCube", new TapTextSettingBase () {roomNumber = 6, text = "動かせそうにない", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("UseBurnerIceCube", new TapTextSettingBase () {roomNumber = 6, text = "全く溶けそうにない", iconImage = string.Empty, se = string.Empty, continuation = false,});

		tapTextSetting.Add ("OnClickSnowCrystalBefore", new TapTextSettingBase () {roomNumber = 7, text = "鍵がかかっているのか？開かない", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("UseItemBurnerBefore", new TapTextSettingBase () {roomNumber = 7, text = "カチコチだ！", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("GetItemUnicorn", new TapTextSettingBase () {roomNumber = 7, text = "馬の氷像を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("GetItemIcicle", new TapTextSettingBase () {roomNumber = 7, text = "つららを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("SynthesisUnicorn", new TapTextSettingBase () {roomNumber = 7, text = "一角獣の氷像をてにいれた！", iconImage = string.Empty, se = "special", continuation = false,});
		tapTextSetting.Add ("GetItemScroll", new TapTextSettingBase () {roomNumber = 8, text = "巻物をもらった", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("GetItemKey", new TapTextSettingBase () {roomNumber = 8, text = "鉄の棒を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting.Add ("OnClickPutBefore", new TapTextSettingBase () {roomNumber = 8, text = "何かを置くのだろうか？", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("SynthesisUnicornBefore", new TapTextSettingBase () {roomNumber = 8, text = "何かが足りないようだ", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("PutThreeItem", new TapTextSettingBase () {roomNumber = 8, text = "まわりが光につつまれた・・・", iconImage = string.Empty, se = "special", continuation = false,});
		tapTextSetting.Add ("GetItemHeart", new TapTextSettingBase () {roomNumber = 8, text = "ハートの水晶を手に入れた！", iconImage = string.Empty, se = "special", continuation = false,});

		// Cat messages carry the room in their key suffix, and it matches roomNumber:
		// OnClickWhiteCatR6 and OnClickWhiteCatR6After both have roomNumber 6, OnClickWhiteCatR8
		// has 8.
		tapTextSetting.Add ("OnClickWhiteCatR1", new TapTextSettingBase () {roomNumber = 1, text = "何とかなるにゃー", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("OnClickWhiteCatR4", new TapTextSettingBase () {roomNumber = 4, text = "さ、寒いにゃ～", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("OnClickWhiteCatR6", new TapTextSettingBase () {roomNumber = 6, text = "あんな大きな氷にゃんて、どかせないにゃ～", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("OnClickWhiteCatR6After", new TapTextSettingBase () {roomNumber = 6, text = "たすかったにゃ～", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting.Add ("OnClickWhiteCatR8", new TapTextSettingBase () {roomNumber = 8, text = "ど、どうすればいいにゃ・・・", iconImage = string.Empty, se = string.Empty, continuation = false,});

		//海外用
		tapTextSetting_Overseas = new Dictionary<string, TapTextSettingBase>();

		// Each overseas entry keeps the Japanese roomNumber, se, iconImage and continuation for
		// the same key; only text is translated.
		tapTextSetting_Overseas.Add ("QuestClear", new TapTextSettingBase () {roomNumber = 0, text = "Correct!", iconImage = string.Empty, se = "answer", continuation = false,});
		tapTextSetting_Overseas.Add ("QuestFailure", new TapTextSettingBase () {roomNumber = 0, text = "Miss!!", iconImage = string.Empty, se = "hazure", continuation = false,});

		tapTextSetting_Overseas.Add ("OnClickDoorText", new TapTextSettingBase () {roomNumber = 1, text = "The snow outside is in the way. It won't open", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemPiece", new TapTextSettingBase () {roomNumber = 1, text = "Got the crystal shard", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("UseItemGloveBefore", new TapTextSettingBase () {roomNumber = 1, text = "Too cold to touch", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("NonSelectedDriver", new TapTextSettingBase () {roomNumber = 1, text = "It looks like crystal", iconImage = string.Empty, se = string.Empty, continuation = false,});

		tapTextSetting_Overseas.Add ("GetItemHandle", new TapTextSettingBase () {roomNumber = 2, text = "Got the handle", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemOrnament", new TapTextSettingBase () {roomNumber = 2, text = "Got the tree ornament", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemPanel", new TapTextSettingBase () {roomNumber = 2, text = "Got the panel", iconImage = string.Empty, se = "item_get", continuation = false,});

		tapTextSetting_Overseas.Add ("GetItemFrame", new TapTextSettingBase () {roomNumber = 3, text = "Got the gold frame", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemCork", new TapTextSettingBase () {roomNumber = 3, text = "Got the cork", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("OnClickHandle", new TapTextSettingBase () {roomNumber = 3, text = "The mirror began to shine", iconImage = string.Empty, se = "flash", continuation = false,});

		tapTextSetting_Overseas.Add ("GetItemGlove", new TapTextSettingBase () {roomNumber = 4, text = "Got the gloves", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("ChangeCard", new TapTextSettingBase () {roomNumber = 4, text = "The playing card!", iconImage = string.Empty, se = "flash", continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemCard", new TapTextSettingBase () {roomNumber = 4, text = "Got the card", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("UseItemJogBefore", new TapTextSettingBase () {roomNumber = 4, text = "I can't reach it", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("UseItemCorkBeforeUseJog", new TapTextSettingBase () {roomNumber = 4, text = "The water spilled out", iconImage = string.Empty, se = "sink", continuation = false,});
		tapTextSetting_Overseas.Add ("UseItemJog2nd", new TapTextSettingBase () {roomNumber = 4, text = "The water will spill out unless the hole is plugged", iconImage = string.Empty, se = "sink", continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemStar", new TapTextSettingBase () {roomNumber = 4, text = "Got the star-shaped glass", iconImage = string.Empty, se = "item_get", continuation = false,});

		tapTextSetting_Overseas.Add ("UseItemGlove_DoorBefore", new TapTextSettingBase () {roomNumber = 5, text = "Too cold to touch", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemJug", new TapTextSettingBase () {roomNumber = 5, text = "Got the watering can with water", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("UseItemStar", new TapTextSettingBase () {roomNumber = 5, text = "The ladder!", iconImage = string.Empty, se = "jail", continuation = false,});
		tapTextSetting_Overseas.Add ("UseItemPanelBefore", new TapTextSettingBase () {roomNumber = 5, text = "Something is sticking out", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("UseItemPanel", new TapTextSettingBase () {roomNumber = 5, text = "It fits perfectly!", iconImage = string.Empty, se = "mono_in", continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemRope", new TapTextSettingBase () {roomNumber = 5, text = "Got the golden rope!", iconImage = string.Empty, se = "special", continuation = false,});
		tapTextSetting_Overseas.Add ("LadderDownBefore", new TapTextSettingBase () {roomNumber = 5, text = "I can't reach it", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemDriver", new TapTextSettingBase () {roomNumber = 5, text = "Got the screwdriver", iconImage = string.Empty, se = "item_get", continuation = false,});

		tapTextSetting_Overseas.Add ("GetItemWrench", new TapTextSettingBase () {roomNumber = 6, text = "Got the wooden board", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("UseItemCardBefore", new TapTextSettingBase () {roomNumber = 6, text = "Is it locked? It won't open", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemBurner", new TapTextSettingBase () {roomNumber = 6, text = "Got the burner", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("OnClickIceCube", new TapTextSettingBase () {roomNumber = 6, text = "It doesn't look like it will move", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("UseBurnerIceCube", new TapTextSettingBase () {roomNumber = 6, text = "It won't melt at all", iconImage = string.Empty, se = string.Empty, continuation = false,});

		tapTextSetting_Overseas.Add ("OnClickSnowCrystalBefore", new TapTextSettingBase () {roomNumber = 7, text = "Is it locked? It won't open", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("UseItemBurnerBefore", new TapTextSettingBase () {roomNumber = 7, text = "It's frozen solid!", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemUnicorn", new TapTextSettingBase () {roomNumber = 7, text = "Got the ice horse statue", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemIcicle", new TapTextSettingBase () {roomNumber = 7, text = "Got the icicle", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("SynthesisUnicorn", new TapTextSettingBase () {roomNumber = 7, text = "Got the ice unicorn statue!", iconImage = string.Empty, se = "special", continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemScroll", new TapTextSettingBase () {roomNumber = 8, text = "Received the scroll", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemKey", new TapTextSettingBase () {roomNumber = 8, text = "Got the iron rod", iconImage = string.Empty, se = "item_get", continuation = false,});
		tapTextSetting_Overseas.Add ("OnClickPutBefore", new TapTextSettingBase () {roomNumber = 8, text = "Is something meant to be placed here?", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("SynthesisUnicornBefore", new TapTextSettingBase () {roomNumber = 8, text = "Something seems to be missing", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("PutThreeItem", new TapTextSettingBase () {roomNumber = 8, text = "Everything was wrapped in light...", iconImage = string.Empty, se = "special", continuation = false,});
		tapTextSetting_Overseas.Add ("GetItemHeart", new TapTextSettingBase () {roomNumber = 8, text = "Got the heart crystal!", iconImage = string.Empty, se = "special", continuation = false,});

		// English counterparts of the cat messages, with the same keys and rooms as the Japanese
		// ones.
		tapTextSetting_Overseas.Add ("OnClickWhiteCatR1", new TapTextSettingBase () {roomNumber = 1, text = "We'll manage somehow, meow", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("OnClickWhiteCatR4", new TapTextSettingBase () {roomNumber = 4, text = "I-It's cold, meow~", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("OnClickWhiteCatR6", new TapTextSettingBase () {roomNumber = 6, text = "No way we can move ice that big, meow~", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("OnClickWhiteCatR6After", new TapTextSettingBase () {roomNumber = 6, text = "Saved, meow~", iconImage = string.Empty, se = string.Empty, continuation = false,});
		tapTextSetting_Overseas.Add ("OnClickWhiteCatR8", new TapTextSettingBase () {roomNumber = 8, text = "Wh-what do we do, meow...", iconImage = string.Empty, se = string.Empty, continuation = false,});

	}

	/// <summary>
	/// Returns a new TapTextSettingBase for textID in the current language. Example:
	/// GetTapTextData("QuestClear") with a non-Japanese language gives id "QuestClear", roomNumber
	/// 0, text "Correct!" and se "answer". A null textID makes the dictionary indexer throw
	/// ArgumentNullException; an unknown one throws KeyNotFoundException.
	/// </summary>
	public TapTextSettingBase GetTapTextData(string textID)
	{
		// A fresh copy for each call; edits to it never reach the tables.
		TapTextSettingBase component = new TapTextSettingBase ();

		// id is set only here; table entries leave it null, so the ID travels with the message
		// only in the returned copy.
		component.id = textID;

		// Only the exact string "Japanese" selects the Japanese table; null or any other value
		// selects the overseas one.
		if (Initializer.language == "Japanese") 
		{
			// Copies each field separately; a new field on TapTextSettingBase needs a line in both
			// branches, or it keeps its default value.
			component.roomNumber = tapTextSetting [textID].roomNumber;
			component.text = tapTextSetting [textID].text;
			component.iconImage = tapTextSetting [textID].iconImage;
			component.se = tapTextSetting [textID].se;
			component.continuation = tapTextSetting [textID].continuation;
		} 
		else 
		{
			// All five fields come from the overseas table, so an ID must exist there whenever the
			// language is not Japanese.
			component.roomNumber = tapTextSetting_Overseas [textID].roomNumber;
			component.text = tapTextSetting_Overseas [textID].text;
			component.iconImage = tapTextSetting_Overseas [textID].iconImage;
			component.se = tapTextSetting_Overseas [textID].se;
			component.continuation = tapTextSetting_Overseas [textID].continuation;
		}

		return component;
	}

}

/// <summary>
/// Data for one message, used both as a table entry and as the copy that GetTapTextData returns.
/// </summary>
public class TapTextSettingBase
{
	/// <summary>
	/// Lookup key copied back by GetTapTextData; null in the table entries.
	/// </summary>
	public string id;
	/// <summary>
	/// 0 for the answer-check messages, otherwise 1 to 8.
	/// </summary>
	public int roomNumber;
	/// <summary>
	/// Message text; never empty in either table.
	/// </summary>
	public string text;
	/// <summary>
	/// Empty in every entry of both tables.
	/// </summary>
	public string iconImage;
	/// <summary>
	/// string.Empty when the entry has no se value.
	/// </summary>
	public string se;
	/// <summary>
	/// False in every entry of both tables.
	/// </summary>
	public bool continuation;

	/// <summary>
	/// Empty; all values come from object initializers or from the copy made in GetTapTextData.
	/// </summary>
	public TapTextSettingBase ()
	{

	}

}
