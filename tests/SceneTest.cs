using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, no save and the state of a new process.
/// </summary>
public abstract class SceneTest {
    protected SceneTest() {
        SceneManager.LoadScene("Test");
        PlayerPrefs.DeleteAll();
        StaticData.Loaded = false;
        StaticData.LastLine = StaticData.CurrentLine = 1;
        StaticData.CurrentLevel = StaticData.SelectedTrain = 0;
        StaticData.first_time = true;
        foreach (TrainInfo train in StaticData.trains) {
            train.LoadFromStr("0,0,0,True");
        }
        Time.timeScale = 1;
    }

    protected static T Make<T>() where T : Component, new() {
        return new GameObject().AddComponent<T>();
    }

    protected static GameObject At(float x, float y, float z, Transform parent = null) {
        GameObject go = new GameObject();
        go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    protected static void Run(float seconds) {
        Engine.RunFrames((int)Math.Round(seconds * 10), 0.1f);
    }

    /// <summary>Writes a save as the game writes it, for the next launch to read.</summary>
    protected static void SaveWith(Action set) {
        set();
        StaticData.Save();
    }

    /// <summary>Launches the menu, then starts the Game scene on free ride, so nothing holds it.</summary>
    protected static MainController FreeRide() {
        Scenes.Menu().LoadFreeRide(1);
        MainController game = Scenes.Game();
        Run(0.1f);
        return game;
    }

    protected static string Printed(Action action) {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try {
            action();
        } finally {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
