/*
 * Runs the menus, level timer and on-screen action prompts for a set of Unity scenes, and picks
 * its behaviour by comparing the active scene's name. Other scripts drive it through public static
 * flags: they set deathCheck, gameWonCheck, mission_success, buttonToShow or simpleShowButton.
 * Update reads these every frame, shows the matching panel or pulses the matching button, and
 * clears the first three itself. Awake resets the flags and picks the level's time limit before
 * Start sets up the scene's panels. The public methods are UI button handlers that play a click
 * sound, set timeScale and load scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Inspector-assigned fields are only touched in the scenes whose name branch uses them. For
/// example, lockToShow1 to lockToShow3 are used on level selection and MissionFail in the levels.
/// </summary>
public class CanvasController_CH08 : MonoBehaviour
{
    /// <summary>
    /// Direction of the action-button pulse: false while growing toward pulseScale, true while
    /// shrinking back. One flag is shared by every entry in actionButtons, so switching to another
    /// button mid-pulse keeps the current direction.
    /// </summary>
    bool lerpcheck;                            //check the lerp complete or not
    /// <summary>
    /// Same growing/shrinking flag as lerpcheck, kept separately for the simpleActionButton pulse
    /// so the two pulses can run at once.
    /// </summary>
    bool simpleLerpCheck;                      //check the lerp complete or not
    bool once;
    public GameObject Loading_Panel;           //loading panel
    /// <summary>
    /// The timer in Update counts only while both timecheck and timestop are true. timecheck goes
    /// false for the rest of the scene on timeout, death or mission success, while timestop is
    /// toggled by pause and resume.
    /// </summary>
    public static bool timecheck;              //check the time for kill all zombies
    public static bool timestop;               //check the timer for pause used
    /// <summary>
    /// These statics outlive scene loads, which is why Awake resets them on every scene start.
    /// </summary>
    public static bool gameWonCheck = false;   //if game won go to next level
    public static bool deathCheck = false;     //if character died reload game
    public static bool mission_success = false;  //if character complete mission
    public GameObject sucess;  //if character complete mission
    /// <summary>
    /// A button pulses only while this string matches one of the eight names in Update and
    /// buttonToShowcheck is true. Any other combination hides every action button in that frame.
    /// </summary>
    public static string buttonToShow;         //enable specific button
    public static bool buttonToShowcheck;      //check to enable specific button(called one)
    /// <summary>
    /// "Sprint", "Jump", "Crouch" and "Roll" map to simpleActionButton indexes 0 to 3. Any other
    /// value snaps every simple button back to normalScale.
    /// </summary>
    public static string simpleShowButton;     //enable specific button
    public GameObject pauseButton;             //pause button
    public GameObject MissionFail;             //mission fail panel
    public GameObject pauseMenuPanel;          //pause panel
    public GameObject homeButton;              //home button
    public GameObject restartButton;           //restart button
    public GameObject resumeButton;            //resume button
    public GameObject text;                    //how to play text show first time
    public GameObject gameUI;                  //gameUI and its child
    public GameObject exitPanel;               //exit game panel
    GameObject pausePanelText;                //How to play in pasue Panel 
    GameObject timeText;                      //text show time in pause menu
    GameObject foundResumeButton;             //resume button, found by name in Start
    /// <summary>
    /// Order matters: indexes 0 to 7 match the eight buttonToShow names checked in Update.
    /// </summary>
    public GameObject[] actionButtons;         //actions buttons   
    public GameObject[] simpleActionButton;    //actions buttons   
    public GameObject[] armyToShow;             //army to show
    public GameObject lockToShow1;                //lock to show
    public GameObject lockToShow2;                //lock to show
    public GameObject lockToShow3;                //lock to show
    Vector3 normalScale;                          //button scale at rest
    Vector3 pulseScale;                           //button scale at the top of a pulse
    string levelToLoad;
    AudioSource audioSource;
    public AudioClip climbUpClip;
    public AudioClip footStepClip;
    public AudioClip sprintClip;
    public AudioClip jumpClip;
    public AudioClip buttonClickClip;
    bool sprintButtonCheck;

    /// <summary>
    /// Static, so the army page index survives scene loads. NextButton and PrevButton keep it at 0
    /// or 1.
    /// </summary>
    static int armyIndex = 0;                     //army page shown on level selection
    /// <summary>
    /// Default limit kept by scenes that Awake does not map, such as Level5_CH08.
    /// </summary>
    float timeLimit = 300;                        //timer limit
    /// <summary>
    /// Starts above zero so the timer branch takes the counting path on its first frame instead of
    /// declaring time up.
    /// </summary>
    float timeLeft = 1;                         //timer

    /// <summary>
    /// Seconds per level, picked by name in Awake. Entries 0 to 3 serve Level1 to Level4 and
    /// entries 4 to 7 serve Level6 to Level9.
    /// </summary>
    float[] TimeArray= {100,120,120,150,40,60,30,60 };

    void Awake()
    {
        // If any of the three keys is missing, all three are written as 1 (locked). This includes
        // resetting keys that already existed.
        if (!PlayerPrefs.HasKey("Lock2") || !PlayerPrefs.HasKey("Lock3") || !PlayerPrefs.HasKey("Lock4"))

        {
            PlayerPrefs.SetInt("Lock2", 1);          //for level locking
            PlayerPrefs.SetInt("Lock3", 1);          //level 3 lock
            PlayerPrefs.SetInt("Lock4", 1);          //level 4 lock
        }

        // Clears leftovers from the previous scene so an old value cannot open a panel or pulse a
        // button in the new one.
        buttonToShow = string.Empty;                //string to call specific button
        simpleShowButton = string.Empty;                //string to call specific button
        timecheck = true;
        timestop = true;
        deathCheck = false;
        gameWonCheck = false;
        mission_success = false;

        // On Level1 the action buttons start hidden at load. In other scenes, Update's fallback
        // branch hides them on the first frame.
        if (SceneManager.GetActiveScene().name == "Level1_CH08")
        {
            for (int i = 0; i < actionButtons.Length; i++)      //deactivate all action buttons
            {
                actionButtons[i].SetActive(false);      //all action deactive
            }
        }

        if (SceneManager.GetActiveScene().name == "Level Selection_CH08")
        {
            // Each lock icon is visible while its key still holds 1. Update's win branch writes 0
            // to unlock.
            lockToShow1.SetActive(PlayerPrefs.GetInt("Lock2") == 1);
            lockToShow2.SetActive(PlayerPrefs.GetInt("Lock3") == 1);
            lockToShow3.SetActive(PlayerPrefs.GetInt("Lock4") == 1);
        }

        // The source is added at runtime and shared by every sound in this class. Turning off
        // playOnAwake keeps it silent until a handler assigns a clip.
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;


        // Maps scene names to TimeArray entries. Level5_CH08 has no line here and keeps 300
        // seconds.
        if (SceneManager.GetActiveScene().name == "Level1_CH08")  {timeLimit = TimeArray[0];}
        if (SceneManager.GetActiveScene().name == "Level2_CH08")  {timeLimit = TimeArray[1];}
        if (SceneManager.GetActiveScene().name == "Level3_CH08")  {timeLimit = TimeArray[2];}
        if (SceneManager.GetActiveScene().name == "Level4_CH08")  {timeLimit = TimeArray[3];}
        if (SceneManager.GetActiveScene().name == "Level6_CH08")  {timeLimit = TimeArray[4];}
        if (SceneManager.GetActiveScene().name == "Level7_CH08")  {timeLimit = TimeArray[5];}
        if (SceneManager.GetActiveScene().name == "Level8_CH08")  {timeLimit = TimeArray[6];}
        if (SceneManager.GetActiveScene().name == "Level9_CH08")  {timeLimit = TimeArray[7];}

    }//Awake End

    void Start()
    {
        // Makes every scene start unpaused unless a branch below pauses it again.
        Time.timeScale = 1;
        Debug.Log("Time Scale: " + Time.timeScale);

        //if levels and scenes
        if (SceneManager.GetActiveScene().name == "Level1_CH08" ||
            SceneManager.GetActiveScene().name == "Level2_CH08" ||
            SceneManager.GetActiveScene().name == "Level3_CH08" ||
            SceneManager.GetActiveScene().name == "Level4_CH08" ||
            SceneManager.GetActiveScene().name == "Level5_CH08" ||
            SceneManager.GetActiveScene().name == "Level6_CH08" ||
            SceneManager.GetActiveScene().name == "Level7_CH08" ||
            SceneManager.GetActiveScene().name == "Level8_CH08" ||
            SceneManager.GetActiveScene().name == "Level9_CH08" ||
            SceneManager.GetActiveScene().name == "Level10_CH08" ||
            SceneManager.GetActiveScene().name == "Level11_CH08" ||
            SceneManager.GetActiveScene().name == "Level12_CH08" ||
            SceneManager.GetActiveScene().name == "Level13_CH08" ||
            SceneManager.GetActiveScene().name == "Level14_CH08" ||
            SceneManager.GetActiveScene().name == "Level15_CH08" ||
            SceneManager.GetActiveScene().name == "Level14_CH08" ||
            SceneManager.GetActiveScene().name == "Level15_CH08" ||
            SceneManager.GetActiveScene().name == "Level16_CH08" ||
            SceneManager.GetActiveScene().name == "Level17_CH08")
        {
            // These lookups happen before the panels are hidden below, because GameObject.Find
            // only returns active objects.
            foundResumeButton = GameObject.Find("Resume");              //resume button
            pausePanelText = GameObject.Find("PausePanelText");         //pausepanel H2P text
            timeText = GameObject.Find("Time");                         //time text in pause panel

            // Update's timer branch sets timeScale back to 1 on its first frame, since timecheck
            // and timestop start true and timeLeft starts at 1.
            Time.timeScale = 0;                                           //level start paused
            MissionFail.SetActive(false);                              //mission fail panel out
            pauseMenuPanel.SetActive(false);                           //pause menu out
            sucess.SetActive(false);

            text.SetActive(true);                                      //H2PT show

            if (SceneManager.GetActiveScene().name == "Level1_CH08")
            {
                text.GetComponent<Text>().text = "\n";
            }

            // Invoke counts scaled time, so these 5 seconds pass only while timeScale is above 0.
            Invoke("StartGameAfterText", 5f);
        }



        else if (SceneManager.GetActiveScene().name == "Home_CH08")
        {
            exitPanel.SetActive(false);
        }

        else if (SceneManager.GetActiveScene().name == "Level Selection_CH08")
        {
            Loading_Panel.SetActive(false);

            // Starts at 1, so only page 0 of the army pages stays visible when the scene opens.
            for (int i = 1; i < armyToShow.Length; i++)             //army to show
            {
                armyToShow[i].SetActive(false);
            }   //for [loop i]
        }

        // Assigned in Start, so both scales are ready before the first Update calls the pulse
        // methods.
        normalScale = new Vector3(1, 1, 1);
        pulseScale = new Vector3(1.3f, 1.3f, 1.3f);
    }                                                           //start end

    void Update()
    {
        // Starts the "foot" clip whenever the shared source is idle. In the same frame, the
        // "breath" check below then finds the source playing and skips. Click sounds share this
        // source and hold off both loops until they finish.
        if (InvectorJoystick.playWalkingSoundCheck && !audioSource.isPlaying)
        {
            audioSource.clip = Resources.Load("foot") as AudioClip;
            audioSource.Play();
        }

        if (Invector.vCharacter.checkPublicHealth && !audioSource.isPlaying)
        {

        }
        if (InvectorJoystick.playWalkingSoundCheck)
        {
            if (!audioSource.isPlaying)
            {
                audioSource.clip = Resources.Load("breath") as AudioClip;
                audioSource.Play();
            }
        }
        else
        {
            // Sprint state lasts only while walking: as soon as the walking flag drops, the flag
            // set by SprintButtonSound is cleared.
            sprintButtonCheck = false;
        }
        // The timer and simple-button pulses run only outside the Home and Level Selection scenes.
        if (SceneManager.GetActiveScene().name != "Home_CH08")
        {
            if (SceneManager.GetActiveScene().name != "Level Selection_CH08")
            {
                if (timecheck && timestop)
                {
                    // While time remains, timeLeft is recomputed from scratch each frame, so
                    // resuming after a pause continues from the frozen value.
                    if (timeLeft > 0)
                    {
                        Time.timeScale = 1;
                        // Time.timeSinceLevelLoad follows the time scale, so the count freezes
                        // while paused. For example, timeLimit 100 with 30.4 s since load gives 69.6,
                        // which "####" rounds to "70 Sec".
                        timeLeft = timeLimit - Time.timeSinceLevelLoad;
                        timeText.GetComponent<Text>().text = timeLeft.ToString("####") + " Sec";
                    }
                    else
                    {
                        // Clamps the display to zero and raises deathCheck. The death branch later
                        // in this same Update then shows the fail panel, and clearing timecheck
                        // stops this branch from repeating.
                        timeLeft = 0;
                        timeText.GetComponent<Text>().text = "0 Sec";                               //time up and dead
                        deathCheck = true;
                        timecheck = false;
                    }
                }//if end

                // Only one simple button pulses at a time. The others keep whatever scale they had
                // until the fallback branch resets them all.
                if (simpleShowButton == "Sprint")
                {
                    lerpSimpleButtonScale(0);
                }
                else if (simpleShowButton == "Jump")
                {
                    lerpSimpleButtonScale(1);
                }
                else if (simpleShowButton == "Crouch")
                {
                    lerpSimpleButtonScale(2);
                }
                else if (simpleShowButton == "Roll")
                {
                    lerpSimpleButtonScale(3);
                }
                else
                {
                    for (int i = 0; i < simpleActionButton.Length; i++)
                    {
                        simpleActionButton[i].GetComponent<Button>().GetComponent<RectTransform>().localScale = normalScale;
                    }
                }
            }//levels if else end
        }//sceneName if end
        // Each name activates its button and pulses it. buttonToShow is never cleared here, so the
        // button stays up until another script changes the string or drops buttonToShowcheck.
        if (buttonToShow == "Climb Up" && buttonToShowcheck)
        {
            print(buttonToShow);
            actionButtons[0].SetActive(true);        //climb up button active
            lerpButtonScale(0);
        }
        else if (buttonToShow == "Step Up" && buttonToShowcheck)
        {
            print(buttonToShow);
            actionButtons[1].SetActive(true);        //step up button active
            lerpButtonScale(1);

        }
        else if (buttonToShow == "JumpOver" && buttonToShowcheck)
        {
            actionButtons[2].SetActive(true);        //jumpover button active
            lerpButtonScale(2);
        }
        else if (buttonToShow == "Climb up Ladder" && buttonToShowcheck)
        {
            print(buttonToShow);
            actionButtons[3].SetActive(true);        //climb up ladder button active
            lerpButtonScale(3);
        }
        else if (buttonToShow == "Climb down Ladder" && buttonToShowcheck)
        {
            print(buttonToShow);
            actionButtons[4].SetActive(true);        //climb down ladder button active
            lerpButtonScale(4);

        }
        else if (buttonToShow == "AutoCrouch" && buttonToShowcheck)
        {
            print(buttonToShow);
            actionButtons[5].SetActive(true);        // auto crouch button active
            lerpButtonScale(5);

        }
        else if (buttonToShow == "Weapon" && buttonToShowcheck)
        {
            print(buttonToShow);
            actionButtons[6].SetActive(true);        // switch weapon button active
            lerpButtonScale(6);

        }
        else if (buttonToShow == "Climb up Rope" && buttonToShowcheck)
        {
            print(buttonToShow);
            actionButtons[7].SetActive(true);        // climb up rope button active
            lerpButtonScale(7);

        }
        else
        {
            // Runs every frame that no prompt is requested, so action buttons are visible only
            // while a prompt is active.
            for (int i = 0; i < actionButtons.Length; i++)
            {
                actionButtons[i].SetActive(false);       //all action deactive
            }
        }//logic if else end
        // One-shot death handling: it pauses, shows the fail panel, stops the timer and clears the
        // flag so this runs once. The resume button found in Start is hidden so the failed run
        // cannot be continued.
        if (deathCheck)
        {
            Time.timeScale = 0;
            Debug.Log(Time.timeScale);
            MissionFail.SetActive(true);            //mission fail enable
            timecheck = false;
            deathCheck = false;
            AdCalling.showAd(AdsMainManagerController.AdType.GP);
            foundResumeButton.SetActive(false);
        }//deathCheck End
        // Winning Level5 unlocks Lock2 and winning Level9 unlocks Lock3. The win branch then loads
        // the next level in sequence; Level5 and Level9 return to level selection instead.
        if (gameWonCheck)
        {
            if (SceneManager.GetActiveScene().name == "Level5_CH08")
            {
                PlayerPrefs.SetInt("Lock2", 0);
            }

            if (SceneManager.GetActiveScene().name == "Level9_CH08")
            {
                PlayerPrefs.SetInt("Lock3", 0);
            }

            Time.timeScale = 0;
            text.SetActive(true);
            text.GetComponent<Text>().text = "Good work Soldier\n Now Move On to the Next Level...";

            if (SceneManager.GetActiveScene().name == "Level1_CH08")
            {
                LoadLevel2();
            }
            if (SceneManager.GetActiveScene().name == "Level2_CH08")
            {
                LoadLevel3();
            }
            if (SceneManager.GetActiveScene().name == "Level3_CH08")
            {
                LoadLevel4();
            }
            if (SceneManager.GetActiveScene().name == "Level4_CH08")
            {
                LoadLevel5();
            }
            if (SceneManager.GetActiveScene().name == "Level5_CH08")
            {
                PlayButtonPressed();
            }
            if (SceneManager.GetActiveScene().name == "Level6_CH08")
            {
                LoadLevel7();
            }
            if (SceneManager.GetActiveScene().name == "Level7_CH08")
            {
                LoadLevel8();
            }
            if (SceneManager.GetActiveScene().name == "Level8_CH08")
            {
                LoadLevel9();
            }
            if (SceneManager.GetActiveScene().name == "Level9_CH08")
            {
                PlayButtonPressed();
            }
            // Cleared here. Awake of the next scene also resets it after the load.
            gameWonCheck = false;
        }//gameWonCheck End
        // Shows the success panel and pauses with the timer stopped. The panel's next button
        // (NestButtonPressed) later raises gameWonCheck to advance.
        if (mission_success)
        {
            Debug.Log("sucess panel");
            sucess.SetActive(true);
            Time.timeScale = 0;
            mission_success = false;
            timecheck = false;
            AdCalling.showAd(AdsMainManagerController.AdType.GP);
        }//mission_success End
    }//Update End


    #region Timed Methods
    /// <summary>
    /// Called by Invoke five seconds after Start in level scenes, to hide the instructions text.
    /// </summary>
    void StartGameAfterText()
    {
        Debug.Log(Time.timeScale);
        text.SetActive(false);                              //hide H2PT
    }//StartGameAfterText Funtion End
    #endregion Timed Methods
    #region Auto Button Popup Method
    /// <summary>
    /// MoveTowards with a step of Time.deltaTime moves the scale at 1 unit per second. Growing from
    /// 1.0 past 1.29 takes about 0.29 s and shrinking back below 1.01 about 0.28 s, so one pulse
    /// lasts roughly 0.57 s. Both branches can run in the frame the flag flips. At timeScale 0,
    /// deltaTime is 0 and the pulse freezes.
    /// </summary>
    void lerpButtonScale(int pos)
    {
        if (!lerpcheck)
        {
            actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale = Vector3.MoveTowards(actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale, pulseScale, Time.deltaTime);
            if (actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale.x > 1.29f)
            {
                lerpcheck = true;
            }
        }
        if (lerpcheck)
        {
            actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale = Vector3.MoveTowards(actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale, normalScale, Time.deltaTime);
            if (actionButtons[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale.x < 1.01f)
            {
                lerpcheck = false;
            }
        }
    }

    /// <summary>
    /// Same pulse as lerpButtonScale, applied to simpleActionButton with its own direction flag
    /// simpleLerpCheck.
    /// </summary>
    void lerpSimpleButtonScale(int pos)
    {
        if (!simpleLerpCheck)
        {
            simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale = Vector3.MoveTowards(simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale, pulseScale, Time.deltaTime);
            if (simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale.x > 1.29f)
            {
                simpleLerpCheck = true;
            }
        }
        if (simpleLerpCheck)
        {
            simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale = Vector3.MoveTowards(simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale, normalScale, Time.deltaTime);
            if (simpleActionButton[pos].GetComponent<Button>().GetComponent<RectTransform>().localScale.x < 1.01f)
            {
                simpleLerpCheck = false;
            }
        }
    }
    #endregion Auto Button Popup Method

    #region  Button OnClick sounds and functionality


    /// <summary>
    /// Loads the clip from Resources by name on each press and restarts the shared source, cutting
    /// off any sound already playing.
    /// </summary>
    public void ClimbupButtonSound()
    {
        audioSource.clip = Resources.Load("climb") as AudioClip;
        audioSource.Play();
    }

    public void FootStepButtonSound()
    {
        audioSource.clip = Resources.Load("foot") as AudioClip;
        audioSource.Play();
    }

    /// <summary>
    /// Plays nothing itself. It only raises sprintButtonCheck, which Update clears whenever the
    /// walking flag is off.
    /// </summary>
    public void SprintButtonSound()
    {
        sprintButtonCheck = true;
    }

    public void JumpButtonSound()
    {
        audioSource.clip = Resources.Load("jump") as AudioClip;
        audioSource.Play();
    }

    /// <summary>
    /// Also reached from Update's win branch after Level5 and Level9, which returns the player to
    /// level selection.
    /// </summary>
    public void PlayButtonPressed()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Level Selection_CH08");           //Level Selection Scene
    }//PlayButton PressedEnd

    /// <summary>
    /// Opens the quit confirmation panel and requests an exit ad. ExitButtonYesPressed or
    /// ExitButtonNoPressed closes it.
    /// </summary>
    public void ExitButtonPressed()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        exitPanel.SetActive(true);          //exit panel open
        AdCalling.showAd(AdsMainManagerController.AdType.EXIT);
    }//ExitButton Pressed End

    public void ExitButtonYesPressed()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        Application.Quit();                 // quit game   
    }//ExitButtonYes Pressed End

    /// <summary>
    /// Reloads the banner ad and hides the big banner if one exists, then closes the confirmation
    /// panel.
    /// </summary>
    public void ExitButtonNoPressed()
    {
        AdsMainManagerController.instance.Load_Banner_Ad();

        if (AdsManagerMainMenu.big_bannerView != null)
        {
            AdsManagerMainMenu.instance.hide_Big_banner();
        }

        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        exitPanel.SetActive(false);         //exit panel close
    }//ExitButtonNo Pressed End

    /// <summary>
    /// Clearing timestop stops the timer branch. Setting timeScale to 0 also freezes
    /// Time.timeSinceLevelLoad, so the remaining time is unchanged on resume.
    /// </summary>
    public void PauseButtonPressed()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        timestop = false;
        pauseMenuPanel.SetActive(true);     //pauseMenu ON 
        Time.timeScale = 0;                 //Game Paused
        AdCalling.showAd(AdsMainManagerController.AdType.SELECTION);
    }//PauseButton Pressed End

    public void HomeButtonPressed()
    {
        if (AdsManagerMainMenu.big_bannerView != null)
        {
            AdsManagerMainMenu.instance.hide_Big_banner();
        }
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Home_CH08");              //Home Scene
    }//HomeButton Pressed End

    /// <summary>
    /// Reloading the active scene runs Awake again, which resets all static flags and the timer.
    /// </summary>
    public void RestartButtonPressed()
    {

        if (AdsManagerMainMenu.big_bannerView != null)
        {
            AdsManagerMainMenu.instance.hide_Big_banner();
        }

        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name); //reload current Scene
    }//RestartButton Pressed End

    /// <summary>
    /// Setting timestop back to true lets Update's timer branch resume counting and keep timeScale
    /// at 1.
    /// </summary>
    public void ResumeButtonPressed()
    {

        if (AdsManagerMainMenu.big_bannerView != null)
        {
            AdsManagerMainMenu.instance.hide_Big_banner();
        }

        audioSource.clip = buttonClickClip;
        audioSource.Play();
        timestop = true;
        AdsManagerMainMenu.instance.request_smart_banner();
        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        pauseMenuPanel.SetActive(false);    //pauseMenu OFF  
    }//ResumeButton Pressed End

    /// <summary>
    /// Hides the success panel and raises gameWonCheck. The next Update then applies unlocks and
    /// loads the following level.
    /// </summary>
    public void NestButtonPressed()
    {
        if (AdsManagerMainMenu.big_bannerView != null)
        {
            AdsManagerMainMenu.instance.hide_Big_banner();
        }

        audioSource.clip = buttonClickClip;
        audioSource.Play();

        mission_success = false;
        sucess.SetActive(false);
        gameWonCheck = true;
    }//NextButton Pressed End

    /// <summary>
    /// Handles only two pages: it hides indexes 0 and 1 and moves to page 1. For example, armyIndex
    /// 0 becomes 1, and 1 stays 1.
    /// </summary>
    public void NextButton()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        armyToShow[0].SetActive(false);
        armyToShow[1].SetActive(false);

        if (armyIndex <= 0) { armyIndex++; }

        armyToShow[armyIndex].SetActive(true);

        if (PlayerPrefs.GetInt("Lock2")==1)
        {
            lockToShow1.SetActive(true);
        }
    }// Next Fuertion End

    /// <summary>
    /// Steps back to page 0: armyIndex 1 becomes 0, and 0 stays 0. Lock icons whose key is still 1
    /// are shown again.
    /// </summary>
    public void PrevButton()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        armyToShow[0].SetActive(false);
        armyToShow[1].SetActive(false);

        if (armyIndex >= 1) { armyIndex--; }

        armyToShow[armyIndex].SetActive(true);

        if (PlayerPrefs.GetInt("Lock2") == 1)
        {
            lockToShow1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lock3") == 1)
        {
            lockToShow2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Lock4") == 1)
        {
            lockToShow3.SetActive(true);
        }
    }//Prev Fuertion End

    /// <summary>
    /// Each LoadLevelN loads a fixed scene name. LoadLevel2 to LoadLevel5 and LoadLevel7 to
    /// LoadLevel9 are also called from Update's win branch.
    /// </summary>
    public void LoadLevel1()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Level1_CH08");      //Load1 Level
    }//LoadLevel1 Fuertion End

    public void LoadLevel2()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Level2_CH08");      //Load2 Level
    }//LoadLevel2 Fuertion End

    public void LoadLevel3()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Level3_CH08");      //Load3 Level
    }//LoadLevel3 Fuertion End

    public void LoadLevel4()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Level4_CH08");      //Load4 Level
    }//LoadLevel4 Fuertion End

    public void LoadLevel5()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Level5_CH08");      //Load5 Level
    }//LoadLevel5 Fuertion End

    public void LoadLevel6()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Level6_CH08");      //Load6 Level
    }//LoadLevel6 Fuertion End

    public void LoadLevel7()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Level7_CH08");      //Load7 Level
    }//LoadLevel7 Fuertion End

    public void LoadLevel8()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Level8_CH08");      //Load8 Level
    }//LoadLevel8 Fuertion End

    public void LoadLevel9()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        SceneManager.LoadScene("Level9_CH08");      //Load9 Level
    }//LoadLevel9 Fuertion End

    /// <summary>
    /// Stores the suffix and shows the loading panel. The scene named "Level" plus that suffix
    /// loads ten seconds later through temp. For example, "2_CH08" loads Level2_CH08. timeScale is
    /// set to 1 so the scaled Invoke delay can pass.
    /// </summary>
    public void LoadLevel(string levelNumber)
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        levelToLoad = levelNumber;
        Time.timeScale = 1;
        Debug.Log(Time.timeScale);
        Loading_Panel.SetActive(true);
        Invoke("temp", 10f);                //load after 10 seconds
    }//LoadLevel Fuertion End

    /// <summary>
    /// Reads levelToLoad from the field, because Invoke cannot pass arguments to the method it
    /// calls.
    /// </summary>
    void temp()
    {
        Debug.Log("wait");
        SceneManager.LoadScene("Level" + levelToLoad);
    }//temp Funtion End

    /// <summary>
    /// Plays the click sound, then hands off to a helper call that opens the store listing link.
    /// </summary>
    public void MoreApps()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        ZaldeVexUtils.moreAppsLink();
    }//MoreApps Fuertion End

    public void FeedBack()
    {
        audioSource.clip = buttonClickClip;
        audioSource.Play();

        Application.OpenURL(string.Empty);
        ZaldeVexUtils.rateUsLink();
    }//FeedBack Fuertion End

   
    #endregion  Button OnClick sounds and functionality
}//class end
