using System.Collections.Generic;
using System.Linq;
using StandIns;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine and the scripts' statics as on a new launch.</summary>
public abstract class GameTest
{
    protected readonly List<string> Lines = new List<string>();

    protected GameTest()
    {
        Engine.Reset();
        Engine.Out = Lines.Add;
        AdsScript.IsAdRemoved = AdsScript.isAdmob = false;
        AdsScript.Level_Complete_Ads_Hierarchy = AdsScript.Level_Fail_Ads_Hierarchy = 0;
        GamePlay.Drop = GamePlay.Win = GamePlay.Fail = GamePlay.Close = false;
        PauseGame.IsNextLevelButtonClick = levelSelection.BuyLevel = false;
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands) Host.Run(command);
    }

    /// <summary>From start-up through the menu into scene1 at that level, as a player gets there.</summary>
    protected static void PlayLevel(int level)
    {
        Host.Start();
        Run("wait 4", "levelSelection.setlevel " + level, "wait 4", "wait 0.05");
    }

    protected static GameObject Obj(string name) => Engine.Objects.First(g => g.name == name);
    protected static bool On(string name) => Obj(name).activeInHierarchy;
    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();
    protected static T Script<T>() where T : Component => (T)Engine.Find(typeof(T));
    protected static List<string> Shown => AdNetworks.Shown;
}
