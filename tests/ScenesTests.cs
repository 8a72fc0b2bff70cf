using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps static state (PlayerPrefs, the live objects).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScenesTests
{
    public ScenesTests()
    {
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void EachLevelGoalSavesItsNumberShowsWinMenuAndRemovesPlayer()
    {
        for (var n = 1; n <= 15; n++)
        {
            Assert.Equal($"level {n}: WinMenu shown, Player gone", Scenes.Level(n, "Player"));
            // The goal is expected to save its own number under its own key.
            Assert.Equal(n, PlayerPrefs.GetInt($"SavedLevel{n}"));
        }
    }

    [Fact]
    public void OnlyThePlayerClearsALevel()
    {
        Assert.Equal("level 2: WinMenu hidden, Player present", Scenes.Level(2, "Enemy"));
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel2"));
    }

    [Fact]
    public void MenuHidesTheLockAfterEachClearedLevel()
    {
        Scenes.Level(1, "Player");
        Scenes.Level(3, "Player");
        Scenes.Level(12, "Player");
        // Clearing level k is expected to hide lock k+1: 1 hides 2, 3 hides 4, and 12 hides
        // nothing, since locks stop at 12.
        Assert.Equal("menu: locked 3 5 6 7 8 9 10 11 12", Scenes.Menu());
    }

    [Fact]
    public void MenuLeavesALockAsItWasForAValueNeitherZeroNorN()
    {
        var menu = Scenes.LoadMenu();
        // Lock 3 is hidden by hand and given 7, a value neither 0 nor 3, so Update is expected to
        // leave it hidden rather than reset it.
        menu.LockedLevel3.active = false;
        menu.levelReached2 = 7;
        menu.Update();
        Assert.False(menu.LockedLevel3.active);
        Assert.True(menu.LockedLevel4.active);
        menu.levelReached3 = 7;
        menu.Update();
        Assert.True(menu.LockedLevel4.active);
    }

    [Fact]
    public void ResetErasesSavedProgress()
    {
        Scenes.Level(1, "Player");
        Scenes.Reset();
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel1"));
    }

    [Fact]
    public void ConnectButtonSignsInAndLogsBothEvents()
    {
        // A click at (20, 80) is expected to hit the Connect button, and Disconnect then ends that
        // connection.
        Assert.Equal("Player Connected Event received\nPlayer Disconected Event received\n",
            Output(() => { Scenes.Click(20, 80); Scenes.Disconnect(); }));
    }

    [Fact]
    public void ClickBesideTheButtonSendsNothing()
    {
        // Neither point is expected to hit the button, so nothing is printed.
        Assert.Equal("", Output(() => { Scenes.Click(300, 20); Scenes.Click(5, 80); Scenes.Disconnect(); }));
    }

    static string Output(Action action)
    {
        var output = new StringWriter { NewLine = "\n" };
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
