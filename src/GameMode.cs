/*
 * Mode-select screen. Awake finds the arcade, don't-miss and time-attack buttons by object name,
 * and Update enables each one only while its unlock key in PlayerPrefs is 1. The four public
 * methods record the chosen mode in a static name and load the countryselect scene. Escape shows
 * an advert and goes back to scene index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class GameMode : MonoBehaviour
{

    Button arcade;
    Button dontmisss;
    Button timeattack;
    /// <summary>
    /// Static, so the chosen mode name outlives the scene change; it stays empty until one of the
    /// four methods runs.
    /// </summary>
    public static string levelname = string.Empty;
    public GameObject loading ;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AdsManager.Instance.ShowStartApp();
            SceneManager.LoadScene(1);
        }
        // The keys are checked every frame, not once. A missing key reads as 0 and leaves its
        // button disabled.
        if (PlayerPrefs.GetInt("araceunlock") == 1)
        {
            arcade.interactable = true;
        }
        else
        {
            arcade.interactable = false;
        }
        if (PlayerPrefs.GetInt("timergame") == 1)
        {
            timeattack.interactable = true;
        }
        else
        {
            timeattack.interactable = false;
        }
        if (PlayerPrefs.GetInt("dontmiss") == 1)
        {
            dontmisss.interactable = true;
        }
        else {
            dontmisss.interactable = false;
        }
    }
    void Awake()
    {
        arcade = GameObject.Find("ar").GetComponent<Button>();
        dontmisss = GameObject.Find("do").GetComponent<Button>();
        timeattack = GameObject.Find("tim").GetComponent<Button>();
    }
    void Start()
    {
    }
    #region unity editor execution
    public void Chanellenge()
    {
        AdsManager.Instance.ShowInterstitial();
        loading.SetActive(true);
        levelname = "challange";
        SceneManager.LoadScene("countryselect");
    }
    public void Aracade()
    {
        AdsManager.Instance.ShowInterstitial();
        loading.SetActive(true);
        levelname = "arcade";
        SceneManager.LoadScene("countryselect");
    }
    public void donnotmiss()
    {
        AdsManager.Instance.ShowInterstitial();
        loading.SetActive(true);
        levelname = "dontmiss";
        SceneManager.LoadScene("countryselect");
    }
    public void timeattacke()
    {
        AdsManager.Instance.ShowInterstitial();
        loading.SetActive(true);
        levelname = "Timer";
        SceneManager.LoadScene("countryselect");
    }
    #endregion
}
