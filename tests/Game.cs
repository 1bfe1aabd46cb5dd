using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new run of the example's scenes on the engine's stand-in, and fails if a
/// script throws.
/// </summary>
public abstract class Game : IDisposable
{
    protected readonly StringWriter Printed = new StringWriter();

    /// <summary>Loads the scene with these prefs and runs its first frame.</summary>
    protected void Start(string scene, params (string key, int value)[] prefs)
    {
        Host.Reset();
        Host.Out = Printed;
        Host.Log = TextWriter.Null;
        Scenes.Register();
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Application.LoadLevel(scene);
        Host.Frame();
        Host.Frame();
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static Vector3 At(string name) => Find(name).transform.position;
    protected static float Z(string name) => At(name).z;
    protected static int Count(string name) => Host.Objects.Count(o => o.name == name);
    protected static int Animator(string name, string parameter) => Find(name).GetComponent<Animator>().GetInteger(parameter);
    protected static void Tap(string name) => Player.Tap(Find(name));

    /// <summary>One frame with a touch in that phase on the object.</summary>
    protected static void Touch(string name, TouchPhase phase) =>
        Host.Frame(new Touch { position = Camera.main.WorldToScreenPoint(At(name)), phase = phase });

    /// <summary>With a menu open: music, then effects, switched off and on, with their icons.</summary>
    protected static void TogglesMusicAndEffectsBothWays()
    {
        Tap("SoundCol");
        Assert.Equal((2, 0, -7f, 2f), (PlayerPrefs.GetInt("Sound"), Count("SoundSong1"), Z("ButSound1"), Z("ButSound")));
        Tap("SoundCol");
        Assert.Equal((1, 1, 2f, -7f), (PlayerPrefs.GetInt("Sound"), Count("SoundSong1"), Z("ButSound1"), Z("ButSound")));
        Tap("EffectSoundCol");
        Assert.Equal((2, -7f, 2f), (PlayerPrefs.GetInt("EffectSound"), Z("ButEffectSound1"), Z("ButEffectSound")));
        Tap("EffectSoundCol");
        Assert.Equal((1, 2f, -7f), (PlayerPrefs.GetInt("EffectSound"), Z("ButEffectSound1"), Z("ButEffectSound")));
    }

    public void Dispose() => Assert.Empty(Host.Errors);
}
