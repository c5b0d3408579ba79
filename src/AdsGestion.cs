/*
 * Shows a Unity rewarded video ad on request and, when it plays to the end, grants one of three
 * rewards: miGestor.siConti, a random coin bonus, or miGestor.NewCamiset. Each public Reward
 * method stores a key naming the pending reward in endreward before showing the ad, and the result
 * callback reads that key back. If no ad is ready, the Interners object is shown and hidden again
 * after three seconds. A count of finished ads is kept in PlayerPrefs under "Comprados".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsGestion : MonoBehaviour
{
    public GestorLandia miGestor;
    /// <summary>
    /// Written just before Show and read in the callback, so a second request before the callback
    /// arrives replaces the pending reward.
    /// </summary>
    string endreward;
    public GameObject Interners;
    int comprados;

    void Start()
    {
        // Loads the stored count, 0 if the key is absent, so increments continue from the saved
        // value.
        comprados=PlayerPrefs.GetInt("Comprados");
    }
        
    public void RewardConti()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            endreward="contilevel";
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            Interners.SetActive(true);
            StartCoroutine(Quiatelo());
        }
    }
    public void RemoAviso()
    {
        Interners.SetActive(false);
    }
    /// <summary>
    /// Hides the notice after 3 seconds; RemoAviso can hide it earlier.
    /// </summary>
    IEnumerator Quiatelo()
    {
        yield return new WaitForSeconds(3);
        Interners.SetActive(false);
    }
    public void RewardCoin()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            endreward="monedas";
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            Interners.SetActive(true);
            StartCoroutine(Quiatelo());
        }
    }
    public void RewardCami()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            endreward="nuevocami";
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            Interners.SetActive(true);
            StartCoroutine(Quiatelo());
        }
    }
    void HandleShowResult (ShowResult result)
    {
        switch (result)
        {
            // Only a finished ad grants the reward; skipped or failed ads give nothing.
            case ShowResult.Finished:
                Debug.Log ("The ad was successfully shown.");
                CambiaReward(endreward);
                break;
            case ShowResult.Skipped:
                Debug.Log ("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError ("The ad failed to be shown.");
                break;
        }
    }
    void CambiaReward(string lareward)
    {
        comprados++;
        PlayerPrefs.SetInt("Comprados",comprados);
        // An unmatched key grants nothing, though the count has already been increased.
        switch (lareward)
        {
        case "contilevel":
            miGestor.siConti();
            break;
        case "monedas":
            TomaMonedas();
            break;
        case "nuevocami":
            miGestor.NewCamiset();
            break;
        }
    }
    void TomaMonedas()
    {
        // The integer overload excludes the upper bound, so the bonus is 40 to 79 coins.
        int ran=Random.Range(40,80);
        Monedero.m_cmonedas=Monedero.m_cmonedas+ran;
        // Saves the new balance so it persists across sessions.
        PlayerPrefs.SetInt("Perras",Monedero.m_cmonedas);
        GestorLandia.comproAds++;
    }
}
