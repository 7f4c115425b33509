// Stand-in for the Google Mobile Ads plug-in: an ad loads at once, and showing it only prints its id.
using System;

namespace GoogleMobileAds.Api;

public class AdRequest
{
    public class Builder
    {
        public AdRequest Build() => new();
    }
}

public class Reward
{
}

public class InterstitialAd(string adUnitId)
{
    protected string adUnitId = adUnitId;
    bool loaded;

    public void LoadAd(AdRequest request) => loaded = true;
    public bool IsLoaded() => loaded;
    public void Destroy() => loaded = false;

    public virtual void Show()
    {
        loaded = false;
        Console.WriteLine(GetType().Name + " " + adUnitId);
    }
}

public class RewardBasedVideoAd() : InterstitialAd(null)
{
    public static RewardBasedVideoAd Instance = new();
    public event EventHandler<Reward> OnAdRewarded;

    public void LoadAd(AdRequest request, string adUnitId)
    {
        this.adUnitId = adUnitId;
        LoadAd(request);
    }

    public override void Show()
    {
        base.Show();
        // Rewards at once on showing; the real plug-in rewards only after the video is watched.
        OnAdRewarded(this, new Reward());
    }
}
