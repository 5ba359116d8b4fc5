/*
 * Drives whole player journeys through Host and text commands, then checks the scene, active
 * objects, saved PlayerPrefs, open banners and the Shown ad list. Each test inherits GameTest's
 * constructor, so engine state and the scripts' statics start clean, and every Engine output line
 * lands in Lines for checks such as "scene X" or "url" counts. Time moves only through "wait"
 * commands, so asserts sit between waits to fix when an effect happens: the loading screen still
 * shows at 6.9 seconds and the menu at 7. PlayLevel goes through start-up, the menu and level
 * choice before each in-level test starts checking.
 */
using System.Linq;
using StandIns;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, through the example's scenes and commands.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void StartUpShowsItsAdsThenOpensTheMenu()
    {
        // The centre banner is up from the first frame, before any time passes.
        Host.Start();
        Assert.Contains("CenterBanner", AdNetworks.Banners.Keys);
        Run("wait 2");
        // After 2 seconds exactly one interstitial has been shown, from AdMob.
        Assert.Equal(new[] { "admob interstitial" }, Shown);
        Run("wait 2");
        // By 4 seconds the banner is gone, a Chartboost interstitial has followed the AdMob one,
        // and the menu scene is loaded.
        Assert.DoesNotContain("CenterBanner", AdNetworks.Banners.Keys);
        Assert.Equal(new[] { "admob interstitial", "chartboost interstitial" }, Shown);
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void StartUpWithAdsRemovedStartsNoNetworkAndEscapeQuits()
    {
        // Saved before start-up so the splash reads it on its first frame.
        PlayerPrefs.SetInt("RemoveAds", 1);
        Host.Start();
        Run("wait 2");
        // No network logs "ad initialised" and nothing is shown, so owning RemoveAds skips ad
        // start-up entirely rather than only hiding ads.
        Assert.DoesNotContain(Lines, l => l.StartsWith("ad initialised"));
        Assert.Empty(Shown);
        Run("key Escape");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void LoadingScreenOpensTheMenuAfterSevenSeconds()
    {
        Host.Start(2);
        // 6.9 seconds sits just under the seven-second delay and 0.1 more crosses it, so the
        // switch is pinned between the two.
        Run("PauseGame.Home", "wait 6.9");
        Assert.Equal("Loading", Engine.SceneName);
        Run("wait 0.1");
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void MenuPanelsSwitchAndNextOpensLevelSelect()
    {
        // Set before start so the menu's Play button also opens the AdMob bottom-right banner.
        AdsScript.isAdmob = true;
        Host.Start(1);
        Run("levelSelection.Play");
        Assert.True(On("LevelSelect") && !On("MainPanel"));
        Assert.Contains("BottomRightBanner", AdNetworks.Banners.Keys);
        Run("levelSelection.Back");
        Assert.True(On("MainPanel") && !On("LevelSelect"));
        // Restarts at another scene to check that Next lands on MainMenu with LevelSelect already
        // open instead of MainPanel.
        Host.Start(2);
        Run("PauseGame.Next");
        Assert.Equal("MainMenu", Engine.SceneName);
        Assert.True(On("LevelSelect") && !On("MainPanel"));
    }

    [Fact]
    public void LevelButtonsOpenUpToMissionCheckAndAgainOnBuyLevel()
    {
        // MissionCheck 3 means buttons up to 3 open and from 4 locked, each locked one showing its
        // Lock object.
        PlayerPrefs.SetInt("MissionCheck", 3);
        Host.Start(1);
        // The 0.05 wait lets the level buttons be set up before they are read.
        Run("wait 0.05");
        Assert.True(Get<Button>("LevelButton3").interactable && !On("Lock3"));
        Assert.True(!Get<Button>("LevelButton4").interactable && On("Lock4"));
        // Raising MissionCheck alone changes nothing; the BuyLevel flag plus a frame makes the
        // menu apply it again, opening button 5.
        PlayerPrefs.SetInt("MissionCheck", 5);
        Run("levelSelection.BuyLevel true", "wait 0.05");
        Assert.True(Get<Button>("LevelButton5").interactable && !On("Lock5"));
    }

    [Fact]
    public void ChoosingALevelLoadsItBehindTheLoadingPanelAndAds()
    {
        Host.Start();
        // Choosing level 4 saves it as the Level pref and shows the loading panel with the centre
        // banner.
        Run("wait 4", "levelSelection.setlevel 4");
        Assert.Equal(4, PlayerPrefs.GetInt("Level"));
        Assert.True(On("LoadingPanel"));
        Assert.Contains("CenterBanner", AdNetworks.Banners.Keys);
        Run("wait 2");
        // Shown.Last is used because start-up already added its own interstitials earlier in the
        // list.
        Assert.Equal("admob interstitial", Shown.Last());
        Run("wait 2");
        Assert.DoesNotContain("CenterBanner", AdNetworks.Banners.Keys);
        // After 4 seconds the banner is gone and scene1 is open.
        Assert.Equal("scene1", Engine.SceneName);
    }

    [Fact]
    public void SoundTogglesAreSavedAndHonouredInTheLevel()
    {
        Host.Start(1);
        // SoundOf mutes at once, swaps the toggles and saves SoundCheck as 2.
        Run("levelSelection.SoundOf");
        Assert.True(On("SoundOff") && !On("SoundOn"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(2, PlayerPrefs.GetInt("SoundCheck"));
        // Restarting at another scene checks that the saved mute is applied there too, after a
        // frame.
        Host.Start(2);
        Run("wait 0.05");
        Assert.Equal(0, AudioListener.volume);
        Host.Start(1);
        // SoundOnn undoes it: volume back to 1 and SoundCheck saved as 0.
        Run("levelSelection.SoundOnn");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundCheck"));
    }

    [Fact]
    public void RateUsMoreGamesAndQuit()
    {
        Host.Start(1);
        Run("levelSelection.RateUs", "levelSelection.MoreDev", "levelSelection.Quit");
        // RateUs and MoreDev each open one "url" line; Quit sets Engine.Quit.
        Assert.Equal(2, Lines.Count(l => l.StartsWith("url ")));
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void BuyingIsRefusedByTheUnpaidStore()
    {
        Host.Start(1);
        // The purchase fails with a logged OnPurchaseFailed naming remove_ads, and the RemoveAds
        // pref stays 0.
        Run("wait 0.05", "IAPManager.BuyRemoveAds");
        Assert.Contains(Lines, l => l.StartsWith("log OnPurchaseFailed") && l.Contains("remove_ads"));
        Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
    }

    [Fact]
    public void LevelStartsAtItsPointWithItsMusicAndTime()
    {
        PlayLevel(7);
        // Only the chosen level's root is active; level 0's is checked off as the default.
        Assert.True(On("Level7") && !On("Level0"));
        // The ambulance is placed at that level's start point, compared on x.
        Assert.Equal(Obj("Start7").transform.position.x, Obj("Ambulance").transform.position.x);
        Assert.Equal("RescueTheme", Get<AudioSource>("Ambulance").clip.name);
        Assert.Contains("SmartBanner", AdNetworks.Banners.Keys);
        Run("wait 1");
        // One second into level 7 the timer reads 95.
        Assert.Equal("95", Get<Text>("TimerText").text);
    }

    [Fact]
    public void SteeringButtonsSetTheCarSettingsInTurn()
    {
        PlayLevel(0);
        // Each steering button sets its RCC setting, hides itself and shows the next in the cycle
        // Steer, Tilt, BothWay.
        Run("GamePlay.Steer");
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering && On("TiltButton") && !On("SteerButton"));
        Run("GamePlay.Tilt");
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering && On("BothWayButton") && !On("TiltButton"));
        Run("GamePlay.BothWay");
        // BothWay turns both the steering wheel and accelerometer flags off.
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering || RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.True(On("SteerButton") && !On("BothWayButton"));
    }

    [Fact]
    public void CameraButtonCyclesThreeCameras()
    {
        PlayLevel(0);
        // Each press swaps to the next of RccCamera, Camera1, Camera2 and back, turning the
        // previous one off.
        Run("GamePlay.CameraChange");
        Assert.True(On("Camera1") && !On("RccCamera"));
        Run("GamePlay.CameraChange");
        Assert.True(On("Camera2") && !On("Camera1"));
        Run("GamePlay.CameraChange");
        Assert.True(On("RccCamera") && !On("Camera2"));
    }

    [Fact]
    public void ParkingAtThePickUpOpensTheDoorAndSendsThePatient()
    {
        PlayLevel(0);
        // Before pick-up the arrow faces +z; directions are compared as printed text rather than
        // exact floats.
        Assert.Equal(new Vector3(0, 0, 1).ToString(), Obj("Arrow").transform.forward.ToString());
        // Entering the pick-up zone and staying 3.4 seconds takes control away and opens the
        // ambulance door.
        Run("enter PickUp", "wait 3.4");
        Assert.False(Script<RCC_CarControllerV3>().canControl);
        Assert.True(Get<Animator>("Ambulance").GetBool("Open"));
        Run("wait 1");
        // A second later the camera animation runs and the siren turns off; two more seconds bring
        // the walking patient and its camera.
        Assert.True(Get<Animator>("MainCamera").GetBool("On") && !On("Siren"));
        Run("wait 2");
        Assert.True(On("Walking") && On("CameraWalk"));
        // Leaving both zones hides and empties the park image and sets BusPark.
        Run("exit PickUp", "exit ParkingArea");
        Assert.True(!On("ParkImage") && Get<Image>("ParkImage").fillAmount == 0 && Script<GamePlay>().BusPark);
    }

    [Fact]
    public void PatientOnBoardTurnsTheArrowToTheDropPoint()
    {
        PlayLevel(3);
        // Drop ends the walking camera, turns the siren back on, shows the drop point and the
        // patient, and hands control back.
        Run("GamePlay.Drop true", "wait 0.1");
        Assert.True(!On("CameraWalk") && On("Siren") && On("DropPoint") && On("Man"));
        Assert.True(Script<RCC_CarControllerV3>().canControl);
        // The arrow then points along the normalised line from itself to the drop point.
        var way = Obj("DropPoint").transform.position - Obj("Arrow").transform.position;
        Assert.Equal(way.normalized.ToString(), Obj("Arrow").transform.forward.ToString());
        // The door is opened by hand so the Close flag has something to shut.
        Get<Animator>("Ambulance").SetBool("Open", true);
        Run("GamePlay.Close true", "wait 0.05");
        Assert.False(Get<Animator>("Ambulance").GetBool("Open"));
    }

    [Fact]
    public void ReachingTheDropPointCompletesTheLevel()
    {
        // MissionCheck equals the level played, so winning it should unlock the next mission.
        PlayerPrefs.SetInt("MissionCheck", 4);
        PlayLevel(4);
        // 79.5 seconds are spent before reaching the drop point; 3 seconds later the complete
        // panel is up and the fail panel is not.
        Run("GamePlay.Drop true", "wait 79.5", "enter DropPoint", "wait 3");
        Assert.True(On("LevelCompletePanel") && !On("Arrow") && On("NextButton") && !On("GameOverPanel"));
        Assert.Equal(5, PlayerPrefs.GetInt("MissionCheck"));
        // The timer text is kept so it can be checked as frozen one second later.
        string time = Get<Text>("TimerText").text;
        Run("wait 1");
        // A Heyzap video and the bottom-left banner follow, time is paused, and the timer no
        // longer moves.
        Assert.Equal("heyzap video", Shown.Last());
        Assert.Contains("BottomLeftBanner", AdNetworks.Banners.Keys);
        Assert.True(Time.timeScale < 0.001f);
        Assert.Equal(time, Get<Text>("TimerText").text);
    }

    [Fact]
    public void LevelFailsWhenItsTimerRunsOut()
    {
        PlayLevel(0);
        // Level 0's timer runs out between 61 and 62 seconds, bringing the fail panel, a Unity ad,
        // a banner, silence and paused time.
        Run("wait 61");
        Assert.False(On("GameOverPanel"));
        Run("wait 1");
        Assert.True(On("GameOverPanel"));
        Assert.Equal("unity ads", Shown.Last());
        Assert.Contains("BottomLeftBanner", AdNetworks.Banners.Keys);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Time.timeScale < 0.001f);
    }

    [Fact]
    public void PauseMenuPausesResumesAndReloads()
    {
        PlayLevel(2);
        // Pause stops time and sound and shows a banner and a Heyzap video; resume restores both
        // to 1.
        Run("PauseGame.PGame");
        Assert.True(On("PausePanel") && Time.timeScale < 0.001f && AudioListener.volume == 0);
        Assert.Contains("BottomLeftBanner", AdNetworks.Banners.Keys);
        Assert.Equal("heyzap video", Shown.Last());
        Run("PauseGame.RGame");
        Assert.True(!On("PausePanel") && Time.timeScale == 1 && AudioListener.volume == 1);
        Run("PauseGame.Reload");
        // PlayLevel already loaded scene1 once, so Reload is proven by a second "scene scene1"
        // line.
        Assert.Equal(2, Lines.Count(l => l == "scene scene1"));
    }

    [Fact]
    public void SirenLightsSwapEveryHalfSecond()
    {
        PlayLevel(0);
        // Red and Red1 start lit; after 0.5 seconds Blue and Red2 take over.
        Assert.True(On("Red") && On("Red1") && !On("Blue") && !On("Red2"));
        Run("wait 0.5");
        Assert.True(!On("Red") && !On("Red1") && On("Blue") && On("Red2"));
    }

    [Fact]
    public void DirectionArrowFacesPickUpThenDropPoint()
    {
        PlayLevel(0);
        Assert.Equal(new Vector3(0, 0, 1).ToString(), Obj("DirectionArrow").transform.forward.ToString());
        // With flagPd set the direction arrow turns along the drop point's position, normalised,
        // meaning it aims from the origin.
        Run("PointToDirection.flagPd true", "wait 0.05");
        Assert.Equal(Obj("DropPoint").transform.position.normalized.ToString(), Obj("DirectionArrow").transform.forward.ToString());
    }

    [Fact]
    public void PassengersWalkTheirWaypointsAndSit()
    {
        PlayLevel(0);
        // By 5 seconds both passengers have reached their point (Check), and Passenger2's
        // rigidbody is frozen in full.
        Run("wait 5");
        Assert.True(Get<Animator>("Passenger").GetBool("Check"));
        Assert.True(Get<Animator>("Passenger2").GetBool("Check"));
        Assert.Equal(RigidbodyConstraints.FreezeAll, Get<Rigidbody>("Passenger2").constraints);
        Run("wait 5");
        // By 10 seconds Passenger has reached the ship, its move-and-sit script is off, its
        // rigidbody removed and its animator stopped.
        Assert.True(Get<PasangerMove>("Passenger").ReachAtShip && !Get<PassengerMoveAndSit>("Passenger").enabled);
        Assert.Null(Get<Rigidbody>("Passenger"));
        Assert.False(Get<Animator>("Passenger").enabled);
    }

    [Fact]
    public void MissionCountdownRunsOutIntoMissionFailed()
    {
        PlayLevel(10);
        // Level 10's mission countdown shows 1 at 89 seconds and fails at 90, hiding the play
        // panel, pausing time and showing a Unity ad.
        Run("wait 89");
        Assert.Equal("1", Get<Text>("MissionTimerText").text);
        Run("wait 1");
        Assert.True(On("MissionFailed") && !On("PlayPanel") && Time.timeScale < 0.001f);
        Assert.Equal("unity ads", Shown.Last());
    }

    [Fact]
    public void MissionCountdownStops()
    {
        PlayLevel(0);
        // Stopped after 1 second, the countdown still reads 89 two seconds later.
        Run("wait 1", "Timmer.Stop", "wait 2");
        Assert.Equal("89", Get<Text>("MissionTimerText").text);
    }

    [Fact]
    public void NativeAdsShowAndGoByName()
    {
        // Native ads need AdMob as the network.
        AdsScript.isAdmob = true;
        Host.Start(1);
        Run("AdsScript.ShowBothBottomNativeAds", "AdsScript.ShowBothNativeSmallAds");
        // Both show calls open all four native slots by name, and each remove call closes only its
        // own pair.
        Assert.Superset(new[] { "NativeBottomLeft", "NativeBottomRight", "NativeTopLeft", "NativeTopRight" }.ToHashSet(), AdNetworks.Banners.Keys.ToHashSet());
        Run("AdsScript.RemoveBothNativeSmallAds", "AdsScript.RemoveBothBottomNativeAds");
        Assert.DoesNotContain("NativeTopLeft", AdNetworks.Banners.Keys);
        Assert.DoesNotContain("NativeBottomRight", AdNetworks.Banners.Keys);
        // RemoveAllAds also takes down native slots.
        Run("AdsScript.ShowBothBottomNativeAds", "AdsScript.RemoveAllAds");
        Assert.DoesNotContain("NativeBottomLeft", AdNetworks.Banners.Keys);
    }
}
