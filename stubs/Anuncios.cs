// Stand-in for Google Mobile Ads (GoogleMobileAds.Api), not the SDK: no network, it plays the
// part of the SDK's test ads. Loading always succeeds; showing a rewarded video rewards at once.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        internal static readonly List<BannerView> todos = new List<BannerView>();
        /// <summary>Banners on screen now.</summary>
        public static int Shown { get { int n = 0; foreach (BannerView b in todos) if (b.visible) n++; return n; } }
        bool visible;

        public BannerView(string adUnitId, AdSize adSize, int x, int y) => todos.Add(this);
        /// <summary>
        /// Loading a banner does nothing here, and the banner stays hidden until Show, whereas the
        /// SDK displays a banner once its ad loads.
        /// </summary>
        public void LoadAd(AdRequest request) { }
        public void Show() => visible = true;
        public void Hide() => visible = false;
        public void Destroy() { visible = false; todos.Remove(this); }
    }

    public class InterstitialAd
    {
        /// <summary>Interstitials shown since the last reset.</summary>
        public static int Shown { get; internal set; }
        bool cargado;

        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) => cargado = true;
        public bool IsLoaded() => cargado;
        public void Show() { if (cargado) { cargado = false; Shown++; } }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; private set; } = new RewardBasedVideoAd();
        bool cargado;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        internal static void Reiniciar()
        {
            Instance = new RewardBasedVideoAd();
            BannerView.todos.Clear();
            InterstitialAd.Shown = 0;
        }

        /// <summary>
        /// LoadAd raises OnAdLoaded before it returns, and Show raises OnAdRewarded and then
        /// OnAdClosed before it returns, whereas the SDK raises these events later, once the ad has
        /// loaded or the video has been watched.
        /// </summary>
        public void LoadAd(AdRequest request, string adUnitId)
        {
            cargado = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => cargado;

        /// <summary>The viewer watches to the end: rewarded, then closed.</summary>
        public void Show()
        {
            if (!cargado) return;
            cargado = false;
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Reward : EventArgs { }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class AdErrorEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
