/*
 * Sends one HTTP GET per ad type to the RTB API for a placement and records each ad type's
 * progress. The response body is reported as the winning ad network through the matching success
 * handler, or a failure through the fail handler.
 */
using System;
using System.Net.Http;

/// <summary>
/// One placement's RTB API requests, with a state and handlers per ad type.
/// </summary>
public class RTBScene
{
    public static string apiURL = "http://127.0.0.1:8090/rtb/";
    /// <summary>
    /// One client is shared by all instances and all requests.
    /// </summary>
    static readonly HttpClient client = new HttpClient();

    /// <summary>
    /// Index 0 holds the interstitial state and index 1 the rewarded-video state. Both start as
    /// Idle, the enum default.
    /// </summary>
    private RequestState[] sceneStates = new RequestState[2];

    public Action<RequestedAdType, int, CAScene, bool> onGetRTBInterstitialSuccess;
    public Action<RequestedAdType, int, CAScene, bool> onGetRTBRewardedVideoSuccess;
    public Action<RequestedAdType, int> onGetRTBInterstitialFail;
    public Action<RequestedAdType, int> onGetRTBRewardedVideoFail;

    public RequestState GetSceneState(RequestedAdType requestedAdType)
    {
        return sceneStates[(int)requestedAdType];
    }
    /// <summary>
    /// Because the method is async void, callers cannot await it and see progress only through
    /// GetSceneState and the handlers.
    /// </summary>
    public async void getRTBAdNetwork(int sceneIndex, int sceneID, RequestedAdType requestedAdType, bool isFirstCall, bool userConsent)
    {
        bool isInterstitial = requestedAdType == RequestedAdType.InterstitialAd;
        // This is set before the first await, so it is already in place when control returns to
        // the caller.
        sceneStates[(int)requestedAdType] = RequestState.Requesting;
        try
        {
            // For sceneID 7, InterstitialAd and consent true, apiURL is followed by
            // "7?adType=InterstitialAd&userConsent=True". The whole response body becomes
            // adNetwork.
            var scene = new CAScene { adNetwork = await client.GetStringAsync(apiURL + sceneID + "?adType=" + requestedAdType + "&userConsent=" + userConsent) };
            sceneStates[(int)requestedAdType] = RequestState.Completed;
            (isInterstitial ? onGetRTBInterstitialSuccess : onGetRTBRewardedVideoSuccess)?.Invoke(requestedAdType, sceneIndex, scene, isFirstCall);
        }
        catch (HttpRequestException)
        {
            // GetStringAsync throws HttpRequestException on a non-success status or a network
            // error, so such answers reach the fail handler.
            sceneStates[(int)requestedAdType] = RequestState.Failed;
            (isInterstitial ? onGetRTBInterstitialFail : onGetRTBRewardedVideoFail)?.Invoke(requestedAdType, sceneIndex);
        }
    }
}
