/*
 * Main menu. Awake shows a top banner advert and takes the Animator from Panel2, and Start finds
 * the sound icons by tag and sets the sound state. The public methods toggle sound, open fixed web
 * pages, load scene index 2 or quit. Escape sets the exit bool on the panel animator, which no
 * clears and yes answers by quitting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class MyMenu : MonoBehaviour
{
	private Animator anim;
	public RectTransform Panel2;
	bool ispress;
    /// <summary>
    /// Static, so it survives reloads of the menu within one run; it starts at 1, and Start sets it
    /// to 2 on the first load.
    /// </summary>
    public static int visit = 1;
    public static bool playad = true;
    GameObject soundOffIcon,soundOnIcon;
    public static bool playbool;
    void Awake()
    {
        AdsManager.Instance.ShowBannerAtTop();
        anim = Panel2.GetComponent<Animator>();
    }
	/// <summary>
	/// soundon pauses the audio listener and shows the off icon, and soundoff does the reverse.
	/// Both save the SoundOn and SoundOff pair that Start reads on later visits, and both rely on
	/// Start having found the icons.
	/// </summary>
	public void soundon()
	{
		AudioListener.pause  = true;
		PlayerPrefs.SetInt("SoundOn",0);
		PlayerPrefs.SetInt("SoundOff",1);
		soundOnIcon.SetActive(false);
		soundOffIcon.SetActive(true);
	}
	public void soundoff()
	{
        AudioListener.pause = false;
        PlayerPrefs.SetInt("SoundOn",1);
		PlayerPrefs.SetInt("SoundOff",0);
        soundOnIcon.SetActive(true);
        soundOffIcon.SetActive(false);
	}
	public void ad1()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.one");
	}
	public void ad2()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.two");
	}
	public void ad3()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.three");
	}
	public void Play()
	{
		SceneManager.LoadScene(2);
	}
	public void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.penaltygame");
	}
    public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void yes()
	{
		Application.Quit();
	}
	public void no()
	{
		ispress = false;
		anim.SetBool("exit",false);
	}
	public void fb()
	{
		Application.OpenURL("https://www.facebook.com/example.studio");		
	}
	public void twitter()
	{
		Application.OpenURL("https://twitter.com/example_studio");		
	}
    void Start()
    {
        StartCoroutine(ad());
        soundOnIcon = GameObject.FindGameObjectWithTag("on");
            soundOffIcon = GameObject.FindGameObjectWithTag("offf");
        
        // The static visit makes sound reset to on only the first time this menu loads; it
        // survives later loads of the menu, which show the icon of the saved state.
        if (visit == 1)
        {
			soundOffIcon.SetActive(false);
			Debug.Log("s1 is false");
			soundOnIcon.SetActive(true);
			PlayerPrefs.SetInt("SoundOn",1);
			PlayerPrefs.SetInt("SoundOff",0);
            AudioListener.pause = false;
            visit = 2;
        }
        else
        {
            // If neither saved key is 1, both icons stay hidden.
            soundOffIcon.SetActive(PlayerPrefs.GetInt("SoundOff") == 1);
            soundOnIcon.SetActive(PlayerPrefs.GetInt("SoundOn") == 1);
        }

    }
    /// <summary>
    /// After 5 seconds playad is cleared for the rest of the run, because it is static and nothing
    /// here sets it back to true.
    /// </summary>
    IEnumerator ad()
    {
        yield return new WaitForSeconds(5);
        if (playad)
        {
            playad = false;
        }
    }
    void Update()
    {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
            Debug.Log("hey");
            AdsManager.Instance.ShowStartApp();
            anim.SetBool("exit",true);
		}
    }
}
