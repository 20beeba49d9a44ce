/*
 * Keeps an interstitial loaded and shows it only on every third ShowInter call. The calls are
 * counted in PlayerPrefs, so the count carries over between sessions.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class InterstitialAds : MonoBehaviour
{
    private InterstitialAd interstitial;

    private void Start()
    {
        RequestInterstitial();
    }

    private void OnDestroy()
    {
        interstitial.Destroy();
    }

    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        interstitial = new InterstitialAd(adUnitId);

        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public void ShowInter()
    {
        int numberOfDie = PlayerPrefs.GetInt("AdsShowed", 0);
        // Calls at counts 0 and 1 only increment the count. At 2 the ad shows if it is loaded and
        // the count resets; otherwise the count stays at 2 and the next call retries.
        if (numberOfDie >= 2 && interstitial.IsLoaded())
        {
            interstitial.Show();
            RequestInterstitial();
            PlayerPrefs.SetInt("AdsShowed", 0);
        } else if (numberOfDie < 2)
        {
            numberOfDie += 1;
            PlayerPrefs.SetInt("AdsShowed", numberOfDie);
            return;
        }
    }
}
