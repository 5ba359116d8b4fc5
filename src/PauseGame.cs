/*
 * Pause menu and scene navigation for the level scene. PGame and RGame stop and resume play
 * through the time scale and listener volume, swapping the ad banners. The other buttons load
 * scenes and leave static flags for the next scene to read.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseGame : MonoBehaviour
{
    public GameObject Paused;
    public GameObject Ambulance;
    public Button P;
    public bool Pause;
    public static bool IsNextLevelButtonClick;
    public static bool IsSplashShow= false;

    /// <summary>
    /// SoundCheck 0 unmutes and 2 mutes; any other value leaves the volume as it was.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("SoundCheck") == 0)
        {
            AudioListener.volume = 1;
        }

        if (PlayerPrefs.GetInt("SoundCheck") == 2)
        {
            AudioListener.volume = 0;
        }
    }
    public void PGame()
    {
        AdsScript.RemoveSmartBanner();
        
        Debug.Log("paused");
        // A time scale of 0.0001 rather than 0 stalls scaled waits such as the level countdown.
        Time.timeScale = .0001f;
        Paused.SetActive(true);
        AudioListener.volume = 0;
        AdsScript.ShowAdOnLevelCompleteOrPause();
        AdsScript.ShowBottomLeftBanner();
    }

    private void pauseads()
    {

    }

    public void RGame()
    {
        AdsScript.RemoveBottomLeftBanner();
        AdsScript.ShowSmartBanner();
        // Volume comes back only when SoundCheck is 0, so a muted setting stays muted after
        // resuming.
        if (PlayerPrefs.GetInt("SoundCheck") == 0)
        {
            AudioListener.volume = 1;
        }
        Pause = false;
        Paused.SetActive(false);
        Debug.Log("Resumed");
        Time.timeScale = 1;
    }

    public void Reload()
    {
        AdsScript.RemoveBottomLeftBanner();
        SceneManager.LoadScene("scene1");
    }

    public void Home()
    {
        AdsScript.RemoveBottomLeftBanner();
        SceneManager.LoadScene("Loading");
        IsSplashShow = true;
    }

    public void Next()
    {
        AdsScript.RemoveBottomLeftBanner();
        // A static field, so the value survives the MainMenu load.
        IsNextLevelButtonClick = true;
        SceneManager.LoadScene("MainMenu");
    }

}
