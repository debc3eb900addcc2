/*
 * Keeps one shared map from ad type and placement index to the ad network chosen for it. A
 * successful request overwrites the entry, a failed one removes it, and each change is logged.
 */
using System.Collections.Generic;

/// <summary>
/// The scene list by ad type and placement index, updated from RTB results.
/// </summary>
public class ObveRia
{
    static ObveRia _instance;

    /// <summary>
    /// Keys pair the ad type with the placement index, so a placement holds at most one
    /// interstitial and one rewarded-video scene.
    /// </summary>
    public Dictionary<(RequestedAdType, int), CAScene> sceneList = new Dictionary<(RequestedAdType, int), CAScene>();

    public static ObveRia Instance
    {
        get
        {
            if (_instance == null)
                _instance = new ObveRia();
            return _instance;
        }
    }
    public void replaceAndLoadRTBAdNetworkInSceneList(RequestedAdType adType, int index, CAScene newScene, bool isFirstCallFromAPI)
    {
        // Writes lock on the dictionary itself, because results can arrive from concurrent request
        // continuations.
        lock (sceneList)
            sceneList[(adType, index)] = newScene;
        // Logs for example "InterstitialAd 0 loads AdNetworkA"; the tests search the output for
        // this wording.
        CALogManager.Instance.Log(adType + " " + index + " loads " + newScene.adNetwork);
    }
    public void UpdateSceneFaildForRTB(RequestedAdType adType, int index)
    {
        // Removing an absent key does nothing, so a failure for a placement that never loaded
        // leaves the map unchanged.
        lock (sceneList)
            sceneList.Remove((adType, index));
        CALogManager.Instance.Log(adType + " " + index + " failed for RTB");
    }
}
