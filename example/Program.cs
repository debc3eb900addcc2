/*
 * Starts permission handling, then asks the RTB API for an interstitial and a rewarded-video ad
 * network for each scene ID passed as an argument.
 */
using System.Threading;

AndroidPermissionsUsage.Instance.InitiatePermissionsUsage();
RTBManager manager = new RTBManager(args.Length);
for (int i = 0; i < args.Length; i++)
{
    manager.LoadAdNetworkFromAPI(i, int.Parse(args[i]), RequestedAdType.InterstitialAd, true, true);
    manager.LoadAdNetworkFromAPI(i, int.Parse(args[i]), RequestedAdType.RewardedVideo, true, true);
}
// The requests finish on their own, so the process sleeps two seconds to let answers arrive and be
// logged before it exits.
Thread.Sleep(2000);
