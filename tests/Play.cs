using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, on a PlayerPrefs file of the test's own, and drives it
/// with the example's typed commands.
/// </summary>
public abstract class Play : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
        Host.Print = null;
    }

    /// <summary>Loads scene 0 on the prefs given (none: a first start).</summary>
    protected void Start(params (string key, object value)[] stored)
    {
        PlayerPrefs.Reload();
        PlayerPrefs.DeleteAll();
        foreach (var (k, v) in stored)
        {
            if (v is int i) PlayerPrefs.SetInt(k, i);
            else if (v is float f) PlayerPrefs.SetFloat(k, f);
            else PlayerPrefs.SetString(k, (string)v);
        }
        PlayerPrefs.Save();
        Game.Start(seed: 7);
    }

    /// <summary>The stored state of a player who has seen the first start and the tutorial.</summary>
    protected static readonly (string, object)[] Returning =
    {
        ("ilkKez", 1), ("Tutorial", 1), ("Money", 1000), ("Kristal", 3), ("OyunHakki", 10), ("Nitro", 5), ("Slow", 3),
        ("level0", 1), ("Motor0", 1), ("AdamMat", 1), ("KaskMat", 1), ("adamsatin1", 1), ("kasksatin1", 1), ("dil", 3),
    };

    protected static void Do(params string[] commands)
    {
        foreach (var c in commands) Game.Run(c);
    }

    /// <summary>Runs frames one at a time until done holds, at most the given number.</summary>
    protected static void FramesUntil(Func<bool> done, int most)
    {
        for (int i = 0; i < most && !done(); i++) Do("frames 1");
    }

    protected static int Int(string key) => PlayerPrefs.GetInt(key);
    protected static GameObject Obj(string name) => Game.Find(name);
    protected static T Get<T>(string name) where T : Component => Game.Get<T>(name);
    protected static string TextOf(string name) => Get<UnityEngine.UI.Text>(name)?.text ?? Get<TextMesh>(name)?.text;
    protected static bool Said(string part) => Host.Lines.Any(l => l.Contains(part));

    public void Dispose()
    {
        Assert.Empty(Host.Errors);
        PlayerPrefs.Reload();
        File.Delete(prefs);
    }
}

/// <summary>A race started from the menu as a player starts it.</summary>
public abstract class RacePlay : Play
{
    protected void Race(int level = 0, string difficulty = "Easyy", params (string, object)[] extra)
    {
        Start(Returning.Concat(extra).ToArray());
        Do("frames 1");
        for (int i = 0; i < level; i++) Do("call Mennnuu LevelSag");
        Do("call Mennnuu " + difficulty, "frames 1");
        Assert.Equal(1, Application.loadedLevel);
    }

    /// <summary>Runs the intro and the countdown until the bikes are released.</summary>
    protected static void ToGo()
    {
        FramesUntil(() => Motorlar.childCount > 0 && Bike.basla, 1200);
        Assert.True(Bike.basla);
    }

    protected static Transform Motorlar => Get<sirala>("Motorlar").transform;
    protected static pro_bike5_CSharp Bike => Motorlar.GetChild(0).GetComponent<pro_bike5_CSharp>();
    protected static keyboardControls Controls => Bike.ctrlHub.GetComponent<keyboardControls>();
    protected static controlHub Hub => Bike.ctrlHub.GetComponent<controlHub>();
    protected static pro_bike5_CSharp Rival(int i) => Motorlar.GetChild(i).GetComponent<pro_bike5_CSharp>();
    protected static Transform Checkpoints => Controls.kacisNoktalari;
}
