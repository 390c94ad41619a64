/*
 * Runs an arcade round in which the player has ten shot chances, keeping score and round state in
 * static fields shared with Shoot, MyShootCalculator and MyGoalKeeprLevel. Start resets that
 * shared state on each scene load, Update ends the round once chances reach zero and then stores a
 * new best score and works out accuracy, and OnGUI draws the score HUD, the end-of-round summary
 * and the pause menu. The static letdo gates the HUD and is also cleared from
 * DisableObject.m_disable.
 */
using UnityEngine;

public class ArcadeMode : MonoBehaviour 
{

	public GUISkin skin;
	public static int yourscore;
	public static bool isEnd;
	private int highscore;
	private bool pause;
	private int count;

	private bool unityplay;

	private float percent;

	/// <summary>
	/// Static, so it keeps its value across scene loads; the HUD in OnGUI is drawn only while it is
	/// false.
	/// </summary>
	public static bool letdo = true;

	private GameObject overlay;
	void Start ()
	{
		PlayerPrefs.SetInt ("s1", 0);
		print ("s1 set zero");
		PlayerPrefs.SetInt ("g1", 0);
		PlayerPrefs.SetInt ("g2", 0);
		PlayerPrefs.SetInt ("g3", 0);
		PlayerPrefs.SetInt ("g4", 0);
		PlayerPrefs.SetInt ("g5", 0);
		PlayerPrefs.SetInt ("g6", 0);


		if (PlayerPrefs.GetInt ("s1") == 1) 
		{
			print (PlayerPrefs.GetInt ("incindition"));
			overlay = GameObject.FindGameObjectWithTag ("p1");
			overlay.SetActive (false);
			letdo = false;
		} 

		else 
		{
			print ("out condition" + PlayerPrefs.GetInt ("s1"));
			letdo = true;
		}

		// Static fields keep their values across scene loads, so the round state, the score
		// included, is reset here on every load.
		Shoot.playerchances = 10;
		yourscore = 0;
		MyGoalKeeprLevel.missionSuccess = false;
		Shoot.goolscored = 0;
		isEnd = false;
		MyShootCalculator.shootcount = 0;
		highscore = PlayerPrefs.GetInt ("high");

		// The "s" flag is set to 1 by DisableObject when run in the "1.Shoot" scene.
		if (PlayerPrefs.GetInt ("s") == 1) 
		{
			letdo = true;
		}

	}


	void Update ()
	{
		
		// The pause menu in OnGUI only appears while the round has not ended.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			AdsManager.Instance.pausedlevel ();
			pause = true; 
		}

		// Once set, isEnd stays true until a reload resets it, so the end branch below runs every
		// frame afterwards.
		if (Shoot.playerchances <= 0) {
			print (Shoot.playerchances);
			isEnd = true;
		}

		if (isEnd) {

			// The best score is kept in PlayerPrefs under "high" and is only ever raised here.
			if (yourscore > PlayerPrefs.GetInt ("high")) 
			{
				PlayerPrefs.SetInt ("high", yourscore);
			} 

			else 
			{
			}


			// count is an instance field, so accuracy is worked out once per scene load. The cast
			// to float avoids integer division: 7 goals from 10 shots gives 70 and shows "70%".
			if (count < 1) {
				percent = (float)Shoot.goolscored / MyShootCalculator.shootcount * 100;
				accuracy = (int)percent + "%";
				count++;
			}

		}

		// iswall is set here but never cleared in this class.
		if (yourscore > 12000) {
			DemoShoot.iswall = true;
		}

		

	}

	/// <summary>
	/// Guards the end-of-round ad so it is requested once per scene load, because OnGUI can run
	/// several times a frame.
	/// </summary>
	private int adsShown; 
	private string accuracy;

	void OnGUI ()
	{
		if (letdo == false && MyGoalKeeprLevel.missionSuccess == false) {

			if (GUI.Button (new Rect (0, Screen.height * 0.05f, Screen.width * 0.2f, Screen.height * 0.085f),
				    Shoot.playerchances + string.Empty, skin.customStyles [26])) {
	
	
			}

			if (GUI.Button (new Rect (0, Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.085f),
				    yourscore + string.Empty, skin.customStyles [9])) {

	

			}	

	
		}

		if (isEnd) {
			
			// Runs every OnGUI call while the summary is shown.
			MyGoalKeeprLevel.savedLevelUps = 0;
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles [4]);

			GUI.Box (new Rect (Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f),
				string.Empty,
				skin.customStyles [27]);

			if (adsShown < 1) {
				AdsManager.Instance.ShowLevelComplete();
				adsShown++;
			}

			// The summary rows, from top down, are shots taken, goals, accuracy, score and best
			// score.
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.27f, Screen.width * 0.2f, Screen.height * 0.1f),
				string.Empty + MyShootCalculator.shootcount,
				skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.35f, Screen.width * 0.2f, Screen.height * 0.1f),
				string.Empty + Shoot.goolscored,
				skin.customStyles [15]);

			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.1f),
				accuracy,
				skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.1f),
				string.Empty + yourscore,
				skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.62f, Screen.width * 0.2f, Screen.height * 0.1f),
				string.Empty + PlayerPrefs.GetInt("high"),
				skin.customStyles [15]);
				


			// Leaves to scene index 0.
			if (GUI.Button (new Rect (Screen.width * 0.27f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.12f),
				    string.Empty, skin.customStyles [29])) 
			{
				MyGoalKeeprLevel.savedLevelUps = 0;
				letdo = false;
				Application.LoadLevel (0);
			}

			// Replays the arcade scene after clearing the counters and setting "ar" to 1.
			if (GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.12f),
				    string.Empty, skin.customStyles [30])) {


				MyGoalKeeprLevel.savedLevelUps = 0;
				letdo = false;
				Shoot.playerchances = 10;
				PlayerPrefs.SetInt ("ar", 1);
				yourscore = 0;
				MyShootCalculator.shootcount = 0;
				Shoot.goolscored = 0;
				Application.LoadLevel ("1.Shoot arcade");

			}
		}


		if (pause && isEnd == false) {
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles [4]);
			GUI.Box (new Rect (Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f),
				string.Empty,
				skin.customStyles [19]);


			// Resumes by only clearing pause.
			if (GUI.Button (new Rect (Screen.width * 0.375f, Screen.height * 0.325f, Screen.width * 0.25f, Screen.height * 0.13f),
				    string.Empty, skin.customStyles [20])) {

					letdo = false;
					pause = false;

			}

			// Restarts the arcade scene with the score and counters cleared.
			if (GUI.Button (new Rect (Screen.width * 0.375f, Screen.height * 0.525f, Screen.width * 0.25f, Screen.height * 0.13f),
				    string.Empty, skin.customStyles [22])) {
				Shoot.goolscored = 0;
				letdo = false;
				MyShootCalculator.shootcount = 0;
				isEnd = false;
				yourscore = 0;
				MyShootCalculator.shootcount = 0;
				Application.LoadLevel("1.Shoot arcade");

			}

			// Leaves to scene index 0.
			if (GUI.Button (new Rect (Screen.width * 0.375f, Screen.height * 0.725f, Screen.width * 0.25f, Screen.height * 0.13f),
				    string.Empty, skin.customStyles [21])) {
				letdo = false;
				isEnd = false;
				MyShootCalculator.shootcount = 0;
				Application.LoadLevel (0);
			}

		}

	}
}
