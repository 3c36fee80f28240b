/*
 * Initializes Unity Ads at Start and raises onVideoReady once, on the first frame the rewarded
 * placement reports ready. ShowRewardedVideo plays that placement only while
 * UISeter.instanse.vidieoTime is above 0. A finished view adds 10 diamonds, shows which view of
 * the day it was, lowers the count and raises onreward; skips and failures are only logged.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Events;

public class UnityAdsScript : MonoBehaviour
{
    public string gameId = "YOUR_GAME_ID";
    string videoId = "Rewardedvideo";
    string bannerId = "Banner";
    public bool testMode = true;
    public UnityEvent onreward;
    public UnityEvent onVideoReady;
    bool isVideoInvoke = false;

    void Start()
    {
        Advertisement.Initialize(gameId, testMode);
    }

    public void ShowRewardedVideo()
    {
        // Does nothing, not even a message, while the ad is not ready.
        if (Advertisement.IsReady(videoId))
        {
            if (UISeter.instanse.vidieoTime > 0)
            {
                var options = new ShowOptions();
                options.resultCallback = HandleShowResult;
                Advertisement.Show(videoId, options);
            }else{
                        MSGManage.instanse.show("当天休养次数达上限");
            }
        }
    }
    private void Update()
    {
        // isVideoInvoke limits this to one call for the component's lifetime, even if readiness
        // later drops and returns.
        if (isVideoInvoke == false && Advertisement.IsReady(videoId))
        {
            onVideoReady.Invoke();
            isVideoInvoke = true;
        }
    }
    public void ShowBanner()
    {
        if (Advertisement.IsReady(bannerId))
        {
            Advertisement.Banner.Show(bannerId);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        MSGManage.instanse.show("HandleShowResult");
        if (result == ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");
            UISeter.instanse.diamonds += 10;
            // Read before the decrement: with 10 left the message says the 1st, and with 1 left
            // the 10th.
            MSGManage.instanse.show(string.Format("第{0}次-->获得钻石{1}", 11 - UISeter.instanse.vidieoTime, 10));
            UISeter.instanse.vidieoTime--;
            onreward.Invoke();
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }

    public void OnUnityAdsDidError(string message)
    {
    }

    public void OnUnityAdsDidStart(string placementId)
    {
        // Optional actions to take when the end-users triggers an ad.
    }
}
