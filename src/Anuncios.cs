/*
 * Keeps one lasting Google Mobile Ads controller that loads and shows a banner, an interstitial
 * and a rewarded video, and passes the reward on to the mission screen. Awake registers the first
 * instance and keeps it across scene loads, and Start then requests the banner and the rewarded
 * video. ShowRewardedAd hides the banner while the video plays. When the video closes, a new video
 * is requested and the banner comes back. The interstitial is loaded only by RequestFullScreenAd,
 * which must run before ShowFullScreenAd.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class Anuncios : MonoBehaviour
{
    /// <summary>
    /// Other scripts reach the ad calls through this field, which Awake sets to the first instance.
    /// </summary>
    public static Anuncios instance;
    public static bool publicidad;
    #region UNITY MONOBEHAVIOR METHODS
    string appId= "ca-app-pub-XXXXXXXXXXXXXXXX~XXXXXXXXXX"; 
    string bannerID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
   string fullscreenAdID = "ca-app-pub-3940256099942544/1033173712";
    string rewardedadID = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
    /// <summary>
    /// RequestBanner replaces this each time it runs, and HideBanner, ShowBanner and DestroyBanner
    /// act on whichever one is current.
    /// </summary>
    BannerView bannerView;
    InterstitialAd fullscreenAd;
    RewardBasedVideoAd rewardedAd;

    void Start()
    {
        
         RequestBanner();
         RequestRewardedAD();
    }
    #endregion
    /// <summary>
    /// A later copy removes only this component with Destroy(this), while its GameObject stays.
    /// </summary>
    public void Awake()
    {
        if (instance == null) { instance = this; DontDestroyOnLoad(this.gameObject); }
        else Destroy(this);
    }

    #region PUBLIC METHOD
    /// <summary>
    /// Does the same two requests as Start, so the banner is rebuilt and a fresh video is
    /// requested.
    /// </summary>
    public void recarga_anuncios()
    {
        RequestBanner();
        RequestRewardedAD();
    }
    #endregion

    void Update()
    {
    }
    #region BANNER

    private void RequestBanner()
    {
        // The banner made before, if any, is released first.
        if (bannerView != null) bannerView.Destroy();
        // The last two arguments are the x and y position, here 0, 0.
        bannerView = new BannerView(bannerID, AdSize.Banner, 0, 0);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        // Show is called right after LoadAd, without waiting for the load to finish.
        bannerView.Show();
    }

    /// <summary>
    /// Needs RequestBanner to have run first, because bannerView is null until then.
    /// </summary>
    public void HideBanner()
    {
        this.bannerView.Hide();
    }
    public void ShowBanner()
    {
        this.bannerView.Show();
    }
    public void DestroyBanner()
    {
        this.bannerView.Destroy();
    }
    #endregion

    #region FULLSCREEN
    public void RequestFullScreenAd()
    {
        // A new interstitial is created on every call, replacing the one before.
        fullscreenAd = new InterstitialAd(fullscreenAdID);
        AdRequest request = new AdRequest.Builder().Build();
        this.fullscreenAd.LoadAd(request);
    }
    public void ShowFullScreenAd()
    {
        // If the ad is still loading or failed, this only logs and nothing is shown.
        if (fullscreenAd.IsLoaded())
        {
            fullscreenAd.Show();
        }
        else
        {
            Debug.Log("FullscreenAd not loaded");
        }
    }
    #endregion

    #region REWARDED VIDEO
    public void RequestRewardedAD()
    {
        // RewardBasedVideoAd.Instance is one shared object, so handlers attached here stay
        // attached between calls.
        rewardedAd = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        this.rewardedAd.LoadAd(request, this.rewardedadID);
        // Each handler is removed before it is added, so the repeated calls from
        // HandleRewardBasedVideoClosed leave exactly one subscription for each of the four events.
        this.rewardedAd.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
        this.rewardedAd.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
        this.rewardedAd.OnAdClosed -= this.HandleRewardBasedVideoClosed;
        this.rewardedAd.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
        this.rewardedAd.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        this.rewardedAd.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardedAd.OnAdClosed += this.HandleRewardBasedVideoClosed;
        this.rewardedAd.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
    }
    public void ShowRewardedAd()
    {
        if (rewardedAd.IsLoaded())
        {
            // HandleRewardBasedVideoClosed shows the banner again.
            HideBanner();
            rewardedAd.Show();
        }
        else
        {
            Debug.Log("Rewarded ad is not ready yet");
        }
    }


    public void HandleRewardBasedVideoOpening(object sender, System.EventArgs args)
    {
        Debug.Log("HandleRewardedAdOpening event received");
    }

    public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
    {
        Debug.Log("HandleRewardedAdLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("HandleRewardedAdFailedToLoad event received with message: " + args.Message);
    }
    public void HandleRewardBasedVideoFailedToShow(object sender, AdErrorEventArgs args)
    {
        Debug.Log("HandleRewardedAdFailedToShow event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // The Reward args are not read, so the game learns of the reward only through this flag.
        InitScrMision.instance.recompensa = true;
    }

    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
        // The next video is requested first, so it can load while play goes on.
        RequestRewardedAD();
        ShowBanner();
    }
    #endregion


}
