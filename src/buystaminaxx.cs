/*
 * Backs the out-of-stamina popup. It can close itself, open scene 1 by build index, or play the
 * "rewardedVideo" ad, which adds 2 stamina only when watched to the end.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class buystaminaxx : MonoBehaviour
{
    public void xOutStamina()
    {
        this.gameObject.SetActive(false);
    }
    public void okOutStamina()
    {
        ShowUnityAds();
    }
    public void goShop()
    {
        SceneManager.LoadScene(1);
    }
    void HandleUnityVideoResult(ShowResult result)
    {
        switch (result)
        {  
            case ShowResult.Finished:
                PlayerPrefs.SetInt("stamina", PlayerPrefs.GetInt("stamina") + 2);
                Debug.Log(" da xem het");
                break;

            case ShowResult.Skipped:
                break;

            case ShowResult.Failed:
                break;
        }
    }
    void ShowUnityAds()
    {
        // If the ad is not ready, the click does nothing.
        if (!Advertisement.IsReady("rewardedVideo"))
        {
            return;
        }
        ShowOptions options = new ShowOptions();

        options.resultCallback = HandleUnityVideoResult;
        Advertisement.Show("rewardedVideo", options);
    }

}
