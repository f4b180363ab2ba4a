// Plays the engine's part for the boot scene: one object with Initializer, another with BootManager,
// then frames until the title scene is the active scene.
using System;
using UnityEngine;

class Program
{
    static int Main()
    {
        new GameObject("Initializer").AddComponent<Initializer>();
        new GameObject("BootManager").AddComponent<BootManager>();
        for (int frame = 0; frame < 10 && EngineHost.activeScene != "TitleScene"; frame++) EngineHost.Frame();
        Console.WriteLine("Language: " + Initializer.language + ", active scene: " + EngineHost.activeScene + ", kept: " + (GameObject.Find("AdController") != null ? "AdController " : "") + (GameObject.Find("VideoScript") != null ? "VideoScript" : ""));
        return EngineHost.activeScene == "TitleScene" ? 0 : 1;
    }
}
