// Stand-in for the ad SDKs that the project holds no interface for (Unity Ads, AppLovin, Heyzap and
// AdMob rewarded video; not their code): it writes what it does to the log. An ad is ready one
// second after it was requested, and showing it uses it up.
using System.Collections.Generic;
using UnityEngine;

public class AdNetwork
{
    readonly string network;
    readonly Dictionary<string, double> readyAt = new Dictionary<string, double>();
    string appId;

    public AdNetwork(string network) { this.network = network; }

    void Log(string what) => Engine.Log("ads: " + network + " " + what);

    public void Start(string id)
    {
        appId = id;
        Log("started with " + id);
    }

    public void Load(string ad)
    {
        if (appId == null)
        {
            Log(ad + " not loaded: not started");
            return;
        }
        readyAt[ad] = Time.unscaledTime + 1;
        Log(ad + " loading");
    }

    /// <summary>Shows an ad; a rewarded video counts as watched to its end. False when the ad
    /// isn't ready.</summary>
    public bool Show(string ad)
    {
        bool ready = readyAt.TryGetValue(ad, out double at) && Time.unscaledTime >= at;
        Log(ad + (ready ? " shown" : " failed: not loaded"));
        if (ready) readyAt.Remove(ad);
        return ready;
    }

    public void ShowTestSuite() => Log("test suite shown");
}
