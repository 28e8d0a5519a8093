// Stand-in of the Google Mobile Ads plugin: the reward video. There is no ad network: a request is
// never filled, so IsLoaded stays false until a test hands it an ad with GiveTestAd. Show plays
// that ad at once and raises OnAdRewarded with its reward.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        private static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();

        // The ad ready to show, or null.
        private Reward ad;

        public event EventHandler<Reward> OnAdRewarded;

        public static RewardBasedVideoAd Instance
        {
            get { return instance; }
        }

        public void LoadAd(AdRequest request)
        {
        }

        public bool IsLoaded()
        {
            return ad != null;
        }

        /// <summary>
        /// Does nothing without a loaded ad; a shown ad is used up.
        /// </summary>
        public void Show()
        {
            if (ad == null)
            {
                return;
            }

            Reward reward = ad;
            ad = null;
            if (OnAdRewarded != null)
            {
                OnAdRewarded(this, reward);
            }
        }

        /// <summary>
        /// Test only: an ad arrives as if a request had been filled, paying reward when shown.
        /// </summary>
        public void GiveTestAd(Reward reward)
        {
            ad = reward;
        }
    }
}
