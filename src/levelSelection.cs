/*
 * Runs the main menu and level-select screens by switching between two panels, restoring the saved
 * sound choice and unlocking level buttons from the saved progress count. Settings and progress
 * are read from PlayerPrefs in Awake and Start, and Update reapplies the unlocks once whenever the
 * static BuyLevel flag is raised. Choosing a level saves its number, and a coroutine then shows a
 * loading overlay and ads for about four seconds before loading the gameplay scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelSelection : MonoBehaviour
{
    public GameObject pannel;
    public GameObject levelsel;
    public GameObject SoundOn;
    public GameObject SoundOff;
    public GameObject loding;

    public GameObject RemoveAdsBtn;
    public GameObject unlockLevelsBtn;

    /// <summary>
    /// Static, so any script can raise it; Update clears it and then refreshes the unlocked level
    /// buttons.
    /// </summary>
    public static bool BuyLevel = false;

    public Button[] b;

    /// <summary>
    /// Matched by index with b, so it must be at least as long as b.
    /// </summary>
    public GameObject[] GameButton;

    private void Awake()
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
            {
                RemoveAdsBtn.GetComponent<Button>().interactable = false;
                RemoveAdsBtn.GetComponent<Animator>().enabled = false;
            }

            // A progress count above 8 leaves nothing to buy, so the unlock offer is disabled.
            if (PlayerPrefs.GetInt("MissionCheck") > 8)
            {
                unlockLevelsBtn.GetComponent<Button>().interactable = false;
                unlockLevelsBtn.GetComponent<Animator>().enabled = false;
            }

        AudioListener.volume = 1;

        // This flag is used once and then cleared, so only the next menu load opens straight on
        // level select.
        if(PauseGame.IsNextLevelButtonClick)
        {
            PauseGame.IsNextLevelButtonClick = false;
            pannel.SetActive(false);
            levelsel.SetActive(true);

            AdsScript.ShowBottomRightBanner(); 
            
        }
        else
        {
            AdsScript.ShowBottomRightBanner(); 
            
        pannel.SetActive(true);
        levelsel.SetActive(false); 
        }
             
    }

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("level sel mission ");
        // Resetting the time scale lets the WaitForSeconds delays in Loadding run even if an
        // earlier scene left the game paused.
        Time.timeScale = 1;
        Debug.Log(PlayerPrefs.GetInt("MissionCheck"));

        if (PlayerPrefs.GetInt("SoundCheck") == 1)
        {
            SoundOn.SetActive(true);
            SoundOff.SetActive(false);
            AudioListener.volume = 1;
        }
        else if (PlayerPrefs.GetInt("SoundCheck") == 2)
        {
            SoundOff.SetActive(true);
            SoundOn.SetActive(false);
            AudioListener.volume = 0;
        }

        // Index 0 is skipped. Level i opens when i is at most the saved count: with a count of 3,
        // buttons 1 to 3 become clickable and their GameButton overlays are hidden.
        for (int i = 1; i < b.Length; i++)
        {
            if (i <= PlayerPrefs.GetInt("MissionCheck"))
            {
                b[i].interactable = true;
                GameButton[i].SetActive(false);
            }
        }
    }

    void Update()
    {
        if (BuyLevel == true)
        {
            BuyLevel = false;

             for (int i = 1; i < b.Length; i++)
        {
            if (i <= PlayerPrefs.GetInt("MissionCheck"))
            {
                b[i].interactable = true;
                GameButton[i].SetActive(false);
            }
        }
        }
    }


    public void Play()
    {
        AdsScript.ShowBottomRightBanner(); 
        pannel.SetActive(false);
        levelsel.SetActive(true);
    }


    public void Back()
    {
        pannel.SetActive(true);
        levelsel.SetActive(false);
    }

    public void SoundOnn()
    {
        SoundOff.SetActive(false);
        SoundOn.SetActive(true);
        AudioListener.volume = 1;
        PlayerPrefs.SetInt("SoundCheck", 0);
    }

    /// <summary>
    /// The level is saved under the "Level" key before loading, so it outlasts the scene change.
    /// </summary>
    public void setlevel(int level)
    {
        AdsScript.RemoveBottomRightBanner();  

        PlayerPrefs.SetInt("Level", level);
        StartCoroutine(Loadding());
    }

    public void SoundOf()
    {
        SoundOn.SetActive(false);
        SoundOff.SetActive(true);
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("SoundCheck", 2);
    }

    public void RateUs()
    {
        Application.OpenURL("market://details?id=com.example.ambulance.rescue");
    }

    public void MoreDev()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void Quit()
    {
        Application.Quit();
    }

    IEnumerator Loadding()
    {
        Debug.Log("Loading");
        loding.SetActive(true);

        AdsScript.ShowCenterNativeAd();
        // Two waits of 2 seconds each, about four seconds in total before the scene loads.
        yield return new WaitForSeconds(2);

        AdsScript.ShowAdmob();
        yield return new WaitForSeconds(2);

        AdsScript.RemoveCenterNativeAd();
        
        Debug.Log("Yellow orbit 21");
        SceneManager.LoadScene("scene1");
    }

}
