using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : SceneTest
{
    GameManager game;

    public GameTests()
    {
        game = GameScene();
    }

    void Bag(params int[] items)
    {
        foreach (int item in items) game.GetItem(item, false);
    }

    static int[] BagItems() { return Enumerable.Range(1, 8).Select(UserData.GetItemNumber).ToArray(); }

    static void SelectItem(int item)
    {
        Tap("ItemBag" + Enumerable.Range(1, 8).First(i => UserData.GetItemNumber(i) == item));
        Assert.Equal(item, UserData.selectedItem);
    }

    static void AssertRoom(int room, string arrows)
    {
        Assert.Equal(room, UserData.nowRoomNumber);
        Assert.Equal(room, UserData.GetInt("nowRoomNumber"));
        Assert.Equal(new[] { room }, Enumerable.Range(1, 8).Where(i => GameObject.Find("Room" + i) != null));
        Assert.Equal(arrows, (GameObject.Find("ArrowLeft") != null ? "L" : "") + (GameObject.Find("ArrowRight") != null ? "R" : "") + (GameObject.Find("ArrowBack") != null ? "B" : ""));
    }

    static void Detail(string name)
    {
        Shown("Detail" + name);
        Assert.Equal(1, GameObject.Find("GameManager").transform.Cast<Transform>().Count(t => t.gameObject.activeSelf && (t.name.StartsWith("Room") || t.name.StartsWith("Detail"))));
        Assert.Null(GameObject.Find("ArrowLeft") ?? GameObject.Find("ArrowRight") ?? GameObject.Find("ArrowBack"));
    }

    [Fact]
    public void StartShowsStoredRoomBannerMusicAndTutorial()
    {
        Assert.True(UserData.GetFlag("GameStart"));
        AssertRoom(1, "LR");
        Assert.True(IronSource.Agent.bannerShown);
        Assert.Equal("game", GameObject.Find("Sound").GetComponent<AudioSource>().clip.name);

        Tutorial1Controller tutorial = Popup<Tutorial1Controller>();
        tutorial.OnClickTutorial();
        Assert.Null(GameObject.Find("Tutorial1"));
        Shown("Tutorial2");
        tutorial.OnClickTutorial();
        EngineHost.Frame();
        Assert.True(UserData.GetFlag("TutorialFinish"));
        Assert.Empty(GameObject.Find("Popup").transform.Cast<Transform>());

        // Leaving and coming back: the stored room again, and no tutorial.
        game.ChangeRoom(7);
        LayoutController.ChangeScene("TitleScene");
        EngineHost.Frame();
        GameScene();
        AssertRoom(7, "L");
        Assert.Empty(GameObject.Find("Popup").transform.Cast<Transform>());

        // A wiped save starts in room 1.
        PlayerPrefs.DeleteAll();
        LayoutController.ChangeScene("GameScene");
        EngineHost.Frame();
        GameScene();
        AssertRoom(1, "LR");
    }

    [Fact]
    public void ArrowsAndPassagesMoveBetweenRooms()
    {
        Tap("ArrowRight"); AssertRoom(2, "LR");
        Tap("ArrowRight"); AssertRoom(3, "LR");
        Tap("ArrowRight"); AssertRoom(1, "LR");
        Tap("ArrowLeft"); AssertRoom(3, "LR");
        Tap("ArrowLeft"); AssertRoom(2, "LR");
        Tap("ArrowLeft"); AssertRoom(1, "LR");
        Tap("ArrowLeft");

        // The mirror opens once its handle is turned.
        UserData.SetFlag("OnClickHandle", true);
        game.ChangeRoom(3);
        Tap("Mirror2"); AssertRoom(4, "RB");
        Tap("ArrowBack"); AssertRoom(3, "LR");
        Tap("Mirror2");
        Tap("ArrowRight"); AssertRoom(5, "L");
        Tap("ArrowLeft"); AssertRoom(4, "RB");
        Tap("ArrowRight");

        Tap("Ladder"); AssertRoom(5, "L");
        UserData.SetFlag("LadderDown", true);
        Tap("Ladder"); AssertRoom(6, "RB");
        Tap("ArrowBack"); AssertRoom(5, "L");
        Tap("Ladder");
        Tap("ArrowRight"); AssertRoom(7, "L");
        Tap("ArrowLeft"); AssertRoom(6, "RB");

        Tap("Stairs"); AssertRoom(6, "RB");
        UserData.SetFlag("UseItemBurner", true);
        Tap("Stairs"); AssertRoom(8, "B");
        Tap("ArrowBack"); AssertRoom(6, "RB");
    }

    [Fact]
    public void CloseUpsOpenCloseAndNest()
    {
        Tap("ArrowRight");
        Tap("Picture");
        Detail("Picture");
        Tap("Picture1");
        Shown("Picture2");
        Tap("ButtonBatsu");
        AssertRoom(2, "LR");
        // The swap is not kept: the close-up opens as it was first.
        Tap("Picture");
        Shown("Picture1");
        Assert.Null(GameObject.Find("Picture2"));
        Tap("ButtonBatsu");

        game.ChangeRoom(6);
        Tap("Shelf");
        Detail("BookShelf");
        Tap("Book");
        Detail("Book");
        Tap("ButtonRight");
        Shown("Page2");
        Tap("ButtonBatsu");
        AssertRoom(6, "RB");

        game.ChangeRoom(5);
        UserData.SetFlag("GetItemJug", true);
        Tap("DoorCollider");
        Detail("Door");
        Tap("Base");
        Detail("DoorQuest");
        UserData.SetFlag("DoorQuestClear", true);
        Tap("ButtonOK");
        Detail("Door");
        Tap("ButtonBatsu");
        AssertRoom(5, "L");
    }

    [Fact]
    public void PickingUpUsingAndSelectingItems()
    {
        game.ChangeRoom(4);
        Tap("Glove");
        Assert.Equal(Item.Glove, BagItems()[0]);
        Assert.True(UserData.GetFlag("GetItemGlove"));
        Assert.Null(GameObject.Find("Glove"));
        Assert.Equal("手袋", Text("ItemName"));
        Assert.Equal("手袋を手に入れた", Text("TapText"));
        Popup<GetItemController>().Hide();
        EngineHost.Frame();
        Assert.Null(GameObject.Find("TextArea"));
        Assert.False(UserData.showPopup);

        Bag(Item.Cork, 1);
        SelectItem(Item.Cork);
        Shown("ItemSelect2");
        Tap("Vase1");
        Assert.True(UserData.GetFlag("UseItemCork"));
        Assert.Equal(new[] { Item.Glove, 1, 0 }, BagItems().Take(3));
        Assert.Equal(0, UserData.selectedItem);
        Assert.Null(GameObject.Find("ItemSelect2"));

        // The glove is used on the carpet and stays in the bag.
        game.ChangeRoom(1);
        Tap("CarpetCollider");
        Tap("Carpet1");
        Assert.Equal("冷たくて、さわれない", Text("TapText"));
        SelectItem(Item.Glove);
        Tap("Carpet1");
        Assert.True(UserData.GetFlag("UseItemGlove_Carpet"));
        Assert.Equal(Item.Glove, BagItems()[0]);
        Assert.Equal(0, UserData.selectedItem);

        // A second tap on the selected item opens its popup; an empty slot clears the selection.
        SelectItem(1);
        Tap("ItemBag2");
        Assert.Equal(1, game.popItemNumber);
        Assert.Equal("金のフレーム", Text("ItemName"));
        Tap("ItemBag8");
        Assert.Equal(0, UserData.selectedItem);
    }

    [Fact]
    public void FullBagRefusesPickUps()
    {
        Bag(1, 2, 3, 4, 5, 6, 7);
        Assert.False(UserData.GetFlag("ItemMax"));
        Bag(9);
        Assert.True(UserData.GetFlag("ItemMax"));

        Tap("ArrowRight");
        Tap("Ornament");
        Popup<ItemMaxController>();
        Assert.False(UserData.GetFlag("GetItemOrnament"));
        Shown("Ornament");

        game.LostItem(4);
        Assert.False(UserData.GetFlag("ItemMax"));
        Assert.Equal(new[] { 1, 2, 3, 5, 6, 7, 9, 0 }, BagItems());
    }

    [Fact]
    public void HorseStatueAndIcicleMakeTheUnicorn()
    {
        Bag(14, 15);
        SelectItem(14);
        Tap("ItemBag1");
        Assert.Equal("馬の氷像", Text("ItemName"));
        SelectItem(15);
        Tap("Item");
        EngineHost.Frame();

        Assert.Equal(new[] { 16, 0 }, BagItems().Take(2));
        Assert.True(UserData.GetFlag("ItemSynthesis16Get"));
        Assert.Equal(16, game.popItemNumber);
        Assert.Equal("一角獣の氷像", Text("ItemName"));
        Assert.Equal("一角獣の氷像をてにいれた！", Text("TapText"));
    }

    [Fact]
    public void SwitchFrameGivesThePiece()
    {
        Bag(Item.Glove, 1);
        Tap("SwitchObject");
        Tap("Button1");
        EngineHost.Frames(61);
        Assert.True(UserData.GetFlag("ShowFrame"));

        SelectItem(Item.Glove);
        Tap("SnowFrame1");
        Assert.False(UserData.GetFlag("UseItemFrame"));

        SelectItem(1);
        Tap("SnowFrame1");
        Shown("SnowFrame2");
        EngineHost.Frames(61);
        Assert.True(UserData.GetFlag("GetItemPiece"));
        Assert.Equal(new[] { Item.Glove, 2, 0 }, BagItems().Take(3));
        Shown("SnowHole");
    }

    [Fact]
    public void StandQuestClearsInTwoStages()
    {
        Bag(2);
        Tap("ArrowRight");
        Tap("StandCollider");
        Tap("Panel1");
        Assert.False(UserData.GetStandQuestAnswer(1));

        SelectItem(2);
        Tap("PanelHole");
        Shown("Panel6");
        Tap("Panel2");
        Tap("Panel2");
        foreach (int i in new[] { 1, 3, 6, 8, 11, 12, 13 }) Tap("Panel" + i);
        Assert.False(UserData.GetFlag("R2StandQuestClear"));
        Tap("Panel15");
        Assert.True(UserData.GetFlag("R2StandQuestClear"));
        Shown("OpenBase");

        Tap("Handle");
        Assert.Equal(3, BagItems()[0]);
        Popup<GetItemController>().Hide();
        Tap("ButtonBatsu");
        Tap("StandCollider");
        Shown("CloseBase");
        foreach (int i in new[] { 1, 2, 3, 5, 9, 16 }) Tap("Panel" + i);
        Assert.True(UserData.GetFlag("R2StandQuest2Clear"));

        Tap("Panel1");
        AssertRoom(2, "LR");
        Shown("StandQuest3");
        Shown("DropPanel");
    }

    [Fact]
    public void CrystalsBreakInTheRightSetAndResetAfterSixteenWrongTaps()
    {
        Bag(Item.Driver);
        Tap("Tapestry");
        Tap("CrystalQuest");
        Tap("Crystal1");
        Assert.Equal("水晶のようだ", Text("TapText"));
        SelectItem(Item.Driver);
        Tap("Screw");
        Tap("CloseBase");
        Shown("OpenBase");
        Assert.Equal(Item.Driver, BagItems()[0]);

        SelectItem(Item.Driver);
        for (int i = 0; i < 16; i++) Tap("Crystal3");
        EngineHost.Frames(61);
        foreach (int i in new[] { 1, 2, 4, 5, 6, 10, 14 }) Tap("Crystal" + i);
        Assert.False(UserData.GetFlag("R1CrystalQuestClear"));
        Tap("Crystal15");
        Assert.True(UserData.GetFlag("R1CrystalQuestClear"));
        Assert.Equal("正解にゃ", Text("TapText"));
        Shown("SnowCrystal");

        Tap("SnowCrystal");
        Assert.True(UserData.GetFlag("OnClickSnowCrystal"));
    }

    [Fact]
    public void DoorCodeOpensWithFiveEightThreeNine()
    {
        Bag(Item.Glove);
        UserData.SetFlag("GetItemJug", true);
        game.ChangeRoom(5);
        Tap("DoorCollider");
        Tap("Base");
        Tap("Panel_1");
        Tap("ButtonOK");
        Assert.Equal("ハズレにゃ", Text("TapText"));
        Assert.Equal(0, UserData.GetDoorQuestAnswer(1));

        int[] code = { 5, 8, 3, 9 };
        for (int panel = 1; panel <= 4; panel++)
            for (int i = 0; i < code[panel - 1]; i++) Tap("Panel_" + panel);
        Tap("ButtonOK");
        Assert.True(UserData.GetFlag("DoorQuestClear"));
        Assert.Equal("正解にゃ", Text("TapText"));
        Assert.Equal(0, BagItems()[0]);
    }

    [Fact]
    public void ShelfButtonsTurnToFourThreeTwoFive()
    {
        game.ChangeRoom(4);
        Tap("ShelfQuestCollider");
        foreach (int i in new[] { 1, 1, 1, 2, 2, 3, 4, 4, 4 }) Tap("Button_" + i);
        Assert.False(UserData.GetFlag("R4ShelfQuestClear"));
        Tap("Button_4");
        Assert.True(UserData.GetFlag("R4ShelfQuestClear"));
        Assert.Equal("トランプが！", Text("TapText"));
        Tap("Card2");
        Assert.Equal(Item.Card, BagItems()[0]);
    }

    [Fact]
    public void PillarCodeSevenOneThreeSixRevealsTheHeart()
    {
        game.ChangeRoom(8);
        Tap("PillarCollider");
        Tap("DoorClose");
        Tap("Button1");
        Shown("Panel1");
        Tap("Button11");
        Assert.Null(GameObject.Find("Panel1"));
        // A seventh digit finds the six panels full and is not entered.
        for (int i = 0; i < 7; i++) Tap("Button2");
        Shown("Panel6");
        Tap("Button10");
        foreach (int i in new[] { 7, 1, 3, 6, 11 }) Tap("Button" + i);
        Assert.True(UserData.GetFlag("R8PillarQuestClear"));

        Tap("Button1");
        AssertRoom(8, "B");
        Tap("PillarCollider");
        Tap("Heart");
        Assert.Equal(20, BagItems()[0]);
    }

    [Fact]
    public void SnowDiggingFreesTheMouseWithTheScroll()
    {
        game.ChangeRoom(8);
        for (int i = 0; i < 3; i++) Tap("SnowCollider");
        Assert.Equal(4, UserData.GetInt("SnowCount"));
        Shown("Mouse1");
        Tap("SnowCollider");
        Assert.True(UserData.GetFlag("OnClickSnowEnd"));
        Assert.Equal("Move", Shown("MouseObject").GetComponent<Animator>().lastTrigger);
        Tap("SnowCollider");
        Assert.Equal(4, UserData.GetInt("SnowCount"));
        EngineHost.Frame();

        AnimationEvent(Shown("MouseObject").GetComponent<MouseAnimationController>(), "MoveEndAnimation");
        Assert.True(UserData.GetFlag("MouseMoveEnd"));
        Tap("ArrowBack");
        Tap("Stairs");
        UserData.SetFlag("UseItemBurner", true);
        Tap("Stairs");
        Tap("Mouse2");
        Assert.Equal(17, BagItems()[0]);
        Shown("Mouse3");
    }

    [Fact]
    public void ThreeStandsCallThePegasusWhichClearsTheGame()
    {
        Bag(14, 16, 19, 20);
        game.ChangeRoom(8);
        SelectItem(14);
        Tap("StandUnicorn");
        Assert.Equal("何かが足りないようだ", Text("TapText"));
        Tap("StandRope");
        Detail("Hook");
        Tap("Key");
        Tap("ButtonBatsu");

        SelectItem(16);
        Tap("StandUnicorn");
        SelectItem(19);
        Tap("StandRope");
        SelectItem(20);
        Tap("StandHeart");
        Assert.Equal("まわりが光につつまれた・・・", Text("TapText"));
        EngineHost.Frames(61);
        Assert.True(UserData.GetFlag("ShowPegasus"));

        Tap("Pegasus");
        EngineHost.Frame();
        Assert.True(UserData.GetFlag("GameClear"));
        Assert.Equal("MangaScene", EngineHost.activeScene);
    }

    [Fact]
    public void AnimationEventsSetFlagsAndArrows()
    {
        UserData.SetFlag("OnClickSnowCrystal", true);
        game.ChangeRoom(7);
        Tap("DoorClose");
        EngineHost.Frame();
        AnimationEvent(Shown("BossCatIce").GetComponent<BossCatObjectController>(), "MoveEndAnimation");
        Assert.True(UserData.GetFlag("BossCatMoveEnd"));
        AssertRoom(7, "L");

        Bag(Item.Burner);
        SelectItem(Item.Burner);
        Tap("BossCatIce");
        EngineHost.Frame();

        // Leaving during the jump: the ice cube breaks in room 6 and the cat is gone from room 7.
        Tap("ArrowLeft");
        EngineHost.Frame();
        AnimationEvent(Shown("IceCubeAnimation").GetComponent<BossCatObjectController>(), "BreakEndAnimation");
        Assert.True(UserData.GetFlag("IceCubeBreakEnd"));
        AssertRoom(6, "RB");
        Tap("ArrowRight");
        Assert.Null(GameObject.Find("BossCatIce"));
        Tap("ArrowLeft");
        Shown("BossCatFukidashi");

        AnimationEvent(Find(game.gameObject, "Room7/BossCatObject").GetComponent<BossCatObjectController>(), "JumpEndAnimation");
        Assert.True(UserData.GetFlag("BossCatJumpEnd"));
        AssertRoom(6, "L");

        GameObject end = Make("End");
        end.AddComponent<EndAnimationController>().SetSoundFinish();
        Assert.Equal("Owari", GameObject.Find("Sound").GetComponentsInChildren<AudioSource>(true)[1].clip.name);

        var gameOver = Make("GameOver").AddComponent<GameOverAnimationController>();
        UserData.SetFlag("OnClickSwitch", true);
        AnimationEvent(gameOver, "ChangeSceneGameOver");
        EngineHost.Frame();
        Assert.False(UserData.GetFlag("OnClickSwitch"));
        Assert.Equal("MovieAdBeforeScene", EngineHost.activeScene);
    }

    [Fact]
    public void HintsNeedAVideoThenOpenAtOnce()
    {
        new GameObject("VideoScript").AddComponent<VideoScript>();
        EngineHost.Frame();
        IronSource.Agent.rewardedVideoAvailable = false;
        Tap("ButtonHint");
        Popup<NoMovieController>().Hide();
        EngineHost.Frame();

        IronSource.Agent.rewardedVideoAvailable = true;
        Tap("ButtonHint");
        Popup<ShowMovieController>().OnClickShow();
        EngineHost.Frame();
        Assert.True(UserData.GetFlag("IsHint"));
        HintController hint = Popup<HintController>();
        Assert.Equal("ネコ像の土台の謎を解くまで", Text("Title1"));
        Assert.Null(GameObject.Find("ButtonPrev"));

        hint.OnClickNext();
        hint.OnClickNext();
        Assert.Equal("月の下の突起物", Text("Title2"));
        Assert.Null(GameObject.Find("Title4"));
        Assert.Null(GameObject.Find("ButtonNext"));
        hint.OnClickTitle(2);
        Assert.Equal("ネコ像の土台にも同じような月のマークがあります。", Text("DetailText"));
        hint.OnClickMore();
        Assert.StartsWith("ネコ像のパネルを、下記の■部分だけタップします。", Text("DetailText"));
        hint.Hide();
        EngineHost.Frame();

        Tap("ButtonHint");
        Popup<HintController>();
    }

    [Fact]
    public void SettingsLookUpByKeyAndPageHints()
    {
        ItemSettingBase item = GameObject.Find("ItemSetting").GetComponent<ItemSetting>().GetItemData(15);
        Assert.Equal(("つらら", true, 14, 16), (item.itemName, item.isSynthesis, item.synthesisNumber, item.completionNumber));
        TapTextSettingBase text = GameObject.Find("TapTextSetting").GetComponent<TapTextSetting>().GetTapTextData("QuestFailure");
        Assert.Equal(("QuestFailure", "ハズレにゃ", "hazure"), (text.id, text.text, text.se));

        HintSetting hints = GameObject.Find("HintSetting").GetComponent<HintSetting>();
        Assert.Equal(3, HintSetting.GetMaxPage());
        Assert.Equal(Enumerable.Range(8, 7), hints.GetHintDataList(2).Keys);
        Assert.Equal(new[] { 15, 16, 17 }, hints.GetHintDataList(3).Keys);
        Assert.Equal("脱出の仕方", hints.GetHintData(17).hintTitle);

        Assert.Throws<KeyNotFoundException>(() => hints.GetHintData(18));
        Assert.Throws<KeyNotFoundException>(() => GameObject.Find("ItemSetting").GetComponent<ItemSetting>().GetItemData(21));
        Assert.Throws<KeyNotFoundException>(() => GameObject.Find("TapTextSetting").GetComponent<TapTextSetting>().GetTapTextData("Unknown"));
    }
}
