using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh "Health" scene, no PlayerPrefs and no activity calls.</summary>
public abstract class Game
{
    protected Game()
    {
        Scenes.Register();
        SceneManager.LoadScene("Health");
        Engine.Frame(Program.FrameSeconds);
        PlayerPrefs.DeleteAll();
        MainActivity.Calls.Clear();
        MainActivity.Present = true;
        MainActivity.Status = 0;
        MainActivity.RewardPending = false;
    }

    /// <summary>Loads the scene through the example's builders and runs its first frame.</summary>
    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame(Program.FrameSeconds);
        Engine.Frame(Program.FrameSeconds);
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Program.Run(line);
    }

    protected static GameObject Obj(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);
    protected static bool Shown(string name) => Obj(name)?.activeSelf == true;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
}
