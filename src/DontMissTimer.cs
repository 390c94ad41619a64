/*
 * Runs one round of the don't-miss mode. Start clears the six level-up flags g1 to g6 and the
 * shared shot, goal and score counters, so each round begins from zero. Update opens the pause
 * panel on Escape and works out the accuracy text on the first frame after GameEnd turns true.
 * OnGUI draws the live score, the end panel with shots, goals, accuracy, score and saved best, and
 * the pause panel. MissedCount and MyGoalKeeprLevel set the static GameEnd, and
 * MyGoalKeeprLevel.missionSuccess holds back both the score and the end panel while its unlock
 * panel is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class DontMissTimer : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps its value across scene loads; while it is false, OnGUI draws the live
    /// score button.
    /// </summary>
    public static bool letdo = true;
    public GUISkin skin;
    int targetscore;
    public static int yourscore;
    public static int level;
    private int time = 0;
    public static bool GameEnd;
    bool level_cleared = false;
    bool level_failed = false;
    int y;
    bool unityplay = false;
    GameObject overlay;
    bool pause;
    string accuracy;
    void Start()
    {

        // Clearing g1 to g6 lets MyGoalKeeprLevel show each level-up banner again in this round,
        // because it only shows a banner whose flag is not 1.
        PlayerPrefs.SetInt("g1", 0);
        PlayerPrefs.SetInt("g2", 0);
        PlayerPrefs.SetInt("g3", 0);
        PlayerPrefs.SetInt("g4", 0);
        PlayerPrefs.SetInt("g5", 0);
        PlayerPrefs.SetInt("g6", 0);

        // When the saved s2 flag is 1, the object tagged p1 is hidden and the score is drawn at
        // once; any other value, including a missing key, which reads as 0, sets letdo true and
        // keeps the score hidden.
        if (PlayerPrefs.GetInt("s2") == 1)
        {
            overlay = GameObject.FindGameObjectWithTag("p1");
            overlay.SetActive(false);
            letdo = false;
        }
        else
        {
            letdo = true;
        }
        Shoot.goolscored = 0;
        MyShootCalculator.shootcount = 0;
        GameEnd = false;
        yourscore = 0;
    }
    int adsShown = 0;
    int count;
    float percent;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AdsManager.Instance.pausedlevel();
            pause = true;
        }
        if (GameEnd)
        {
            // count is never reset in this script, so the accuracy stays at the value from the
            // first end frame of the scene.
            if (count < 1)
            {
                // The goals are cast to float before dividing, so 7 goals from 10 shots gives
                // 0.7, shown as "70%"; integer division would give 0.
                percent = (float)Shoot.goolscored / MyShootCalculator.shootcount;
                percent *= 100;
                // The int cast drops the fraction, so 2 goals from 3 shots gives 66.66 and shows
                // as 66%.
                accuracy = (int)percent + "%";
                count++;
            }

        }
        // Above 12000 points the static DemoShoot.iswall flag is set, and nothing here clears it.
        if (yourscore > 12000)
        {
            DemoShoot.iswall = true;
        }
    }

    void OnGUI()
    {
        if (!letdo)
        {
            if (!MyGoalKeeprLevel.missionSuccess)
            {
                if (GUI.Button(new Rect(0, Screen.height * .08f, Screen.width * .2f, Screen.height * .1f), yourscore + string.Empty, skin.customStyles[9]))
                {
                }
            }
        }
        if (GameEnd)
        {
            if (!MyGoalKeeprLevel.missionSuccess)
            {
                MyGoalKeeprLevel.savedLevelUps = 0;
                // The best score is checked and saved on every frame the panel is drawn; GetInt
                // gives 0 for a missing key, so the first positive score is stored.
                if (PlayerPrefs.GetInt("highDont") < yourscore)
                {
                    PlayerPrefs.SetInt("highDont", yourscore);
                }
                GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles[4]);
                // adsShown lets the level-complete advert show once per round.
                if (adsShown < 1)
                {
                    AdsManager.Instance.ShowLevelComplete();
                    adsShown++;
                }
                GUI.Box(new Rect(Screen.width * .1f, Screen.height * .1f, Screen.width * .8f, Screen.height * .8f), string.Empty, skin.customStyles[27]);
                GUI.Label(new Rect(Screen.width * .45f, Screen.height * .26f, Screen.width * .2f, Screen.height * .09f), string.Empty + MyShootCalculator.shootcount, skin.customStyles[15]);
                GUI.Label(new Rect(Screen.width * .45f, Screen.height * .36f, Screen.width * .2f, Screen.height * .09f), string.Empty + Shoot.goolscored, skin.customStyles[15]);
                GUI.Label(new Rect(Screen.width * .45f, Screen.height * .45f, Screen.width * .2f, Screen.height * .09f), accuracy, skin.customStyles[15]);
                GUI.Label(new Rect(Screen.width * .45f, Screen.height * .55f, Screen.width * .2f, Screen.height * .09f), string.Empty + yourscore, skin.customStyles[15]);
                GUI.Label(new Rect(Screen.width * .45f, Screen.height * .65f, Screen.width * .2f, Screen.height * .09f), string.Empty + PlayerPrefs.GetInt("highDont"), skin.customStyles[15]);


                // The left button leaves for scene index 0; the right one resets the counters and
                // reloads the don't-miss scene by name, whose Start then resets them again.
                if (GUI.Button(new Rect(Screen.width * .25f, Screen.height * .75f, Screen.width * .2f, Screen.height * .12f), string.Empty, skin.customStyles[29]))
                {
                    MyGoalKeeprLevel.savedLevelUps = 0;
                    DontMissTimer.letdo = false;
                    GameEnd = false;
                    MyShootCalculator.shootcount = 0;
                    SceneManager.LoadScene(0);
                }
                if (GUI.Button(new Rect(Screen.width * .55f, Screen.height * .75f, Screen.width * .2f, Screen.height * .12f), string.Empty, skin.customStyles[30]))
                {
                    DontMissTimer.letdo = false;
                    MyGoalKeeprLevel.savedLevelUps = 0;
                    GameEnd = false;
                    yourscore = 0;
                    Shoot.goolscored = 0;
                    MyShootCalculator.shootcount = 0;
                    MyShootCalculator.shootcount = 0;
                    SceneManager.LoadScene("1.Shoot _dontmiss");
                }

            }
        }
        // Only Escape sets pause and only the first button clears it. The panel is skipped while
        // GameEnd is true, so it never covers the end panel.
        if (pause)
        {
            if (!GameEnd)
            {
                GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles[4]);
                GUI.Box(new Rect(Screen.width * .1f, Screen.height * .1f, Screen.width * .8f, Screen.height * .8f), string.Empty, skin.customStyles[19]);
                if (GUI.Button(new Rect(Screen.width * .375f, Screen.height * .325f, Screen.width * .25f, Screen.height * .13f), string.Empty, skin.customStyles[20]))
                {
                    letdo = false;
                    pause = false;
                }
                // The second button restarts the round by reloading the scene; the third returns
                // to scene index 0.
                if (GUI.Button(new Rect(Screen.width * .375f, Screen.height * .525f, Screen.width * .25f, Screen.height * .13f), string.Empty, skin.customStyles[22]))
                {
                    letdo = false;
                    Shoot.goolscored = 0;
                    MyShootCalculator.shootcount = 0;
                    GameEnd = false;
                    SceneManager.LoadScene("1.Shoot _dontmiss");
                }
                if (GUI.Button(new Rect(Screen.width * .375f, Screen.height * .725f, Screen.width * .25f, Screen.height * .13f), string.Empty, skin.customStyles[21]))
                {
                    letdo = false;
                    GameEnd = false;
                    SceneManager.LoadScene(0);
                }
            }
        }
    }
}
