using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hint text by id, from 1 to 17, paged seven to a page.
/// </summary>
public class HintSetting : MonoBehaviour {
    private static Dictionary<int, HintSettingBase> hintSetting;
    /// <summary>
    /// This table is left empty, so on non-Japanese devices every lookup below throws
    /// KeyNotFoundException.
    /// </summary>
    private static Dictionary<int, HintSettingBase> hintSetting_Overseas;

    static HintSetting() {
        // ヒント説明用データ
        Dictionary<int, HintSettingBase> hs = new Dictionary<int, HintSettingBase>();
        hs.Add(1, new HintSettingBase(){
            hintTitle = "ネコ像の土台の謎を解くまで",
            hintDetail = "ネコ像の土台に窪みが1つあります。ここに何かをはめましょう。まずは大きな扉の部屋を調べましょう",
            hintMoreDetail = "扉の右側にある結晶マークの赤いボタンを押すと、六角形の溝ができます。雪だるまから手に入れた金のフレームを使うと結晶の欠片が手に入ります"
        });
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

        // The table is built once in the static constructor, before the first use of the class.
        hintSetting = hs;
        hintSetting_Overseas = new Dictionary<int, HintSettingBase>();
    }

    /// <summary>
    /// Returns a fresh copy, so callers can edit it without altering the table.
    /// </summary>
    public HintSettingBase GetHintData(int hintID) {
        HintSettingBase hs = new HintSettingBase();
        // Compared against the name of SystemLanguage, as set by Initializer.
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
        for(int moveNumber = startNumber; moveNumber <= startNumber + (record - 1); moveNumber++) {
            // Assumes the ids run from 1 without gaps, so Count is also the highest id.
            if(moveNumber > datas.Count) {
                break;
            }
            moveDatas[moveNumber] = datas[moveNumber];
        }
        return moveDatas;
    }

    // ヒント一覧の最大ページを返す
    public static int GetMaxPage() {
        // Dictionaryの総数
        int dataNumber = 0;

        // Dictionaryのコピー
        Dictionary<int, HintSettingBase> copyDatas = new Dictionary<int, HintSettingBase>();
        foreach (KeyValuePair<int, HintSettingBase> hintData in hintSetting) {
            copyDatas[hintData.Key] = hintData.Value;
        }

        // レコード数を数える
        dataNumber = copyDatas.Count;
        // 割れるなら
        if(dataNumber % 7 == 0) {
            dataNumber /= 7;
        }
        // 余りがあるなら繰り上げ
        else {
            dataNumber = dataNumber / 7 + 1;
        }

        return dataNumber;
    }

}
