/*
 * Static wrapper over PlayerPrefs. Flags are stored as the ints 1 or 0 through GetBool and
 * SetBool. Items, the play count and puzzle counters are stored under keys built by appending a
 * number to a fixed prefix. The static fields at the top hold in-memory session state and are not
 * written to PlayerPrefs.
 */
using UnityEngine;

public class UserData : MonoBehaviour {
    public static int nowRoomNumber = 0;
    public static int selectedItem;
    public static bool isDetail;
    public static bool isDetail2;
    public static bool showPopup;
    public static bool isAnimation;

    // --------- 基本 ---------
        // フラグを取得
        public static bool GetFlag(string progress) {
            // A flag that was never set reads as false.
            return GetBool("" + progress, false);
        }

        // フラグを保存
        public static void SetFlag(string progress, bool flag = true) {
            SetBool("" + progress, flag);
        }

        // 数値を取得
        public static int GetInt(string name) {
            // A missing key reads as 0, the PlayerPrefs.GetInt default.
            return PlayerPrefs.GetInt(name);
        }

        // 数値を保存
        public static void SetInt(string name, int number) {
            PlayerPrefs.SetInt(name, number);
        }

    // アイテムバッグ番号でアイテム番号を取得、保存
        // アイテム取得
        public static int GetItemNumber(int itemBagNumber) {
            // The key is "Item" plus the bag number, so bag 3 uses "Item3". A slot that was never
            // saved reads 0.
            return PlayerPrefs.GetInt("Item" + itemBagNumber);
        }

        // アイテム保存
        public static void SetItemNumber(int itemBagNumber, int itemNumber) {
            PlayerPrefs.SetInt("Item" + itemBagNumber, itemNumber);
        }

    // プレイ回数
        // 回数取得
        public static int GetPlayCount() {
            return PlayerPrefs.GetInt("PlayCount");
        }

        // 回数保存
        public static void SetPlayCount() {
            // Read, add one, write back; the first call on fresh data stores 1.
            int saveCount = GetPlayCount() + 1;
            PlayerPrefs.SetInt("PlayCount", saveCount);
        }

    // ------------------------

    // レビューポップアップを非表示にする
    public static bool IsGetNoReviewPopup() {
        return GetBool("GetNoReviewPopup", false);
    }

    public static void SetGetNoReviewPopup(bool flag = true) {
        SetBool("GetNoReviewPopup", flag);
    }

    // 台座問題
        // フラグを取得
        public static bool GetStandQuestAnswer(int number) {
            // The key is the prefix plus the number, so number 2 uses "StandQuestAnswer2".
            return GetBool("StandQuestAnswer" + number, false);
        }

        // フラグを保存
        public static void SetStandQuestAnswer(int number, bool flag) {
            SetBool("StandQuestAnswer" + number, flag);
        }

    // 扉の押した回数
        // 回数取得
        public static int GetDoorQuestAnswer(int number) {
            // Stored under "DoorQuestNumber" plus the number; existing saves load only while this
            // prefix stays the same.
            return PlayerPrefs.GetInt("DoorQuestNumber" + number);
        }
        // 回数保存
        public static void SetDoorQuestAnswer(int number, int count) {
            PlayerPrefs.SetInt("DoorQuestNumber" + number, count);
        }

    // 本棚の押した回数
        // 回数取得
        public static int GetShelfQuestAnswer(int number) {
            // Stored under "ShelfQuestNumber" plus the number, and reads 0 until first saved.
            return PlayerPrefs.GetInt("ShelfQuestNumber" + number);
        }
        // 回数保存
        public static void SetShelfQuestAnswer(int number, int count) {
            PlayerPrefs.SetInt("ShelfQuestNumber" + number, count);
        }

    // -------------

    // bool値の取得、保存
    private static bool GetBool(string key, bool defalutValue){
        // The default is mapped to 1 or 0, so a missing key returns defalutValue.
        int intValue = PlayerPrefs.GetInt(key, (defalutValue? 1 : 0));
        // Only 1 counts as true; any other stored int, such as 2, reads as false.
        return (intValue == 1);
    }

    private static void SetBool(string key, bool value){
        PlayerPrefs.SetInt(key, (value? 1 : 0));
    }

}
