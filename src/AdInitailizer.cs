/*
 * Shows Google Mobile Ads banner and interstitial ads from one Unity component, reached through a
 * static instance that is created on first use. Start initializes the SDK and preloads an
 * interstitial. Each show or hide of the interstitial then loads a fresh one, so the next call has
 * an ad ready. Both show methods return without effect when the "Ads" player preference is "Off".
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class AdInitailizer : MonoBehaviour
{
    private BannerView bannerView;



    private InterstitialAd interstitial;



    private static AdInitailizer _instance;
    public static AdInitailizer instance
    {
        get
        {
            // With no instance yet, a new "Ads" GameObject gets this component, and Awake runs
            // during AddComponent to set _instance before it is returned.
            if (_instance == null)
            {
                GameObject instance = new GameObject("Ads");
                instance.AddComponent<AdInitailizer>();
            }
            return _instance;
        }
    }

    void Awake()
    {
        _instance = this;
    }

    private string bannerId = "BANNER_AD_UNIT_ID";

    private string InterstitialId = "INTERSTITIAL_AD_UNIT_ID";


    bool alterInst = true;

    public void Start()
    {
        string appId = "ADMOB_APP_ID";

        // initializ Google Mobile Ads SDK
        MobileAds.Initialize(appId);

        this.interstitial = new InterstitialAd(InterstitialId);
        AdRequest request2 = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request2);


    }
    public void ShowBanner()
    {
        if (PlayerPrefs.GetString("Ads") == "Off")
        {
            return;
        }
        // The previous banner is destroyed first, so repeated calls leave only the newest one.
        if (this.bannerView != null)
        {
            this.bannerView.Destroy();
        }
        this.bannerView = new BannerView(bannerId, AdSize.SmartBanner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        this.bannerView.LoadAd(request);
    }

    public void HideBanner()
    {
        bannerView.Destroy();
    }

    public void ShowInterstitial()
    {
        if (PlayerPrefs.GetString("Ads") == "Off")
        {
            return;
        }
        this.interstitial.Show();

        // The shown ad is replaced by a newly requested one for the next call.
        this.interstitial = new InterstitialAd(InterstitialId);

        AdRequest request2 = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request2);
    }
    
    public void AlterNateInst()
    {
        // The flag starts true, so calls 1, 3 and 5 try to show an ad, while calls 2 and 4 only
        // reset the flag.
        if (alterInst)
        {
             ShowInterstitial();
            alterInst = false;
        }
        else
        {
            alterInst = true;
        }
    }


    public void HideInterstitial()
    {
        // A new interstitial is loaded after the destroy, so interstitial stays non-null for later
        // calls.
        interstitial.Destroy();

        this.interstitial = new InterstitialAd(InterstitialId);
        AdRequest request2 = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request2);
    }


}
