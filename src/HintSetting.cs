/*
 * Holds two fixed tables of 17 puzzle hints, one Japanese and one English, keyed 1 to 17 and built
 * once by the static constructor. Each lookup picks its table by comparing Initializer.language
 * with "Japanese", so that field must be set before any hint is read. GetHintData returns a copy
 * of one hint, and GetHintDataList returns one page of up to seven hints keyed by hint number.
 * GetMaxPage gives how many such pages exist. Paging assumes the keys run from 1 without gaps.
 */
using System.Collections.Generic;
using UnityEngine;

public class HintSetting : MonoBehaviour {
    /// <summary>
    /// Japanese table. It is static, so every HintSetting component shares it, and it is filled
    /// before the class is first used.
    /// </summary>
    private static Dictionary<int, HintSettingBase> hintSetting;
    /// <summary>
    /// English table, used for every other system language. It must keep the same keys as
    /// hintSetting, because the page count is taken from one table while entries may be read from
    /// either.
    /// </summary>
    private static Dictionary<int, HintSettingBase> hintSetting_Overseas;

    /// <summary>
    /// A static constructor runs once, before the class is first accessed, so both tables exist by
    /// the time any method runs. A new hint must go into both tables under the next free number.
    /// </summary>
    static HintSetting() {
        // ヒント説明用データ
        Dictionary<int, HintSettingBase> hs = new Dictionary<int, HintSettingBase>();
        // Keys must run 1, 2, 3 and so on without gaps, because GetHintDataList indexes every
        // number up to Count and a missing one throws KeyNotFoundException. Dictionary.Add also
        // throws on a repeated key.
        hs.Add(1, new HintSettingBase(){
            hintTitle = "ネコ像の土台の謎を解くまで",
            hintDetail = "ネコ像の土台に窪みが1つあります。ここに何かをはめましょう。まずは大きな扉の部屋を調べましょう",
            hintMoreDetail = "扉の右側にある結晶マークの赤いボタンを押すと、六角形の溝ができます。雪だるまから手に入れた金のフレームを使うと結晶の欠片が手に入ります"
        });
        // The line breaks inside the text put the 4 by 4 answer grid below the sentence, one row
        // per line.
        hs.Add(2, new HintSettingBase(){
            hintTitle = "ネコ像の土台の謎",
            hintDetail = "16個の四角が並んだパネルがあります。どこかで似たような形の物を見ませんでしたか？",
            hintMoreDetail = "3体の雪だるまの体の模様が答えです。答えは下記です。■部分だけを押します\n\n■ □ ■ □\n□ ■ □ ■\n□ □ ■ ■\n■ □ ■ □"
        });
        hs.Add(3, new HintSettingBase(){
            hintTitle = "鏡の土台の丸いくぼみ",
            hintDetail = "ここには2つのアイテムを使います",
            hintMoreDetail = "ツリーの天辺にある「飾り」を最初に使い、ネコ像の謎を解いて手に入れた「取っ手」を次に使います"
        });
        hs.Add(4, new HintSettingBase(){
            hintTitle = "開けれない壁の扉",
            hintDetail = "冷たくて開けれないという事は、手に何かをつければ大丈夫です",
            hintMoreDetail = "3段の棚に手の置物があります。これをタップすると「手袋」が手に入ります"
        });
        hs.Add(5, new HintSettingBase(){
            hintTitle = "ツボの中のアイテムの取り方",
            hintDetail = "手が届かないので、何かを入れて浮かせてとりましょう",
            hintMoreDetail = "ツボには穴が開いているので、雪だるまの頭にある「コルク」で穴をふさぎましょう。その後にジョウロを使います"
        });
        hs.Add(6, new HintSettingBase(){
            hintTitle = "扉の中の4マスパネルの謎",
            hintDetail = "背景がななめに2分割されています。この謎を解くには2か所の暗号を使います",
            hintMoreDetail = "最初の扉の部屋にある、カーペットの右上を「手袋」を使ってめくります。ネコ像の部屋にある、壁紙の左下をめくります。数字を重ねると「5839」これが答えです"
        });
        hs.Add(7, new HintSettingBase(){
            hintTitle = "ドライバーの取り方と使う場所",
            hintDetail = "扉の中の4マスパネルの謎を解き、星のくぼみに「星型のガラス」を使うと天井から階段がのびます。高い場所も手が届くようになりました",
            hintMoreDetail = "高い位置にあるプランターにドライバーがあります。最初の大きな扉の左側にあるタペストリーをめくりましょう"
        });
        hs.Add(8, new HintSettingBase(){
            hintTitle = "水晶の謎",
            hintDetail = "タペストリー裏の水晶をこわすには「ドライバー」を使いましょう。謎のヒントはどこかの本に書いてあります",
            hintMoreDetail = "「赤」と「青」の水晶だけ全部こわしましょう。"
        });
        hs.Add(9, new HintSettingBase(){
            hintTitle = "棚のボルトの外し方",
            hintDetail = "ツボがある部屋の棚に六角形のボルトで止まった板があります。動かない大きな氷がある部屋に、これを外すアイテムがあります",
            hintMoreDetail = "水槽の左側を見るとレンチがついた「木の板」があります"
        });
        hs.Add(10, new HintSettingBase(){
            hintTitle = "棚の4色板の謎",
            hintDetail = "板の形と並びに注目しましょう",
            hintMoreDetail = "ツボの上にある絵画の枠の色にそろいます。「左上：青」「左下：黄色」「右上：緑」「右下：ピンク」が答えです。"
        });
        hs.Add(11, new HintSettingBase(){
            hintTitle = "水槽下の棚扉",
            hintDetail = "カードキーのようなものがあれば扉が開きそうです",
            hintMoreDetail = "4色板の謎を解いた時、トランプが変化して「カード」になります。これを使いましょう"
        });
        hs.Add(12, new HintSettingBase(){
            hintTitle = "凍り付いたネコ",
            hintDetail = "凍っているので、温めてあげましょう",
            hintMoreDetail = "アイテムの「バーナー」を使いましょう"
        });
        hs.Add(13, new HintSettingBase(){
            hintTitle = "柱の謎",
            hintDetail = "3つの台座の部屋にある柱に謎があります。解くには、雪にうもれたねずみを助け、巻物をもらいましょう。巻物の模様に注目です",
            hintMoreDetail = "巻物は壺のある部屋の棚の事をさしています。謎の入力フォームは電卓と同じ配置です。「7136」と表示させて赤いボタンをタップしましょう"
        });
        hs.Add(14, new HintSettingBase(){
            hintTitle = "馬の氷像が台座に置けない",
            hintDetail = "凍ったネコがいた部屋にある棚から「馬の氷像」を手に入れます。このままでは台座に置けません。何かパーツが足りないようです",
            hintMoreDetail = "角が足りません。馬の氷像があった棚の右の床に「つらら」が落ちています。2つのアイテムを合成しましょう"
        });
        hs.Add(15, new HintSettingBase(){
            hintTitle = "台座で手に入れた鉄の棒",
            hintDetail = "右の台座の右側面に「鉄の棒」があるので手に入れましょう。形に注目しましょう",
            hintMoreDetail = "ハシゴのあった部屋の壁扉の中に「すでに解いた謎のパネル」があります。ダイヤの形のボルトがあるので外しましょう"
        });
        hs.Add(16, new HintSettingBase(){
            hintTitle = "月の下の突起物",
            hintDetail = "ネコ像の土台にも同じような月のマークがあります。",
            hintMoreDetail = "ネコ像のパネルを、下記の■部分だけタップします。パネルが床に落ちるので入手し、月の下の突起物に使いましょう\n\n■ ■ ■ □\n■  □  □  □\n■  □  □  □\n □  □  □  ■"
        });
        hs.Add(17, new HintSettingBase(){
            hintTitle = "脱出の仕方",
            hintDetail = "3つの台座に正しくアイテムを設置しましょう",
            hintMoreDetail = "左の台座に「ハートの水晶」、中央の台座に「一角獣の氷像」、右の台座に「金色の縄」を使いましょう"
        });

        // ヒント説明用データ（海外用）
        Dictionary<int, HintSettingBase> hsOverseas = new Dictionary<int, HintSettingBase>();
        // Mirrors the Japanese table entry for entry, under the same keys 1 to 17.
        hsOverseas.Add(1, new HintSettingBase(){
            hintTitle = "Before the cat statue pedestal puzzle",
            hintDetail = "The cat statue's pedestal has one hollow. Fit something into it. First, look around the room with the big door",
            hintMoreDetail = "Press the red button with the crystal mark on the right of the door and a hexagonal groove appears. Use the gold frame you got from the snowman to get the crystal shard"
        });
        hsOverseas.Add(2, new HintSettingBase(){
            hintTitle = "The cat statue pedestal puzzle",
            hintDetail = "There is a panel of 16 squares. Have you seen a similar shape somewhere?",
            hintMoreDetail = "The patterns on the bodies of the three snowmen are the answer. The answer is below. Press only the ■ squares\n\n■ □ ■ □\n□ ■ □ ■\n□ □ ■ ■\n■ □ ■ □"
        });
        hsOverseas.Add(3, new HintSettingBase(){
            hintTitle = "The round hollow in the mirror stand",
            hintDetail = "Two items are used here",
            hintMoreDetail = "First use the \"ornament\" from the top of the tree, then the \"handle\" you got by solving the cat statue puzzle"
        });
        hsOverseas.Add(4, new HintSettingBase(){
            hintTitle = "The wall door that won't open",
            hintDetail = "It is too cold to open, so put something on your hands",
            hintMoreDetail = "There is a hand ornament on the three-tier shelf. Tap it to get the \"gloves\""
        });
        hsOverseas.Add(5, new HintSettingBase(){
            hintTitle = "How to get the item in the vase",
            hintDetail = "You can't reach it, so put something in to float it up",
            hintMoreDetail = "The vase has a hole, so plug it with the \"cork\" on the snowman's head. Then use the watering can"
        });
        hsOverseas.Add(6, new HintSettingBase(){
            hintTitle = "The 4-square panel puzzle inside the door",
            hintDetail = "The background is split diagonally in two. Two codes are needed to solve this puzzle",
            hintMoreDetail = "In the first room with the door, turn up the top right of the carpet using the \"gloves\". In the cat statue room, turn up the bottom left of the wallpaper. Put the numbers on top of each other to get \"5839\": that is the answer"
        });
        hsOverseas.Add(7, new HintSettingBase(){
            hintTitle = "Where to get and use the screwdriver",
            hintDetail = "Solve the 4-square panel puzzle inside the door and use the \"star-shaped glass\" on the star hollow, and a ladder comes down from the ceiling. Now you can reach high places",
            hintMoreDetail = "The screwdriver is in the planter up high. Turn up the tapestry on the left of the first big door"
        });
        hsOverseas.Add(8, new HintSettingBase(){
            hintTitle = "The crystal puzzle",
            hintDetail = "Use the \"screwdriver\" to break the crystals behind the tapestry. The hint for the puzzle is written in a book somewhere",
            hintMoreDetail = "Break all of the \"red\" and \"blue\" crystals and nothing else."
        });
        hsOverseas.Add(9, new HintSettingBase(){
            hintTitle = "How to remove the bolt on the shelf",
            hintDetail = "The shelf in the room with the vase has a board held by a hexagonal bolt. The item to remove it is in the room with the big ice that won't move",
            hintMoreDetail = "Look at the left side of the fish tank: there is a \"wooden board\" with a wrench on it"
        });
        hsOverseas.Add(10, new HintSettingBase(){
            hintTitle = "The 4-color board puzzle on the shelf",
            hintDetail = "Look at the shapes and the order of the boards",
            hintMoreDetail = "Match them to the colors of the frame of the painting above the vase. The answer is \"top left: blue\", \"bottom left: yellow\", \"top right: green\", \"bottom right: pink\"."
        });
        hsOverseas.Add(11, new HintSettingBase(){
            hintTitle = "The shelf door under the fish tank",
            hintDetail = "Something like a card key would open the door",
            hintMoreDetail = "When you solve the 4-color board puzzle, the playing card turns into a \"card\". Use it"
        });
        hsOverseas.Add(12, new HintSettingBase(){
            hintTitle = "The frozen cat",
            hintDetail = "It is frozen, so warm it up",
            hintMoreDetail = "Use the \"burner\" item"
        });
        hsOverseas.Add(13, new HintSettingBase(){
            hintTitle = "The pillar puzzle",
            hintDetail = "The puzzle is on the pillar in the room with the three pedestals. To solve it, save the mouse buried in the snow and get the scroll. Look at the scroll's pattern",
            hintMoreDetail = "The scroll points to the shelf in the room with the vase. The input pad is laid out like a calculator. Make it show \"7136\" and tap the red button"
        });
        hsOverseas.Add(14, new HintSettingBase(){
            hintTitle = "The ice horse statue won't go on the pedestal",
            hintDetail = "Get the \"ice horse statue\" from the shelf in the room where the frozen cat was. It can't be placed on the pedestal as it is. A part seems to be missing",
            hintMoreDetail = "The horn is missing. An \"icicle\" lies on the floor to the right of the shelf where the ice horse statue was. Combine the two items"
        });
        hsOverseas.Add(15, new HintSettingBase(){
            hintTitle = "The iron rod from the pedestal",
            hintDetail = "There is an \"iron rod\" on the right side of the right pedestal, so get it. Look at its shape",
            hintMoreDetail = "Inside the wall door in the room where the ladder was is \"the panel of a puzzle already solved\". It has a diamond-shaped bolt, so remove it"
        });
        hsOverseas.Add(16, new HintSettingBase(){
            hintTitle = "The knob under the moon",
            hintDetail = "The cat statue's pedestal has a similar moon mark too.",
            hintMoreDetail = "On the cat statue's panel, tap only the ■ squares below. A panel falls to the floor; get it and use it on the knob under the moon\n\n■ ■ ■ □\n■  □  □  □\n■  □  □  □\n □  □  □  ■"
        });
        hsOverseas.Add(17, new HintSettingBase(){
            hintTitle = "How to escape",
            hintDetail = "Place the right items on the three pedestals",
            hintMoreDetail = "Use the \"heart crystal\" on the left pedestal, the \"ice unicorn statue\" on the center pedestal and the \"golden rope\" on the right pedestal"
        });

        // The local dictionaries become the static tables only after both are completely filled.
        hintSetting = hs;
        hintSetting_Overseas = hsOverseas;
    }

    /// <summary>
    /// Uses the Dictionary indexer without a check, so an ID outside 1 to 17 throws
    /// KeyNotFoundException.
    /// </summary>
    public HintSettingBase GetHintData(int hintID) {
        // A new object is built on each call, so the caller can change its fields without altering
        // the stored table.
        HintSettingBase hs = new HintSettingBase();
        // This is an exact, case-sensitive match against the name Application.systemLanguage gives
        // for Japanese. Every other language, and a null language, falls to the English table.
        if(Initializer.language == "Japanese") {
            hs.hintTitle = hintSetting[hintID].hintTitle;
            hs.hintDetail = hintSetting[hintID].hintDetail;
            hs.hintMoreDetail = hintSetting[hintID].hintMoreDetail;
        }
        else {
            hs.hintTitle = hintSetting_Overseas[hintID].hintTitle;
            hs.hintDetail = hintSetting_Overseas[hintID].hintDetail;
            hs.hintMoreDetail = hintSetting_Overseas[hintID].hintMoreDetail;
        }

        return hs;
    }

    // ヒント一覧のリストデータを返す
    public Dictionary<int, HintSettingBase> GetHintDataList(int page) {
        // 1ページのレコード数
        int record = 7;

        // 何番目からスタートするか決める
        int startNumber = record * (page - 1) + 1;

        // 言語に合わせてデータを取り出す
        Dictionary<int, HintSettingBase> datas = new Dictionary<int, HintSettingBase>();
        // Copies the chosen table into a new dictionary. The values are the stored HintSettingBase
        // objects themselves, so a caller that edits one of them edits the table too.
        if(Initializer.language == "Japanese") {
            foreach (KeyValuePair<int, HintSettingBase> hintData in hintSetting) {
                datas[hintData.Key] = hintData.Value;
            }
        }
        else {
            foreach (KeyValuePair<int, HintSettingBase> hintData in hintSetting_Overseas) {
                datas[hintData.Key] = hintData.Value;
            }
        }

        Dictionary<int, HintSettingBase> moveDatas = new Dictionary<int, HintSettingBase>();
        // With 7 records per page, page 1 reads keys 1 to 7 and page 2 reads keys 8 to 14. Page 3
        // starts at 15 and stops after 17 at the break below, so it returns 3 hints.
        for(int moveNumber = startNumber; moveNumber <= startNumber + (record - 1); moveNumber++) {
            // Treats Count as the highest key, which holds only while the keys are exactly 1 to
            // Count.
            if(moveNumber > datas.Count) {
                break;
            }
            // The result keeps hint numbers as its keys, so page 2 gives keys 8 to 14, not 1 to 7.
            // For page 0 or lower the start number is -6 or less, which is not a key, so this
            // indexer throws.
            moveDatas[moveNumber] = datas[moveNumber];
        }
        // A page past the end comes back empty; page 4, for example, starts at 22, which is above
        // 17.
        return moveDatas;
    }

    // ヒント一覧の最大ページを返す
    public static int GetMaxPage() {
        // Dictionaryの総数
        int dataNumber = 0;

        // Dictionaryのコピー
        Dictionary<int, HintSettingBase> copyDatas = new Dictionary<int, HintSettingBase>();
        // Counts only the Japanese table. The English table holds the same 17 keys, so the page
        // count is the same for either language.
        foreach (KeyValuePair<int, HintSettingBase> hintData in hintSetting) {
            copyDatas[hintData.Key] = hintData.Value;
        }

        // レコード数を数える
        dataNumber = copyDatas.Count;
        // 割れるなら
        if(dataNumber % 7 == 0) {
            // An exact multiple needs no extra page, so 14 hints would give 2 pages.
            dataNumber /= 7;
        }
        // 余りがあるなら繰り上げ
        else {
            // A remainder adds one page. For 17 hints, 17 / 7 is 2 under integer division, plus 1
            // makes 3 pages. An empty table gives 0 pages.
            dataNumber = dataNumber / 7 + 1;
        }

        return dataNumber;
    }

}
