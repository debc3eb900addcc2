/*
 * Keeps one RTBScene per placement index and starts an ad-network request on a scene only when
 * that scene's state for the requested ad type allows it. After starting the request, it attaches
 * success handlers that log and pass the new scene to
 * ObveRia.Instance.replaceAndLoadRTBAdNetworkInSceneList, and failure handlers that go to
 * ObveRia.Instance.UpdateSceneFaildForRTB.
 */
using System;
using UnityEngine;

/// <summary>
/// Holds one RTBScene slot per placement index and passes each result on to ObveRia.Instance.
/// </summary>
public class RTBManager
{
    #region Properties

    private RTBScene[] sceneList;

    #endregion
    #region Constructor

    public RTBManager(int size)
    {
        // Every slot is filled up front, so a later lookup by index never finds a null scene;
        // valid indexes run from 0 to size - 1.
        sceneList = new RTBScene[size];
        for (int i = 0; i < size; i++)
        {          
            sceneList[i] = new RTBScene();
        }
    }

    #endregion
    #region Delegates

    private static Action<RequestedAdType, int, CAScene, bool> onRTBNetworkWithNewScene;
    private static Action<RequestedAdType, int, CAScene, bool> onRTBNetworkWithNewScene_Image;


    #endregion
    public void LoadAdNetworkFromAPI(int sceneIndex, int sceneID, RequestedAdType requestedAdType, bool isFirstCall, bool userConsent)
    {
        // A sceneIndex outside 0 to size - 1 throws IndexOutOfRangeException.
        var scene = sceneList[sceneIndex];

        // Any state not listed below skips the request entirely.
        switch (scene.GetSceneState(requestedAdType))
        {
            case RequestState.Idle:
            case RequestState.Completed:
            case RequestState.Failed:
                // Every ad type other than InterstitialAd takes the rewarded-video branch.
                if (requestedAdType == RequestedAdType.InterstitialAd)
                {
                    scene.getRTBAdNetwork(sceneIndex, sceneID, requestedAdType, isFirstCall, userConsent);
                    scene.onGetRTBInterstitialSuccess = (adtype, index, NewScene, isFirstCallFromAPI) =>
                    {
                        CALogManager.Instance.Log("RTBNetworkResponseInterface OnFetchCompletedWithNewScene");
                        ObveRia.Instance.replaceAndLoadRTBAdNetworkInSceneList(adtype, index, NewScene, isFirstCallFromAPI);
                    };
                    // Plain assignment replaces any handler left from an earlier call on this
                    // scene rather than adding to it.
                    scene.onGetRTBInterstitialFail = ObveRia.Instance.UpdateSceneFaildForRTB;
                }
                else
                {
                    scene.getRTBAdNetwork(sceneIndex, sceneID, requestedAdType, isFirstCall, userConsent);
                    scene.onGetRTBRewardedVideoSuccess = (adtype, index, NewScene, isFirstCallFromAPI) =>
                    {
                        CALogManager.Instance.Log("RTBNetworkResponseInterface OnFetchCompletedWithNewScene");
                        ObveRia.Instance.replaceAndLoadRTBAdNetworkInSceneList(adtype, index, NewScene, isFirstCallFromAPI);
                    };
                    scene.onGetRTBRewardedVideoFail = ObveRia.Instance.UpdateSceneFaildForRTB;

                }
                break;
        }

    }
      
}
