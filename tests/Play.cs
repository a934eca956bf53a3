using System;
using System.IO;
using System.Linq;
using Billing;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example host on a fresh prefs file, with the stand-ins back at their defaults, and
/// reads the scene it runs.
/// </summary>
public abstract class Play : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    protected Host host;

    protected Play()
    {
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Finished;
        AndroidJavaObject.installedPackages.Clear();
        RemoteSettings.Set("UpdateVersion", "0");
        Store.paid = false;
        ConstantSdk.RemoveAdsSale = false;
        ConstantSdk.snowFall = true;
        Application.lastOpenedURL = null;
        Application.quitRequested = false;
        PlayerPrefs.Load(prefs);
    }

    /// <summary>Saves what the test set as the last run's prefs, then starts at the menu.</summary>
    protected void Start(params (string key, int value)[] saved)
    {
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
        host = new Host(prefs);
    }

    /// <summary>Starts and enters level N by the host's load, as the level button does.</summary>
    protected void Level(int index)
    {
        Start();
        Run("load " + index);
    }

    protected string Run(params string[] commands) => string.Join("\n", commands.Select(host.Run));
    protected static GameObject Obj(string name) => Engine.Find(name);
    protected static bool Shown(string name) => Engine.Find(name).activeInHierarchy;
    protected static string Text(string name) => Engine.Find(name).GetComponent<Text>().text;
    protected static int Int(string key) => PlayerPrefs.GetInt(key);
    protected static T Script<T>() => Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);

    public void Dispose() => File.Delete(prefs);
}
