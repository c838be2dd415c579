using System;
using System.IO;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine and the scripts keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a clean engine, empty PlayerPrefs and the stand-ins' defaults, with the
/// example's scenes registered, and captures what the game writes out.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter Output = new StringWriter();

    protected GameTest()
    {
        EngineHost.Reset();
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "jet-tests-" + Environment.ProcessId + ".txt");
        PlayerPrefs.DeleteAll();
        Advertisement.StandInReady = true;
        Advertisement.StandInResult = ShowResult.Finished;
        HZIncentivizedAd.StandInAvailable = true;
        HZIncentivizedAd.StandInState = "incentivized_result_complete";
        Control_Manager.IsPad = false;
        Scenes.Register();
        Console.SetOut(Output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    /// <summary>Loads a scene by build index, as the example program does at start.</summary>
    protected static void Load(int buildIndex)
    {
        EngineHost.LoadScene(buildIndex);
    }

    /// <summary>Runs the example's input commands, one a line.</summary>
    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Commands.Execute(command);
    }

    protected static GameObject Active(string name)
    {
        return GameObject.Find(name);
    }

    protected static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    protected void NoException()
    {
        Assert.DoesNotContain("Exception", Output.ToString());
    }
}
