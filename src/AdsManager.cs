/*
 * Loads a rewarded video ad and an interstitial ad through the Google Mobile Ads API when the
 * object starts, and shows them on request. Asking to show an ad that has not loaded starts a new
 * load instead, so the caller has to ask again later. Earning the reward shows a congratulation
 * object, adds 50 coins and plays a sound.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class AdsManager : MonoBehaviour
{
    RewardBasedVideoAd rewardedAd;
    InterstitialAd interstitialAd;
    string rewardedId = "ca-app-pub-0000000000000000/0000000000";
    string interstitialId = "ca-app-pub-0000000000000000/1111111111";
    private bool isShownAd = false;
    public GameObject congrateObj;
    public AudioSource gotRewardSound;

    // Start is called before the first frame update
    void Start()
    {
        rewardedAd = RewardBasedVideoAd.Instance;
        LoadRewardedAd();
        LoadInterstital();
        // The reward handler is attached here and removed in OnDestroy, so it fires only while
        // this component exists.
        rewardedAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
    }

    void OnDestroy()
    {
        rewardedAd.OnAdRewarded -= HandleRewardBasedVideoRewarded;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void LoadRewardedAd()
    {
        AdRequest request = new AdRequest.Builder().Build();
        rewardedAd.LoadAd(request, rewardedId);
    }

    public void ShowRewardedAd()
    {
        if (rewardedAd.IsLoaded())
        {
            rewardedAd.Show();
        }
        else
        {
            LoadRewardedAd();
        }
    }

    void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        congrateObj.SetActive(true);
        CoinManager.coin += 50;
        gotRewardSound.Play();
    }

    void LoadInterstital()
    {
        // This is null on the first load and is skipped; on later loads it releases the previous
        // interstitial before a new one is made.
        interstitialAd?.Destroy();
        interstitialAd = new InterstitialAd(interstitialId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitialAd.LoadAd(request);
    }

    public void ShowInterstitial()
    {
        if (interstitialAd.IsLoaded())
        {
            interstitialAd.Show();
            isShownAd = true;
        }
        else
        {
            LoadInterstital();
        }
    }

    public void NewInterstitialAd()
    {
        // The flag is set only after a successful show and is never cleared in this class, so this
        // method shows at most one interstitial for this component's lifetime.
        if (!isShownAd)
        {
            ShowInterstitial();
        }
    }
    


}
