/*
 * Runs a donate panel where the user can watch a rewarded video ad as support. Opening it resets
 * it to the support view and shows the banner. Ads checks the network and then plays the
 * "rewardedVideo" placement, and HandleShowResult switches to the thanks view only when the ad
 * finishes. Escape and OkBtn both deactivate the panel.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class DonateUs : MonoBehaviour
{
    public GameObject conect, thanks, support;

    /// <summary>
    /// The three views are reset on every opening, so a thanks or no-connection view from an
    /// earlier visit never carries over.
    /// </summary>
    private void OnEnable()
    {
        support.SetActive(true);
        conect.SetActive(false);
        thanks.SetActive(false);
        AdInitailizer.instance.ShowBanner();
     
    }

    private void OnDisable()
    {
    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OkBtn();
        }
    }

    public void Ads()
    {

        // With no network, the connection message replaces the support view and no ad is
        // requested.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            conect.SetActive(true);
            support.SetActive(false);
        }
        else
        { 
         
            if (Advertisement.IsReady())
            {
                ShowRewardedAd();
            }
        }
    }

    // Implement a function for showing a rewarded video ad:
    public void ShowRewardedAd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Only a finished ad changes the views; a skipped or failed ad is only logged and the
            // support view stays up.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                thanks.SetActive(true);
                support.SetActive(false);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    public void OkBtn()
    {
        this.gameObject.SetActive(false);
    }
}
