// Stand-in for the Google Mobile Ads SDK: an interstitial ad. Nothing is fetched and no network is
// used: loading succeeds at once and showing closes the ad at once.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        private bool _isLoaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request)
        {
            _isLoaded = true;
        }

        public bool IsLoaded()
        {
            return _isLoaded;
        }

        public void Show()
        {
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            _isLoaded = false;
        }
    }
}
