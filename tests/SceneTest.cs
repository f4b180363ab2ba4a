// Plays the engine's part for the tests: builds the objects that a scene or prefab would hold, with the
// names the project's code looks up, and registers the popup prefabs. Each test starts from a clean state.
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game code keeps its state in statics, so each test gets a new instance whose constructor
/// resets them, and the assembly attribute above runs the tests one at a time so no two share that
/// state at once.
/// </summary>
public abstract class SceneTest
{
    // Objects each layout looks up; a leading "-" marks one that starts hidden.
    static readonly Dictionary<string, string> layouts = new Dictionary<string, string>
    {
        ["Room1"] = "SwitchObject Tapestry CarpetCollider DoorClose WhiteCat Switch1 -Switch2 -Switch3",
        ["Room2"] = "Picture StandCollider Ornament -DropPanel StandQuest1 -StandQuest2 -StandQuest3",
        ["Room3"] = "Mirror1 -Mirror2 MirrorStand SnowManRight SnowManLeft1 -SnowManLeft2 Plate1 -Plate2 -Plate3 -Plate4 SnowManCenter1 -SnowManCenter2",
        ["Room4"] = "ShelfQuestCollider VaseCollider Glove Vase1 -Vase2 WhiteCat ShelfQuest1 -ShelfQuest2 -ShelfQuest3 -ShelfQuest4",
        ["Room5"] = "Ladder Planter1 DoorCollider",
        ["Room6"] = "Stairs Shelf IceCube WhiteCat IceCubeAnimation Wrench ShelfDoorRight1 -ShelfDoorRight2 Burner -BossCatObject -BossCatFukidashi",
        ["Room7"] = "Icicle Poster DoorClose -DoorOpen -BossCatIce -BossCatObject Unicorn Mark",
        ["Room8"] = "PillarCollider StandRope SnowCollider -Mouse1 -Mouse2 -Mouse3 MouseObject StandUnicorn StandHeart -Pegasus WhiteCat Snow1 Snow2 Snow3 Snow4 Pillar1 -Pillar2 -Pillar3 -Unicorn -Rope -Heart MagicCircle1 -MagicCircle2",
        ["DetailBook"] = "ButtonBatsu ButtonRight Page1 -Page2",
        ["DetailBookShelf"] = "ButtonBatsu Book Wrench Card1 -Card2 DoorRight -Burner",
        ["DetailCarpet"] = "ButtonBatsu Carpet1 -Carpet2",
        ["DetailCrystalQuest"] = "ButtonBatsu Screw CloseBase -OpenBase -SnowCrystal -Shine " + Numbered("Crystal", 1, 16),
        ["DetailDoor"] = "ButtonBatsu Base DoorClose -DoorOpen Jug StarPlate1 -StarPlate2 Jewel -JewelHole Hollow -PanelClose -PanelOpen -Rope Glass Panel1 -Panel2 DoorQuestObject",
        ["DetailDoorQuest"] = "ButtonBatsu ButtonOK " + Numbered("Panel_", 1, 4),
        ["DetailHook"] = "ButtonBatsu Key",
        ["DetailMirrorStand"] = "ButtonBatsu Hole -Plate -Handle",
        ["DetailPicture"] = "ButtonBatsu Picture1 -Picture2",
        ["DetailPillar"] = "ButtonBatsu DoorClose -Heart",
        ["DetailPillarQuest"] = "ButtonBatsu " + Numbered("Button", 0, 11) + " " + Numbered("Panel", 1, 6),
        ["DetailPlanter"] = "ButtonBatsu Driver",
        ["DetailPoster"] = "ButtonBatsu",
        ["DetailRack"] = "ButtonBatsu Icicle",
        ["DetailShelfQuest"] = "ButtonBatsu CloseBase -OpenBase Card1 -Card2 " + Numbered("Button_", 1, 4),
        ["DetailSnowMan"] = "ButtonBatsu Frame Cork",
        ["DetailStandQuest"] = "ButtonBatsu PanelHole Handle CloseBase -OpenBase " + Numbered("Panel", 1, 16).Replace("Panel6", "-Panel6"),
        ["DetailSwitch"] = "ButtonBatsu Button1 -Button2 -SnowFrame1 -SnowFrame2 -SnowHole",
        ["DetailTapestry"] = "ButtonBatsu CrystalQuest Tapestry1 -Tapestry2 Screw CloseBase -OpenBase -SnowCrystal",
        ["DetailVase"] = "ButtonBatsu Star1 -Star2 -WaterInSide -WaterOutSide",
    };

    /// <summary>
    /// Space-separated names from name+from to name+to inclusive; Numbered("Panel", 1, 3) gives
    /// "Panel1 Panel2 Panel3", from-1 as the upper bound gives an empty string, and anything lower
    /// makes Range throw on a negative count.
    /// </summary>
    static string Numbered(string name, int from, int to) { return string.Join(" ", Enumerable.Range(from, to - from + 1).Select(i => name + i)); }

    protected SceneTest()
    {
        // The engine host is reset before anything here creates objects or registers prefabs.
        EngineHost.Reset();
        // Room, selected item and the detail, popup and animation flags are statics, so without
        // this they would carry over from the previous test.
        UserData.nowRoomNumber = UserData.selectedItem = 0;
        UserData.isDetail = UserData.showPopup = UserData.isAnimation = false;
        Initializer.isInitialized = false;
        // Japanese is the language each test starts from; tests of another language set it after
        // construction.
        Initializer.language = "Japanese";
        AdController.watchMovie = false;
        Sound.Initialize();
        // Each popup is registered under Prefabs/Popup/<name>, the same path the tests pass to
        // Resources.Load, with the child names its controller looks up.
        Prefab<ContinueController>("Popup_Continue", "Text");
        Prefab<ItemMaxController>("Popup_ItemMax", "Text");
        Prefab<NoMovieController>("Popup_NoMovie", "Text");
        Prefab<ShowMovieController>("Popup_ShowMovie", "Text");
        Prefab<SynopsisController>("Popup_Synopsis", "Text Image");
        Prefab<ReviewController>("Popup_Review", "Text Image ButtonReview ButtonLater ButtonNotShow");
        Prefab<Tutorial1Controller>("Popup_Tutorial1", "Tutorial1 -Tutorial2");
        Prefab<GetItemController>("Popup_GetItem", "Item ItemName");
        // All names are flat children of the popup root, so DetailTitle and DetailText are
        // siblings of the hidden Detail, not inside it.
        Prefab<HintController>("Popup_Hint", "List " + Numbered("Title", 1, 7) + " ButtonPrev ButtonNext -Detail DetailTitle DetailText ButtonMore");
    }

    // An object with the components the scripts read, and its children from a spec of names.
    protected static GameObject Make(string name, Transform parent = null, string children = "")
    {
        // The leading "-" is only a hidden marker: it is stripped from the name here and read
        // again by SetActive below.
        var go = new GameObject(name.TrimStart('-'));
        // Every object gets all four components whatever its role, so a GetComponent for any of
        // them finds one.
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Image>();
        go.AddComponent<TextMeshProUGUI>();
        go.AddComponent<Animator>();
        go.SetActive(!name.StartsWith("-"));
        // worldPositionStays false keeps the local transform; a null parent leaves the object at
        // the scene root.
        go.transform.SetParent(parent, false);
        // Each child is built with an empty spec, so trees are two levels deep; doubled spaces
        // give empty entries, which are dropped.
        foreach (string child in children.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Make(child, go.transform);
        return go;
    }

    // Built hidden so the controller wakes only on the instance, as a prefab asset never runs.
    static void Prefab<T>(string name, string children) where T : Component
    {
        // The "-" prefix makes the root inactive before the controller is added below.
        GameObject root = Make("-" + name, null, children);
        root.AddComponent<T>();
        EngineHost.Register("Prefabs/Popup/" + name, root);
    }

    // GameScene: the settings objects and GameManager with its layouts, arrows, bag, text area and popup parent.
    protected static GameManager GameScene()
    {
        // The three setting objects exist before GameManager is added at the end.
        Make("ItemSetting").AddComponent<ItemSetting>();
        Make("TapTextSetting").AddComponent<TapTextSetting>();
        Make("HintSetting").AddComponent<HintSetting>();
        // Numbered gives eight bag slots, ItemBag1 to ItemBag8, and eight select marks,
        // ItemSelect1 to ItemSelect8.
        GameObject root = Make("GameManager", null, "ArrowLeft ArrowRight ArrowBack ButtonHint Popup " + Numbered("ItemBag", 1, 8) + " " + Numbered("ItemSelect", 1, 8));
        Make("TextArea", root.transform, "TapText");
        foreach (var layout in layouts)
        {
            // Each layout starts hidden and gets the controller named by its key plus
            // "Controller", e.g. Room4 gets Room4Controller, looked up by name in the Game
            // assembly; a key with no such type makes Type.GetType return null and the call throw.
            GameObject go = Make("-" + layout.Key, root.transform, layout.Value);
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(Type.GetType(layout.Key + "Controller, Game")).Invoke(go, null);
        }
        // These controllers go on objects inside the room layouts, some hidden, so Find searches
        // hidden children to reach them.
        Find(root, "Room6/IceCubeAnimation").AddComponent<BossCatObjectController>();
        Find(root, "Room7/BossCatIce").AddComponent<BossCatObjectController>();
        Find(root, "Room7/BossCatObject").AddComponent<BossCatObjectController>();
        Find(root, "Room8/MouseObject").AddComponent<MouseAnimationController>();
        // GameManager is added last, after every room, controller and child exists, and one frame
        // is run before it is returned.
        GameManager gameManager = root.AddComponent<GameManager>();
        EngineHost.Frame();
        return gameManager;
    }

    // The object at a path of names under root, shown or hidden.
    protected static GameObject Find(GameObject root, string path)
    {
        // Each segment searches the object found so far, hidden descendants included, and takes
        // the first with that name: "Room7/BossCatIce" finds Room7 under root, then BossCatIce
        // under Room7; a missing segment makes First throw InvalidOperationException.
        foreach (string name in path.Split('/')) root = root.GetComponentsInChildren<Transform>(true).First(t => t.name == name).gameObject;
        return root;
    }

    protected static GameObject Shown(string name)
    {
        // GameObject.Find sees only active objects, so a hidden or missing one fails here with its
        // name in the message.
        GameObject go = GameObject.Find(name);
        Assert.True(go != null, name + " is not shown");
        return go;
    }

    /// <summary>
    /// Stands in for a click by calling OnPointerClick with a null event; the object must be shown
    /// and carry an EventTrigger, which Make does not add.
    /// </summary>
    protected static void Tap(string name) { Shown(name).GetComponent<EventTrigger>().OnPointerClick(null); }

    protected static string Text(string name) { return Shown(name).GetComponent<TextMeshProUGUI>().text; }

    /// <summary>
    /// Looks only at direct children of the shown Popup object; Single throws unless exactly one of
    /// them has a T.
    /// </summary>
    protected static T Popup<T>() where T : Component { return GameObject.Find("Popup").transform.Cast<Transform>().Select(t => t.GetComponent<T>()).Single(c => c != null); }

    // Calls an animation event the way a clip would.
    protected static void AnimationEvent(Component target, string method)
    {
        // Animation events reach non-public handlers, so the method is looked up with NonPublic
        // and invoked with no arguments; a wrong name makes GetMethod return null and Invoke
        // throw.
        target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(target, null);
    }
}
