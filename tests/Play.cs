using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;

// The engine stand-in is one static world, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, with saved settings of its own and nothing bought, and keeps
/// the lines that it prints.
/// </summary>
public abstract class Play : IDisposable
{
    protected readonly List<string> Shown = new List<string>();

    protected Play()
    {
        PlayerPrefs.Location = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        Billing.BoughtForTest.Clear();
        Engine.Output = Shown.Add;
        Game.Start();
    }

    /// <summary>No script may have thrown.</summary>
    public void Dispose()
    {
        File.Delete(PlayerPrefs.Location);
        Assert.DoesNotContain(Shown, line => line.Contains("Exception in "));
    }

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines) Game.Do(line);
    }

    protected static void ToMenu() => Do("TaptoPlay.LoadMenuScene", "wait 1");

    protected static void ToGarage(int customer)
    {
        ToMenu();
        Do("MainMenu.PlayBtn", "wait 1", "LevelSelect.Cust_Select " + customer, "LevelSelect.YesCall", "wait 1");
    }

    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
