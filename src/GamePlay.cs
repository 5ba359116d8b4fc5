/*
 * Runs one level of a driving mission from the player car's own object. Start reads the saved
 * level index, picks music, activates that level's objects, moves the car to its start point and
 * starts a countdown that ticks once per second. Entering a pickup area fills a parking gauge
 * while the car is nearly stopped, then hands control to a walking sequence. The static flags
 * Drop, Win, Fail and Close, polled in Update, move the level through drop-off, completion,
 * failure and door closing. Completion and failure both freeze the car, stop the countdown, show a
 * result panel and ads, and slow time almost to a stop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SWS;

public class GamePlay : MonoBehaviour
{
    public AudioSource Source;
    public AudioClip[] Clip;

    /// <summary>
    /// Buttons for choosing the steering input; Steer, Tilt and BothWay each leave only the button
    /// for the next mode in the cycle visible.
    /// </summary>
    public GameObject ster, tillt, BothW;

    public GameObject Comp1;
    public GameObject PlayPanel;
    public GameObject LevelCompletePanel, GameOverPanel;

    public GameObject NextBtn;

    public GameObject InstructionPanel;
    public GameObject SliderPanel;
    public GameObject T_Display;

    public GameObject ParkImg, Walking, CameraWalk, MainCamera, Serin, DropPoint;
    public GameObject Man, Female, Sitting;

    public Text TimerText, CheckText, InsText, TextToDisplay;

    /// <summary>
    /// Level, PlayerStartingPoint, SetLevelTime and Path are all indexed by the saved level number,
    /// so each needs an entry for every level that can be saved.
    /// </summary>
    public GameObject[] Level;

    /// <summary>
    /// Seconds left in the countdown; TimerCo shows this value and then decrements it once per
    /// second.
    /// </summary>
    int LevelTime;

    public int[] SetLevelTime;

    /// <summary>
    /// Current level index, read from PlayerPrefs "Level" in Start; GetInt yields 0 when the key
    /// has never been set.
    /// </summary>
    int LevelCheck;

    public Transform[] PlayerStartingPoint;

    public GameObject water;

    int Checkpoint;

    public GameObject []CheckPoint;
    int i, j;
    int PickdPoints, TotalCheckPoints, TotalChilds;
    /// <summary>
    /// Drop here, and Win, Fail and Close below, are static one-shot signals: Update checks them
    /// every frame, clears them and runs the matching reaction once.
    /// </summary>
    public static bool Drop = false;

    Transform CPs;
    Transform Child;

    /// <summary>
    /// counter is the number of pickup contacts counted so far and count is the total shown beside
    /// it in CheckText.
    /// </summary>
    int counter, count;

    /// <summary>
    /// While true, Update keeps the guide arrow facing target, which starts as the object named
    /// "P1" and switches to DropPoint after a drop.
    /// </summary>
    bool ArrowOn = true;
    public int ConeColide = 5;

    Transform target;
    public GameObject Arrow;

    public GameObject RccCamera, Camera1, Camera2;
    public int cam;
    public static bool Win;
    public static bool Fail;
    public static bool Close;
    public Slider SliderGame;

    /// <summary>
    /// BusPark arms the parking gauge in OnTriggerStay and is re-armed on leaving a ParkingArea;
    /// ParkFlag, while true, lets the next pickup contact add one to counter and is then cleared.
    /// </summary>
    public bool BusPark;
    public bool ParkFlag;
    public PathManager[] Path;
    void Awake()
    {
    }
    void Start()
    {
        // Time.timeScale is global and the result and pause screens leave it at 0.0001, so it is
        // reset whenever the level starts.
        Time.timeScale = 1;
        ArrowOn = true;
        AdsScript.ShowSmartBanner();
        LevelCheck = PlayerPrefs.GetInt("Level");
        // Levels 1, 3, 5, 7 and 9 play Clip[1]; every other level, including every level above 9,
        // plays Clip[0].
        if (LevelCheck == 1 || LevelCheck == 3 || LevelCheck == 5 || LevelCheck == 7 || LevelCheck == 9)
        {
            Source.clip = Clip[1];
            Source.Play();
        }
        else
        {
            Source.clip = Clip[0];
            Source.Play();
        }

        // Switches off level objects 0 through the current index before enabling only the current
        // one; at level 2, Level[0], Level[1] and Level[2] are turned off and then Level[2] is
        // turned back on.
        for (int i = 0; i <= LevelCheck; i++)
        {
            Level[i].SetActive(false);
        }

        transform.position = PlayerStartingPoint[LevelCheck].transform.position;
        transform.rotation = PlayerStartingPoint[LevelCheck].transform.rotation;

        Level[LevelCheck].SetActive(true);

        LevelTime = SetLevelTime[LevelCheck];

        // GameObject.Find only returns active objects, so running it after the level is enabled
        // lets it find a "P1" placed under that level.
        target = GameObject.Find("P1").transform;
        // The walker is given this level's path but is paused at once; the parking sequence in
        // OnTriggerStay activates it later.
        Walking.GetComponent<splineMove>().SetPath(Path[LevelCheck]);
        Walking.GetComponent<splineMove>().Pause(0);
        // Level 5 opens the instruction panel and leaves the countdown to Insok or InstExit; every
        // other level starts it here. The timer is started by name so that
        // StopCoroutine("TimerCo") elsewhere can stop it.
        if(LevelCheck != 5)
        StartCoroutine("TimerCo");
        else
        {
            InstructionPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the instruction panel and starts the countdown by name, the same as InstExit.
    /// </summary>
    public void Insok()
    {
        InstructionPanel.SetActive(false);
        StartCoroutine("TimerCo");
    }
    /// <summary>
    /// Wheel steering on and accelerometer off; only the tilt button stays visible, for switching
    /// to the next mode.
    /// </summary>
    public void Steer()
    {
        RCC_Settings.Instance.useSteeringWheelForSteering = true;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        ster.SetActive(false);
        tillt.SetActive(true);
        BothW.SetActive(false);
    }
    /// <summary>
    /// Accelerometer steering on; only the button for the mode with both RCC steering options off
    /// stays visible.
    /// </summary>
    public void Tilt()
    {

        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        RCC_Settings.Instance.useAccelerometerForSteering = true;

        BothW.SetActive(true);
        tillt.SetActive(false);
        ster.SetActive(false);
    }
    /// <summary>
    /// Both RCC steering flags off; only the wheel button stays visible, so the cycle restarts at
    /// Steer.
    /// </summary>
    public void BothWay()
    {
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        ster.SetActive(true);
        tillt.SetActive(false);
        BothW.SetActive(false);
    }

    void Update()
    {
        if(ArrowOn)
        {
            Arrow.transform.LookAt(target.transform);
        }

        // The walking camera is turned off and Serin turned on. The passenger and DropPoint setup
        // runs only while DropPoint is still inactive, so a repeated Drop only retargets the
        // arrow. In that setup levels 3, 8 and 9 show Man, level 5 shows Female, control returns
        // to the car and the door animator's Open is cleared.
        if (Drop)
        {
            Drop = false;
            CameraWalk.SetActive(false);
            Serin.SetActive(true);
            if (!DropPoint.activeInHierarchy)
            {
                if (LevelCheck == 3 || LevelCheck == 8 || LevelCheck == 9)
                {
                    Man.SetActive(true);
                }
                if (LevelCheck == 5)
                {
                    Female.SetActive(true);
                }
                
                DropPoint.SetActive(true);
                GetComponent<RCC_CarControllerV3>().canControl = true;
                GetComponent<Animator>().SetBool("Open", false);
            }
            
            target = DropPoint.transform;
        }

        // The walking camera is hidden and the Sitting object shown before Complete runs.
        if (Win)
        {
            Win = false;
            CameraWalk.SetActive(false);
            Sitting.SetActive(true);
            StartCoroutine(Complete());
        }
        if (Fail)
        {
            Fail = false;
            StartCoroutine(Failed());
        }
        // Close only clears the door animator's Open flag.
        if (Close)
        {
            Close = false;
            GetComponent<Animator>().SetBool("Open", false);
        }
    }

    /// <summary>
    /// Cycles cameras through cam: 0 to 1 swaps the RCC camera for Camera1, 1 to 2 swaps Camera1
    /// for Camera2, and 2 to 3 restores the RCC camera and resets cam to 0. This assumes cam starts
    /// at 0 with only RccCamera active.
    /// </summary>
    public void CameraChange()
    {
        cam++;
        if (cam == 1)
        {
            RccCamera.SetActive(false);
            Camera1.SetActive(true);
        }
        else if (cam == 2)
        {
            Camera1.SetActive(false);
            Camera2.SetActive(true);
        }
        else if (cam == 3)
        {
            RccCamera.SetActive(true);
            Camera2.SetActive(false);
            cam = 0;
        }
    }

    /// <summary>
    /// Copies every child of the object named "CheckPoints" into CheckPoint, in child order, and
    /// sets count, the total shown in CheckText.
    /// </summary>
    void GetAllCheckpoints()
    {
        CPs = GameObject.Find("CheckPoints").transform;
        TotalCheckPoints = CPs.childCount;
        count = TotalCheckPoints;
        Debug.Log("chechpointCount "+TotalCheckPoints);
        CheckPoint = new GameObject[TotalCheckPoints];
        for (int i = 0; i < TotalCheckPoints; i++)
        {
            CheckPoint[i] = CPs.GetChild(i).gameObject;
        }
    }


    /// <summary>
    /// Runs as a coroutine while the car overlaps a collider tagged "PickUp".
    /// </summary>
    IEnumerator OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "PickUp")
        {
            if (ParkFlag)
            {
                ParkFlag = false;
                counter++;
                CheckText.text = counter + " / " + count;
            }

            if (BusPark)
            {
                // Below speed 1 the gauge fills at 0.3 per second, so from empty it reaches 1
                // after about 3.3 seconds of standing still; moving drains it at 0.15 per second.
                // Image clamps fillAmount to the range 0 to 1, which lets the exact comparison
                // with 1 succeed.
                if (gameObject.GetComponent<RCC_CarControllerV3>().speed < 1f)
                {
                    ParkImg.SetActive(true);
                    ParkImg.GetComponent<Image>().fillAmount += Time.deltaTime * .3f;
                    if (ParkImg.GetComponent<Image>().fillAmount == 1)
                    {
                        // Once the gauge is full, BusPark is cleared so the sequence fires once
                        // per arming, the car is locked and the door opens. After 1 second the
                        // main camera animates, and after 2 more the walker and its camera take
                        // over; both waits use scaled time.
                        this.GetComponent<RCC_CarControllerV3>().canControl = false;
                        BusPark = false;
                        ParkImg.SetActive(false);
                        this.GetComponent<Animator>().SetBool("Open", true);
                        yield return new WaitForSeconds(1f);
                        MainCamera.GetComponent<Animator>().SetBool("On", true);
                        Serin.SetActive(false);
                        yield return new WaitForSeconds(2f);
                        Walking.SetActive(true);
                        CameraWalk.SetActive(true);
                        MainCamera.GetComponent<Animator>().SetBool("On", false);
                        Serin.SetActive(false);
                    }

                }
                else
                {
                    ParkImg.GetComponent<Image>().fillAmount -= Time.deltaTime * .15f;

                }

            }

        }

    }

    /// <summary>
    /// Leaving a ParkingArea empties and hides the gauge and re-arms BusPark for the next stop.
    /// </summary>
    void OnTriggerExit(Collider Other)
    {
        if (Other.gameObject.tag == "ParkingArea")
        {
            ParkImg.SetActive(false);
            ParkImg.GetComponent<Image>().fillAmount = 0.0f;
            BusPark = true;
        }
    }

    /// <summary>
    /// Touching a trigger tagged "DropPoint" finishes the level through Complete2.
    /// </summary>
    void OnTriggerEnter(Collider Other)
    {
        if (Other.gameObject.CompareTag("DropPoint"))
        {
            StartCoroutine(Complete2());
        }
    }

    /// <summary>
    /// Shows the current value, then decrements it. With LevelTime 3 the text reads 3, 2, 1 and 0
    /// over four seconds, LevelTime ends at -1, and Failed starts. The waits use scaled time, so a
    /// time scale of 0.0001 all but halts the count.
    /// </summary>
    IEnumerator TimerCo()
    {
        while (LevelTime >= 0)
        {
            yield return new WaitForSeconds(1f);
            TimerText.text = (LevelTime--).ToString("0");
        }
        StartCoroutine(Failed());
    }
    /// <summary>
    /// Fails the level five seconds after being started.
    /// </summary>
    IEnumerator WaterTime()
    {
        Debug.Log("water coroutine start ");
        yield return new WaitForSeconds(5f);
        StartCoroutine(Failed());
    }

    /// <summary>
    /// Completion on the drop-off path mutes audio, freezes the rigidbody, closes the door and
    /// stops the countdown before the 3 second banner, so time cannot run out meanwhile. Level 5
    /// shows SliderPanel in place of Comp1.
    /// </summary>
    IEnumerator Complete2()
    {
        AudioListener.volume = 0;
        transform.GetComponent<Rigidbody>().isKinematic = true;
        transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        this.GetComponent<Animator>().SetBool("Open", false);
        StopCoroutine("TimerCo");

        if (LevelCheck == 5)
        {
            SliderPanel.SetActive(true);
            yield return new WaitForSeconds(3f);
            SliderPanel.SetActive(false);
        }
        else
        {
            Comp1.SetActive(true);
            yield return new WaitForSeconds(3f);
            Comp1.SetActive(false);
        }       
        LevelCompletePanel.SetActive(true);
        Arrow.SetActive(false);
        
        // Level 19 has no following level, so the Next button is hidden.
        if (PlayerPrefs.GetInt("Level") == 19)
        {
            NextBtn.SetActive(false);
        }
        // Unlock progress advances only when the level just finished is the highest unlocked one:
        // with MissionCheck 4, finishing Level 4 sets it to 5, while replaying Level 2 leaves it
        // at 4.
        if(PlayerPrefs.GetInt("MissionCheck") == PlayerPrefs.GetInt("Level"))
        {
            PlayerPrefs.SetInt("MissionCheck", PlayerPrefs.GetInt("Level") + 1);
            Debug.Log(PlayerPrefs.GetInt("MissionCheck") + " is the next mission ");
        }
        AdsScript.RemoveSmartBanner();
        yield return new WaitForSeconds(1f);
        AdsScript.ShowAdOnLevelCompleteOrPause();
        AdsScript.ShowBottomLeftBanner();
        // The near-zero time scale freezes play behind the panel until Start of the next level
        // sets it back to 1.
        Time.timeScale = 0.0001f;
    }

    /// <summary>
    /// Completion for the Win flag and OnLevelComplete uses the same freeze and unlock steps as
    /// Complete2, but saves progress before a 5 second pause. Comp1 then shows for 2 seconds before
    /// the complete panel appears.
    /// </summary>
    IEnumerator Complete()
    {
        AudioListener.volume = 0;
        transform.GetComponent<Rigidbody>().isKinematic = true;
        transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        this.GetComponent<Animator>().SetBool("Open", false);
        Arrow.SetActive(false);
        StopCoroutine("TimerCo");
        if (PlayerPrefs.GetInt("Level") == 19)
        {
            NextBtn.SetActive(false);
        }
        if (PlayerPrefs.GetInt("MissionCheck") == PlayerPrefs.GetInt("Level"))
        {
            PlayerPrefs.SetInt("MissionCheck", PlayerPrefs.GetInt("Level") + 1);
            Debug.Log(PlayerPrefs.GetInt("MissionCheck") + " is the next mission ");
        }
        yield return new WaitForSeconds(5f);
        AdsScript.RemoveSmartBanner();
        Comp1.SetActive(true);
        yield return new WaitForSeconds(2f);
        Comp1.SetActive(false);
        LevelCompletePanel.SetActive(true);
        yield return new WaitForSeconds(1);
        AdsScript.ShowAdOnLevelCompleteOrPause();
        AdsScript.ShowBottomLeftBanner();
        Time.timeScale = 0.0001f;
    }
    /// <summary>
    /// Waits one second before showing the game-over panel, then mutes audio, stops the countdown,
    /// freezes the car and slows time; when started from TimerCo, the countdown has already ended.
    /// </summary>
    IEnumerator Failed()
    {
        Debug.Log("in failed coroutine ");
        Debug.Log("in failed trigger ");
        yield return new WaitForSeconds(1);
        AdsScript.RemoveSmartBanner();
        AdsScript.ShowAdOnLevelFail();
        AdsScript.ShowBottomLeftBanner();
        GameOverPanel.SetActive(true);
        AudioListener.volume = 0;
        StopCoroutine("TimerCo");
        transform.GetComponent<Rigidbody>().isKinematic = true;
        transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        Time.timeScale = 0.0001f;
    }

    /// <summary>
    /// Stops the countdown, then starts Complete by name.
    /// </summary>
    public void OnLevelComplete()
    {
        StopCoroutine("TimerCo");
        StartCoroutine("Complete");
    }

    /// <summary>
    /// Sets the instruction text for levels 0 to 19; any other index leaves InsText unchanged.
    /// </summary>
    void SetLevel()
    {
        if (LevelCheck == 0)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "LIMIT YOUR PRADO SPEED" + '\n' + "AT SPEED BREAKER" + '\n' + "MAX SPEED LIMIT IS 30";
            
        }
        else if (LevelCheck == 1)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "LIMIT YOUR PRADO SPEED" + '\n' + "AT SPEED BREAKER" + '\n' + "MAX SPEED LIMIT IS 30";
        }
        else if (LevelCheck == 2)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DRIVE CAREFULLY.........." + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES";
        }
        else if (LevelCheck == 3)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DRIVE CAREFULLY.........." + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES";
            
        }
        else if (LevelCheck == 4)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "LIMIT YOUR PRADO SPEED" + '\n' + "AT SPEED BREAKER" + '\n' + "MAX SPEED LIMIT IS 30";
        }
        else if (LevelCheck == 5)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "LIMIT YOUR PRADO SPEED" + '\n' + "AT SPEED BREAKER" + '\n' + "MAX SPEED LIMIT IS 30";
        }
        else if (LevelCheck == 6)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES" + '\n' + "MAX SPEED LIMIT ON" + '\n' + "ROAD BREAKER IS 30";
        }
        else if (LevelCheck == 7)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "COMPLETE LEVEL IN LIMITED TIME";
        }
        else if (LevelCheck == 8)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES" + '\n' + "MAX SPEED LIMIT ON" + '\n' + "ROAD BREAKER IS 30";
        }
        else if (LevelCheck == 9)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES" + '\n' + "MAX SPEED LIMIT ON" + '\n' + "ROAD BREAKER IS 30";
        }

        else if (LevelCheck == 10)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DRIVE CAREFULLY.........." + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES";

        }
        else if (LevelCheck == 11)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DRIVE CAREFULLY.........." + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES";

        }
        else if (LevelCheck == 12)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DRIVE CAREFULLY.........." + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES";

        }
        else if (LevelCheck == 13)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DRIVE CAREFULLY.........." + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES";

        }
        else if (LevelCheck == 14)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DRIVE CAREFULLY.........." + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES";

        }
        else if (LevelCheck == 15)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DRIVE CAREFULLY.........." + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES";

        }
        else if (LevelCheck == 16)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "LIMIT YOUR PRADO SPEED" + '\n' + "AT SPEED BREAKER" + '\n' + "MAX SPEED LIMIT IS 30";

        }
        else if (LevelCheck == 17)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DRIVE CAREFULLY.........." + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES";

        }
        else if (LevelCheck == 18)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DRIVE CAREFULLY.........." + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES";

        }
        else if (LevelCheck == 19)
        {
            InsText.text = "DRIVE PRADO TO FINAL POINT" + '\n' + "DONOT HIT OBSTACLES" + '\n' + "LEVEL FAILS ON HITING" + '\n' + "OBSTACLES" + '\n' + "MAX SPEED LIMIT ON" + '\n' + "ROAD BREAKER IS 30";
        }
    }

    /// <summary>
    /// Same effect as Insok: hides the instruction panel and starts the countdown.
    /// </summary>
    public void InstExit()
    {

        InstructionPanel.SetActive(false);
        
        StartCoroutine("TimerCo");
    }
}
