using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is one static world: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game's scenes as the example builds them, with fresh saved data and the console kept.
/// </summary>
public abstract class StandIn
{
    readonly StringWriter log = new StringWriter();

    protected StandIn()
    {
        Scenes.Install();
        PlayerPrefs.DeleteAll();
        Social.Active = null;
        Console.SetOut(log);
    }

    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Run(3);
    }

    protected static void Run(int frames, float dt = 0.1f)
    {
        for (int i = 0; i < frames; i++) Host.Frame(dt);
    }

    protected static T Find<T>() where T : Component => Object.FindObjectOfType<T>();
    protected static GameObject Tag(string tag) => GameObject.FindGameObjectWithTag(tag);
    protected static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 1e-3, $"{expected} != {actual}");
    protected int Lines(string text) => log.ToString().Split('\n').Count(l => l.Contains(text));
}
