/*
 * Turns the current score into a goalkeeper level and drives two panels. Each frame Update reads
 * the score from the static of the active mode's scene, or from the saved PScore elsewhere, and
 * passes a level from 0 to 6 to GoalKeeperLevel.share. For each score band whose g flag is not yet
 * 1, it shows the s2 banner until the shared timer runs out and then saves the flag. When the
 * score reaches 16000 in a mode whose next mode is still locked, missionSuccess is set and OnGUI
 * shows the unlock panel until its button saves the unlock key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MyGoalKeeprLevel : MonoBehaviour
{
	public GUISkin skin;
  /// <summary>
  /// missionSuccess is static, so DontMissTimer can hold back its score and end panel while the
  /// unlock panel is up.
  /// </summary>
  public static bool countr = false,missionSuccess;
    /// <summary>
    /// These are the seconds each level-up banner stays up; countFrom keeps the starting value so
    /// ShowLevelUp can restart the timer.
    /// </summary>
    public float timeLeft = 5f;
    float countFrom;
    int count;
	/// <summary>
	/// savedLevelUps is a static gate. ShowLevelUp saves a flag only while it is below 1, and
	/// Update resets it to 0 on entering a new band.
	/// </summary>
	public static int temp1,savedLevelUps = 0;
	public GameObject s2;
    int time = 0;
    int countergame;
    int playerscore;
    bool callOnce;
    // Use this for initialization
    void Start()
    {
        AdsManager.Instance.ShowBannerAtTop();
        time = (int)timeLeft;
        countFrom = timeLeft;
        // In this chain only the first test can ever pass, because any score above 5000 is also
        // above 3000, so savedLevelUps is 1 or stays as it was.
        if (SceneManager.GetActiveScene().name == "1.Shoot")
        {
            playerscore = PlayerPrefs.GetInt("PScore");
            if (playerscore > 3000)
            {
                savedLevelUps = 1;
            }
            else if (playerscore > 5000)
            {
                savedLevelUps = 2;
            }
            else if (playerscore > 7000)
            {
                savedLevelUps = 3;
            }
            else if (playerscore > 10000)
            {
                savedLevelUps = 4;
            }
            else if (playerscore > 14000)
            {
                savedLevelUps = 5;
            }
            else if (playerscore > 16000)
            {
                savedLevelUps = 6;
            }
        }
        else
        {
            // In every other scene the gate starts at 0, so the first level-up can be saved.
            savedLevelUps = 0;
        }
		s2.SetActive (false);
        missionSuccess = false;

    }
    void Awake()
    {


    }
    // Update is called once per frame
    void Update()
    {
        // Each branch reads a different static, so the score follows whichever mode's scene is
        // loaded.
        string scene = SceneManager.GetActiveScene().name;
        if (scene == "1.Shoot _timer")
        {
            playerscore = OnlyTimeAttack.yourscore;
        }
        else if (scene == "1.Shoot arcade")
        {
            playerscore = ArcadeMode.yourscore;
        }
        else if (scene == "1.Shoot _dontmiss")
        {
            playerscore = DontMissTimer.yourscore;
        }
        else
        {
            playerscore = PlayerPrefs.GetInt("PScore");
        }

        // The bands share their edges and the first match wins. A score of exactly 3000 gives
        // level 0, 5000 gives 1, 7000 gives 2, 10000 gives 3, 14000 gives 4, 16000 gives 5, and
        // anything above 16000 gives 6.
        if (playerscore <= 3000)
        {
            GoalKeeperLevel.share.setLevel(0);
        }
        else if (playerscore >= 3000 && playerscore <= 5000)
        {
            GoalKeeperLevel.share.setLevel(1);
            if (PlayerPrefs.GetInt("g1") != 1)
            {
                // CountDown and ShowLevelUp share one timer, restarted each time a flag is saved,
                // so every level-up gets the full timeLeft.
                CountDown();
                // The gate is reset before every call, so the g1 flag is saved as soon as the
                // timer runs out.
                savedLevelUps = 0;
                ShowLevelUp("g1");
            }
        }
        else if (playerscore >= 5000 && playerscore <= 7000)
        {
            // Once the previous band's flag is saved, savedLevelUps is reset so ShowLevelUp can save
            // the flag for this band.
            if (PlayerPrefs.GetInt("g1") == 1)
            {
                savedLevelUps = 0;
            }
            GoalKeeperLevel.share.setLevel(2);
            if (PlayerPrefs.GetInt("g2") != 1)
            {
                CountDown();
                ShowLevelUp("g2");
            }
            // Each frame the g1 check above drops the gate to 0. Once g2 is saved, this block
            // raises the gate back to 1 and keeps the banner hidden.
            if (PlayerPrefs.GetInt("g2") == 1 && savedLevelUps < 1)
            {
                s2.SetActive(false);
                savedLevelUps++;
            }
            print(PlayerPrefs.GetInt("g2") + "second" + savedLevelUps);
        }
        else if (playerscore >= 7000 && playerscore <= 10000)
        {
            if (PlayerPrefs.GetInt("g2") == 1)
            {
                savedLevelUps = 0;
            }
            GoalKeeperLevel.share.setLevel(3);
            if (PlayerPrefs.GetInt("g3") != 1)
            {
                CountDown();
                ShowLevelUp("g3");
            }
        }
        else if (playerscore >= 10000 && playerscore <= 14000)
        {
            if (PlayerPrefs.GetInt("g3") == 1)
            {
                savedLevelUps = 0;
            }
            GoalKeeperLevel.share.setLevel(4);
            if (PlayerPrefs.GetInt("g4") != 1)
            {
                CountDown();
                ShowLevelUp("g4");
            }
        }
        else if (playerscore >= 14000 && playerscore <= 16000)
        {
            if (PlayerPrefs.GetInt("g4") == 1)
            {
                savedLevelUps = 0;
            }
            GoalKeeperLevel.share.setLevel(5);
            if (PlayerPrefs.GetInt("g5") != 1)
            {
                CountDown();
                ShowLevelUp("g5");
            }
        }
        else
        {
            if (PlayerPrefs.GetInt("g5") == 1)
            {
                savedLevelUps = 0;
            }
            if (PlayerPrefs.GetInt("g6") != 1)
            {
                CountDown();
                ShowLevelUp("g6");
            }
            GoalKeeperLevel.share.setLevel(6);
        }

        // countergame is never assigned, so it stays 0 and that test always passes. The panel is
        // raised on each frame the other conditions hold, until the unlock key is saved.
        if (scene == "1.Shoot" && PlayerPrefs.GetInt("araceunlock") != 1 && countergame < 1 && playerscore >= 16000)
        {
            TimeAttackMode.level_cleared = false;
            missionSuccess = true;
        }
        // In arcade the panel also waits until Shoot.playerchances is below 1. isEnd is set false
        // while the panel is up, and the button sets it true again.
        if (scene == "1.Shoot arcade" && PlayerPrefs.GetInt("dontmiss") != 1 && countergame < 1 && playerscore >= 16000 && Shoot.playerchances < 1)
        {
            ArcadeMode.isEnd = false;
            missionSuccess = true;
        }
        if (scene == "1.Shoot _dontmiss")
        {
            print("in condition");
            if (PlayerPrefs.GetInt("timergame") != 1)
            {
                // GameEnd is set false so DontMissTimer does not show its end panel under the
                // unlock panel. The button sets it back to true only after saving timergame, and
                // the check above then stops this from firing again.
                if (countergame < 1 && playerscore >= 16000 && DontMissTimer.GameEnd)
                {
                    DontMissTimer.GameEnd = false;
                    missionSuccess = true;
                }
            }
        }
    }
    void CountDown()
    {
        // time is the whole-second part of timeLeft, so 5 seconds counts down to 0 and then stops
        // until ShowLevelUp restarts it.
        if (time > 0)
        {
            timeLeft -= Time.deltaTime;
            // The cast truncates, so time reaches 0 once timeLeft drops below 1; with the default
            // 5, the banner stays for about 4 seconds.
            time = (int)timeLeft;
        }
    }
    /// <summary>
    /// Keeps the banner up until the timer runs out, then saves the flag, hides it and restarts
    /// the timer for the next level; savedLevelUps caps this at one save until it is reset.
    /// </summary>
    void ShowLevelUp(string key)
    {
        if (time > 0)
        {
            s2.SetActive(true);
        }
        else if (savedLevelUps < 1)
        {
            PlayerPrefs.SetInt(key, 1);
            s2.SetActive(false);
            savedLevelUps++;
            timeLeft = countFrom;
            time = (int)timeLeft;
        }
    }
    void OnGUI()
    {
        if (missionSuccess)
        {
            string scene = SceneManager.GetActiveScene().name;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles[4]);
            GUI.Box(new Rect(Screen.width * .1f, Screen.height * .1f, Screen.width * .8f, Screen.height * .8f), string.Empty, skin.customStyles[87]);
            if (scene == "1.Shoot")
            {
        		GUI.Label(new Rect(Screen.width * .12f, Screen.height * .52f, Screen.width * .7f, Screen.height * .1f),"Arcade Mode Of Game Has been Unlocked", skin.customStyles[15]);
            }
            else if (scene == "1.Shoot arcade")
            {
                GUI.Label(new Rect(Screen.width * .12f, Screen.height * .52f, Screen.width * .7f, Screen.height * .1f), "Dont Miss Mode Of Game Has been Unlocked", skin.customStyles[15]);
            }
            else if (scene == "1.Shoot _dontmiss")
            {
                GUI.Label(new Rect(Screen.width * .12f, Screen.height * .52f, Screen.width * .7f, Screen.height * .1f), "Timer Mode Of Game Has been Unlocked", skin.customStyles[15]);
            }
        	// The key saved depends only on the scene name and matches the label drawn above:
        	// 1.Shoot saves araceunlock, the arcade scene saves dontmiss, and the don't-miss scene
        	// saves timergame.
        	if ( GUI.Button(new Rect(Screen.width * .75f, Screen.height * .75f, Screen.width * .12f, Screen.height * .12f), string.Empty, skin.customStyles[83]))
            {
                if (scene == "1.Shoot")
                {
                    print(missionSuccess);
                    PlayerPrefs.SetInt("araceunlock", 1);
                    missionSuccess = false;
                }
                if (scene == "1.Shoot arcade")
                {
                    print(missionSuccess);
                    ArcadeMode.isEnd = true;
                    PlayerPrefs.SetInt("dontmiss", 1);
                    missionSuccess = false;
                }
                if (scene == "1.Shoot _dontmiss")
                {
                    print(missionSuccess);
                    DontMissTimer.GameEnd = true;
                    PlayerPrefs.SetInt("timergame", 1);
                    missionSuccess = false;
                }
            }
        }
        }
	
}
