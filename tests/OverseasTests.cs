/*
 * Checks that a device reporting English as its system language gets English item names, tap texts
 * and hint details once the Initializer has run and the game scene is built.
 */
using UnityEngine;
using Xunit;

public class OverseasTests : SceneTest
{
    [Fact]
    public void EnglishDeviceGetsEnglishItemsTapTextsAndHints()
    {
        Application.systemLanguage = SystemLanguage.English;
        // The Initializer is given one frame with the English system language before GameScene
        // builds the rooms.
        new GameObject("Initializer").AddComponent<Initializer>();
        EngineHost.Frame();
        GameManager game = GameScene();

        game.ChangeRoom(4);
        Tap("Glove");
        Assert.Equal("Gloves", Text("ItemName"));
        Assert.Equal("Got the gloves", Text("TapText"));
        Tap("WhiteCat");
        Assert.Equal("I-It's cold, meow~", Text("TapText"));

        // The IsHint flag is set before the hint button is tapped; title 3 of the hint popup is
        // expected to fill DetailTitle and DetailText.
        UserData.SetFlag("IsHint", true);
        Tap("ButtonHint");
        Popup<HintController>().OnClickTitle(3);
        Assert.Equal("The round hollow in the mirror stand", Text("DetailTitle"));
        Assert.Equal("Two items are used here", Text("DetailText"));
    }
}
