/*
 * Drives the example scene through the stub Engine and checks coins, ads, camera and spawning. The
 * constructor unloads the scene the last test left and rebuilds one through Program.BuildScene;
 * each test then advances frames with Engine.Play and reads Program's static fields. Time.time,
 * the static CoinManager.coin and the .pref files are not reset between tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, as the tests share the engine; each loads a new scene.
public class GameTests
{
    AdsManager ads;

    public GameTests()
    {
        Engine.UnloadScene();
        Program.BuildScene();
        ads = Program.adsManager;
    }

    [Fact]
    public void SavedBalanceIsShownAndAChangeIsSaved()
    {
        PlayerPrefs.SetInt("coin", 30);
        Engine.Play(0);
        Assert.Equal("30", Program.coinManager.coinText.text);
        CoinManager.coin = 80;
        Engine.Play(0);
        // Read straight from the file, since the stub's SetInt writes at once.
        Assert.Equal("80", File.ReadAllText("coin.pref"));
    }

    [Fact]
    public void RewardedVideoPaysOnlyWhenLoaded()
    {
        Engine.Play(0);
        // Only a reloaded scene's new AdsManager pays.
        ads = new GameTests().ads;
        Engine.Play(0);
        CoinManager.coin = 0;
        ads.ShowRewardedAd();
        Assert.Equal(50, CoinManager.coin);
        Assert.True(ads.congrateObj.activeSelf && ads.gotRewardSound.isPlaying);
        // The expected balance runs 0, 50, 50, 100: a call right after a payout gives nothing, and
        // the next pays again.
        ads.ShowRewardedAd();
        Assert.Equal(50, CoinManager.coin);
        ads.ShowRewardedAd();
        Assert.Equal(100, CoinManager.coin);
    }

    [Fact]
    public void OnlyTheFirstInterstitialIsShown()
    {
        Engine.Play(0);
        StringWriter output = new();
        Console.SetOut(output);
        ads.NewInterstitialAd();
        ads.NewInterstitialAd();
        ads.NewInterstitialAd();
        Assert.Single(output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void CameraAndSkyFollowThePlayersX()
    {
        Program.player.position = new Vector3 { x = 3, y = 4 };
        Program.cameraManager.transform.position.z = -10;
        Engine.Play(0);
        Assert.Equal(new Vector3 { x = 3, z = -10 }, Program.cameraManager.transform.position);
        Assert.Equal(new Vector3 { x = 3 }, Program.sky.position);
    }

    [Fact]
    public void ACoinComesEveryTwoSecondsAndGoesSevenSecondsLater()
    {
        Program.coinSpawner.transform.position = new Vector3 { y = 2, z = 1 };
        Engine.Play(0);
        // With a coin every 2 s that lasts 7 s, the count climbs to 4 at 6 s, drops to 3 at 7 s as
        // the first goes, returns to 4 at 8 s, and so on.
        foreach (int coins in new[] { 1, 1, 2, 2, 3, 3, 4, 3, 4, 3, 4 })
        {
            Assert.Equal(coins, Program.Coins().Count);
            Engine.Play(1);
        }
        Assert.All(Program.Coins(), coin => Assert.True(coin.transform.position is { x: >= -15 and <= 12, y: 2, z: 1 }));
    }
}
