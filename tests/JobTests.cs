/*
 * Drives permission prompts through the console and checks that RTBManager results reach ObveRia's
 * scene list; the second test needs the RTB API answering locally.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;
using static RequestedAdType;

public class JobTests
{
    [Fact]
    public void StoragePermissionsAreAskedOnAndroidUntilWriteIsGranted()
    {
        var permissions = AndroidPermissionsUsage.Instance;
        var output = new StringWriter();
        // The final line must remain unread, so the calls together may consume exactly the four
        // answers before it.
        var answers = new StringReader("n\ny\ny\ny\nunread");
        Console.SetOut(output);
        Console.SetIn(answers);

        permissions.InitiatePermissionsUsage();
        Application.platform = RuntimePlatform.Android;
        permissions.InitiatePermissionsUsage();
        Assert.Contains("permissions denied", output.ToString());
        permissions.InitiatePermissionsUsage();
        permissions.InitiatePermissionsUsage();
        Assert.Equal("unread", answers.ReadLine());
    }

    [Fact]
    public void RTBManagerHandsEachWinningAdNetworkOrFailureToObveRia()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        var manager = new RTBManager(2);
        var sceneList = ObveRia.Instance.sceneList;

        manager.LoadAdNetworkFromAPI(0, 7, InterstitialAd, true, true);
        // The test expects this second interstitial request for placement 0 to load nothing; the
        // last assertion checks AdNetworkB never arrived there.
        manager.LoadAdNetworkFromAPI(0, 8, InterstitialAd, true, true);
        manager.LoadAdNetworkFromAPI(1, 8, RewardedVideo, true, true);
        Assert.True(SpinWait.SpinUntil(() => sceneList.Count == 2, 5000));
        Assert.Equal("AdNetworkA", sceneList[(InterstitialAd, 0)].adNetwork);
        Assert.Equal("AdNetworkB", sceneList[(RewardedVideo, 1)].adNetwork);

        manager.LoadAdNetworkFromAPI(1, 99, RewardedVideo, true, true);
        Assert.True(SpinWait.SpinUntil(() => !sceneList.ContainsKey((RewardedVideo, 1)), 5000));
        Thread.Sleep(100);
        // Splitting on "failed" gives two parts only when the word appears once; the sleep above
        // lets late log lines show up first.
        Assert.Equal(2, output.ToString().Split("failed").Length);
        Assert.DoesNotContain("InterstitialAd 0 loads AdNetworkB", output.ToString());
    }
}
