using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Kept across scenes: the reward video offered on the result panel. Watching one to the end pays
/// the run's result once more through Result_Panel.GetDoubleResult.
/// </summary>
public class AdmobReward : MonoBehaviour
{
    public static AdmobReward instance = null;

    private RewardBasedVideoAd rewardBasedVideo;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);

        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;

        // The first ad is requested at start, so it may be ready when the first result shows.
        LoadVideoAd();
    }

    public bool IsLoadedAds()
    {
        return rewardBasedVideo.IsLoaded();
    }

    public void LoadVideoAd()
    {
        rewardBasedVideo.LoadAd(new AdRequest());
    }

    /// <summary>
    /// Without a loaded ad the plugin shows nothing and no reward comes.
    /// </summary>
    public void ShowVideoAd()
    {
        rewardBasedVideo.Show();
    }

    private void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        Debug.Log("Ads Reward " + args.Type + " " + args.Amount);
        UI_ResultManager.instance.resultPanel.GetDoubleResult();
    }
}
