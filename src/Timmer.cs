/*
 * Counts myTimer down once per second and, on reaching zero, slows time almost to a stop, shows
 * the mission-failed panel with ads and hides the play panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class Timmer : MonoBehaviour
{
    public Text timerText;
    public GameObject misionFailed, playPannel;
    public float myTimer = 9.0f;
    /// <summary>
    /// Handle kept so that Stop can end this exact coroutine.
    /// </summary>
    Coroutine timerRoutine;
    // Start is called before the first frame update
    void Start()
    {
        timerText.GetComponent<Text>();
        timerRoutine = StartCoroutine(Timer());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Stop()
    {
        if (timerRoutine != null)
        {
            StopCoroutine(timerRoutine);
        }
    }
    IEnumerator Timer()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            // The decrement comes before the display: from 9 the text reads 8 after one second and
            // 0 after nine, which ends the loop at once.
            myTimer--;
            timerText.text = myTimer.ToString("f0");
            if (myTimer <= 0.0f)
            {
                Time.timeScale = .0001f;
                misionFailed.SetActive(true);
                AdsScript.RemoveSmartBanner();
                AdsScript.ShowBottomLeftNativeAd();
                AdsScript.ShowTopLeftNativeAd();
                AdsScript.ShowAdOnLevelFail();
                playPannel.SetActive(false);
                // break ends the coroutine, so the failure steps run only once.
                break;
            }
        }
    }
}
