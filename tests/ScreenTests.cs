/*
 * Drives the story pager, clear screen, popup texts, rewarded-video flow, button press effects and
 * sound through the objects and calls a scene would make. Helpers build the manga canvas and a
 * ButtonAction object hidden, set their fields, then show them. Each test then taps, advances
 * EngineHost frames and reads positions, the active scene, opened addresses, texts, sprites and
 * audio sources.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : SceneTest
{
    static MangaSceneManager MangaScene()
    {
        // Opening and Ending both start shown; the tests below expect the manager to hide one of
        // them according to the GameClear flag.
        Make("CanvasManga", null, "ButtonNext -ButtonReturn Opening Ending");
        // The manager starts hidden so popup is assigned before showing the object wakes it.
        GameObject go = Make("-MangaSceneManager");
        MangaSceneManager manga = go.AddComponent<MangaSceneManager>();
        manga.popup = Make("Popup");
        go.SetActive(true);
        return manga;
    }

    /// <summary>
    /// Hidden sources are included; the tests treat index 0 as the music source and index 1 as the
    /// effect source.
    /// </summary>
    static AudioSource[] Sources() { return GameObject.Find("Sound").GetComponentsInChildren<AudioSource>(true); }

    [Fact]
    public void StoryPagerSlidesPagesAndOpeningEndsInGame()
    {
        MangaSceneManager manga = MangaScene();
        Transform opening = GameObject.Find("Opening").transform;
        Assert.Null(GameObject.Find("ButtonReturn"));
        Assert.Null(GameObject.Find("Ending"));

        // Two taps and 40 frames leave Opening at x -2000, 1000 per tap.
        Tap("ButtonNext");
        Tap("ButtonNext");
        EngineHost.Frames(40);
        Assert.Equal(-2000f, opening.localPosition.x);

        // Two returns bring it back to 0 and hide ButtonReturn; the direct OnClickButtonReturn
        // call, which Tap could not make on a hidden button, must leave the position at 0.
        Tap("ButtonReturn");
        Tap("ButtonReturn");
        EngineHost.Frames(40);
        Assert.Equal(0f, opening.localPosition.x);
        Assert.Null(GameObject.Find("ButtonReturn"));
        manga.OnClickButtonReturn();
        EngineHost.Frames(40);
        Assert.Equal(0f, opening.localPosition.x);

        // Six more taps from the first page reach the last page with no scene loaded yet; the tap
        // after them loads GameScene.
        for (int i = 0; i < 6; i++) Tap("ButtonNext");
        EngineHost.Frame();
        Assert.Equal("", EngineHost.activeScene);
        Tap("ButtonNext");
        EngineHost.Frame();
        Assert.Equal("GameScene", EngineHost.activeScene);
    }

    [Fact]
    public void EndingAfterClearEndsInClearScreen()
    {
        // With GameClear set, Ending shows instead of Opening: two taps slide it to -2000, and the
        // tap on that page loads ClearScene.
        UserData.SetFlag("GameClear", true);
        MangaScene();
        Assert.Null(GameObject.Find("Opening"));

        for (int i = 0; i < 2; i++) Tap("ButtonNext");
        EngineHost.Frames(40);
        Assert.Equal(-2000f, GameObject.Find("Ending").transform.localPosition.x);
        Tap("ButtonNext");
        EngineHost.Frame();
        Assert.Equal("ClearScene", EngineHost.activeScene);
    }

    [Fact]
    public void ClearScreenButtons()
    {
        GameObject go = Make("-ClearManager");
        ClearManager clear = go.AddComponent<ClearManager>();
        go.SetActive(true);
        // Showing ClearManager is expected to send exactly one analytics event, named Clear;
        // Single fails on none or several.
        Assert.Equal("Clear", UnityEngine.Analytics.Analytics.Events.Single());

        clear.OnClickButtonReview();
        clear.OnClickOtherApp();
        clear.OnClickBanner();
        // Review, other app and banner open their addresses in the order of the calls.
        Assert.Equal(new[] { URL.GetStoreURL(), URL.OtherAppURL(), URL.HelpTheCat1URL() }, Application.OpenedURLs);
        clear.OnClickButtonTop();
        EngineHost.Frame();
        Assert.Equal("TitleScene", EngineHost.activeScene);
    }

    [Theory]
    [InlineData("Japanese", "Popup_Continue", "途中までの保存データがあります。\n最初から始める場合保存データは\n削除されます。\nよろしいですか？")]
    [InlineData("Japanese", "Popup_ItemMax", "アイテムがいっぱいで\n入手できません")]
    [InlineData("Japanese", "Popup_NoMovie", "ただいま見れる動画はありません\n時間をおいてから\n再度お試しください")]
    [InlineData("Japanese", "Popup_ShowMovie", "動画を視聴して\nヒントを見ますか？")]
    [InlineData("English", "Popup_Continue", "May I erase the data in the middle of the game?")]
    [InlineData("English", "Popup_ItemMax", "Items are full and can not be obtained")]
    [InlineData("English", "Popup_NoMovie", "Please see again later")]
    [InlineData("English", "Popup_ShowMovie", "Read the video and read the tips")]
    public void PopupsShowTheirTextInTheLanguage(string language, string popup, string text)
    {
        // The text is read with no frame in between, so the copy's controller fills it while the
        // copy wakes and the language must be set before Instantiate; texts compare exactly, line
        // breaks included.
        Initializer.language = language;
        Object.Instantiate(Resources.Load("Prefabs/Popup/" + popup));
        Assert.Equal(text, Text("Text"));
    }

    [Fact]
    public void SynopsisPopupOpensFromTheStoryInEitherLanguage()
    {
        MangaSceneManager manga = MangaScene();
        manga.OpenPopupSynopsis();
        Assert.StartsWith("海賊たちに勘違いをされ", Text("Text"));
        // Hiding the Japanese popup and running a frame keeps the name lookups below from meeting
        // it instead of the English one.
        Popup<SynopsisController>().Hide();
        EngineHost.Frame();

        Initializer.language = "English";
        // In English the popup's Image is expected to take the sprite named PreviousImage from the
        // registered overseas sheet.
        var sprite = new Sprite { name = "PreviousImage" };
        EngineHost.Register("Images/Overseas/Other2_Texture_Overseas", new[] { sprite });
        manga.OpenPopupSynopsis();
        Assert.StartsWith("A white cat that was misunderstood", Text("Text"));
        Assert.Same(sprite, Shown("Image").GetComponent<Image>().sprite);
    }

    [Fact]
    public void ShowMovieStopsSoundAndPlaysTheRewardedVideo()
    {
        // VideoScript gets a frame before sound starts, and both music and an effect are playing
        // so the test can see what the show button stops.
        new GameObject("VideoScript").AddComponent<VideoScript>();
        EngineHost.Frame();
        Sound.PlayBGM("game");
        Sound.PlaySE("pyoko");
        Object.Instantiate(Resources.Load("Prefabs/Popup/Popup_ShowMovie"));

        // Show is expected to stop the effect source and set AdController.watchMovie at once;
        // after 60 frames the popup copy is gone.
        Popup_ShowMovie().OnClickShow();
        Assert.False(Sources()[1].isPlaying);
        Assert.True(AdController.watchMovie);
        EngineHost.Frames(60);
        Assert.Null(GameObject.Find("Popup_ShowMovie(Clone)"));
        // The closed video starts the game music again, and the earlier fade no longer stops it.
        Assert.True(Sources()[0].isPlaying);
        Assert.Equal(1f, Sources()[0].volume);
    }

    // A button as a scene holds it: ButtonAction with its inspector values, woken when the object is shown.
    static EventTrigger ActionButton(int actionType)
    {
        // Hidden until actionType and scale are set, so the component reads them when it wakes;
        // the object's own scale of 100 matches the scale field.
        GameObject go = Make("-Button" + actionType);
        go.transform.localScale = new Vector3(100, 100, 1);
        ButtonAction action = go.AddComponent<ButtonAction>();
        action.actionType = actionType;
        action.scale = 100;
        go.SetActive(true);
        return go.GetComponent<EventTrigger>();
    }

    [Fact]
    public void ButtonActionShrinksOrSwapsTheSpriteWhilePressed()
    {
        // The press-swap button is expected to take the ButtonPush sprite while held and the
        // Button sprite after release, both found by name on the registered sheet.
        Sprite[] sprites = new[] { "DetailPillarQuest_ButtonPush", "DetailPillarQuest_Button" }.Select(n => new Sprite { name = n }).ToArray();
        EngineHost.Register("Images/Detail4_Texture", sprites);
        GameScene();

        EventTrigger scaled = ActionButton(0);
        // Type 0 shrinks while held: from 100 to 90 on x and y (90%), with z left at 1, and 20
        // frames let the change finish before and after release.
        scaled.OnPointerDown(null);
        EngineHost.Frames(20);
        Assert.Equal(new Vector3(90, 90, 1), scaled.transform.localScale);
        scaled.OnPointerUp(null);
        EngineHost.Frames(20);
        Assert.Equal(new Vector3(100, 100, 1), scaled.transform.localScale);

        EventTrigger swapped = ActionButton(1);
        swapped.OnPointerDown(null);
        Assert.Same(sprites[0], swapped.GetComponent<SpriteRenderer>().sprite);
        swapped.OnPointerUp(null);
        Assert.Same(sprites[1], swapped.GetComponent<SpriteRenderer>().sprite);
    }

    /// <summary>
    /// Finds the instantiated copy by the "(Clone)" suffix Unity adds to its name.
    /// </summary>
    static ShowMovieController Popup_ShowMovie() { return GameObject.Find("Popup_ShowMovie(Clone)").GetComponent<ShowMovieController>(); }

    [Fact]
    public void SoundPlaysNamedClipsAndIsMutedWhileOff()
    {
        Sound.PlaySE("pyoko", 0.5f);
        Sound.PlayBGM("Title");
        // Music is expected to loop on source 0 and the effect to use source 1.
        AudioSource[] sources = Sources();
        Assert.Equal("Title", sources[0].clip.name);
        Assert.True(sources[0].isPlaying && sources[0].loop);
        Assert.Equal("pyoko", sources[1].clip.name);
        Assert.False(sources[0].mute || sources[1].mute);

        // Turning sound off and on mutes and unmutes both sources.
        Sound.SetSoundDisable();
        Assert.True(sources[0].mute && sources[1].mute);
        Sound.SetSoundEnable();
        Assert.False(sources[0].mute || sources[1].mute);

        // A 1-second fade: after 30 frames the music still plays at reduced volume, and after 40
        // more it has stopped, so in EngineHost's time the fade ends between frame 30 and frame
        // 70.
        Sound.StopBGM(1f);
        EngineHost.Frames(30);
        Assert.True(sources[0].isPlaying && sources[0].volume < 1f);
        EngineHost.Frames(40);
        Assert.False(sources[0].isPlaying);
    }
}
