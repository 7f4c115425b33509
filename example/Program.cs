// The start: builds the scene as Unity would and plays it from typed commands.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    public static Transform player, sky;
    public static CameraManager cameraManager;
    public static CoinManager coinManager;
    public static CoinSpawner coinSpawner;
    public static AdsManager adsManager;

    public static void BuildScene()
    {
        // Chained assignment makes Program.player and sky the same Transforms the camera manager
        // reads as playerPos and skyPos, so setting player.position.x in Main moves what it
        // follows.
        cameraManager = new CameraManager { playerPos = player = new(), skyPos = sky = new() };
        coinManager = new CoinManager { coinText = new() };
        coinSpawner = new CoinSpawner { coinPrefab = new() };
        // The congrats object starts inactive, so the printed flag reads False until it is
        // activated.
        adsManager = new AdsManager { congrateObj = new() { activeSelf = false }, gotRewardSound = new() };
    }

    /// <summary>
    /// Coins are recognised by a pending destroy time: only objects passed to Destroy have one
    /// below float.MaxValue.
    /// </summary>
    public static List<GameObject> Coins() => Engine.objects.FindAll(obj => obj.destroyTime < float.MaxValue);

    static void Main()
    {
        BuildScene();
        Engine.Play(0);
        for (string line; (line = Console.ReadLine()) != null; )
        {
            if (line == "reward")
            {
                adsManager.ShowRewardedAd();
            }
            else if (line == "ad")
            {
                adsManager.NewInterstitialAd();
            }
            else
            {
                // Any other line must be a number; float.Parse throws on anything else, which ends
                // the loop.
                player.position.x = float.Parse(line);
                Engine.Play(1);
            }
            // A press shows in the next frame.
            Engine.Play(0);
            Console.WriteLine($"{Time.time}s coins {coinManager.coinText.text} camera {cameraManager.transform.position.x} sky {sky.position.x} coins in scene {Coins().Count} congrats {adsManager.congrateObj.activeSelf} sound {adsManager.gotRewardSound.isPlaying}");
        }
    }
}
