/*
 * Creates a banner at the bottom of the screen when the object starts and loads one ad request
 * into it. Other code can then show or hide it, and it is destroyed along with this object.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class BannerAds : MonoBehaviour
{
    private BannerView bannerView;   

    public void Start()
    {
        RequestBanner();
    }

    private void OnDestroy() {
        bannerView.Destroy();
    }

    private void RequestBanner()
    {        
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";    

        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    public void Show()
    {
        bannerView.Show();
    }

    public void Hide()
    {
        bannerView.Hide();
    }
}
