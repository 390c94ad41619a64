/*
 * Runs a timed shooting round. Start zeroes the shared shot, goal and score counters. Update
 * counts the clock down and sets GameEnd when it runs out, and OnGUI draws the score and clock,
 * then either a results panel or a pause panel. Score trigger scripts add to the static yourscore
 * while the round runs. GameEnd, count and adsShown are instance fields, so they start fresh each
 * time the scene loads, while the statics and PlayerPrefs keys are reset here and by the buttons.
 */
using UnityEngine;

public class OnlyTimeAttack : MonoBehaviour
{
	/// <summary>
	/// Static, so it outlives a scene reload; Start and the retry buttons zero it.
	/// </summary>
	public static int yourscore = 0;
	
	public GUISkin skin;
	private int targetscore;
	public static  int level;

	public static string MyStatus;
	private int time;
	public float timeLeft = 60;
	private bool GameEnd;
	private bool level_cleared;
	private bool level_failed;
	private int y;
	private bool pause;
	public static bool letdo;

	// Use this for initialization
	void Start ()
	{

		// Resets the goalkeeper level, the s3 and g1 to g6 keys, and the shot, goal and score
		// counters so each round starts from zero.
		GoalKeeperLevel.share.setLevel(0);

		PlayerPrefs.SetInt("s3",0);

		Shoot.goolscored=0;
		MyShootCalculator.shootcount=0;
		yourscore=0;
		// time is the whole-second clock shown on screen, and the countdown in Update runs only
		// while it is above zero.
		time=(int)timeLeft;



		PlayerPrefs.SetInt("g1",0);
		PlayerPrefs.SetInt("g2",0);
		PlayerPrefs.SetInt("g3",0);
		PlayerPrefs.SetInt("g4",0);
		PlayerPrefs.SetInt("g5",0);
		PlayerPrefs.SetInt("g6",0);



	}
	int count;

	float percent;
	bool unityplay;
	string accuracy;
	int adsShown;
	// Update is called once per frame
	void Update ()
	{

		if (Input.GetKeyDown("escape"))
		{

			AdsManager.Instance.pausedlevel();

			pause=true;
		}


		// The clock freezes while paused, and the else branch also checks pause, so the round
		// cannot end behind the pause panel. The cast truncates, so with timeLeft at 60 time
		// reaches 0 once timeLeft drops below 1, after about 59 seconds.
		if (time > 0 && pause== false)
		{
			timeLeft -= Time.deltaTime;
			time = (int)timeLeft;
		}
		else  if (pause== false)
		{
			GameEnd = true;
		}


		// count keeps accuracy from being worked out more than once per round. Example: 7 goals
		// from 9 shots gives 77.7, shown as 77%; with no shots it shows 0%.
		if (GameEnd && count < 1)
		{
			percent=MyShootCalculator.shootcount > 0 ? (float)Shoot.goolscored/MyShootCalculator.shootcount*100 : 0f;

			accuracy=string.Format("{0}%",(int)percent);

			count++;
		}


		if (yourscore > 12000) {
			DemoShoot.iswall=true;
		}


	}

	void OnGUI ()
	{
		// When letdo is set, the score and clock readouts are hidden; these buttons only draw the
		// values and do nothing on click.
		if (!letdo) {


			if (GUI.Button (new Rect (0, Screen.height * 0.18f, Screen.width * 0.2f, Screen.height * 0.1f), string.Format ("{0}", yourscore), skin.customStyles [9])) {
			}

			if (GUI.Button (new Rect (0, Screen.height * 0.04f, Screen.width * 0.2f, Screen.height * 0.1f), string.Format ("{0}", time), skin.customStyles [10])) {
			}
		
		} 
		if (GameEnd) {

			// This block runs on every GUI event after the round ends, so the best score is
			// compared and saved repeatedly but changes only once.
			MyGoalKeeprLevel.savedLevelUps=0;


			if(PlayerPrefs.GetInt("highTime")<yourscore)
			{
				PlayerPrefs.SetInt("highTime",yourscore);
			}


			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles [4]);


			// adsShown lets the level-complete ad show once per round.
			if(adsShown<1)
			{
				AdsManager.Instance.ShowLevelComplete();

				

				

				adsShown++;
			}


			GUI.Box (new Rect (Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), string.Empty, skin.customStyles [27]);

			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.26f, Screen.width * 0.2f, Screen.height * 0.09f), string.Empty +MyShootCalculator.shootcount, skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.36f, Screen.width * 0.2f, Screen.height * 0.09f), string.Empty+Shoot.goolscored, skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.09f),accuracy, skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.09f), string.Empty+yourscore, skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.65f, Screen.width * 0.2f, Screen.height * 0.09f), string.Empty+PlayerPrefs.GetInt("highTime"), skin.customStyles [15]);

					

			// The two buttons leave for scene 0 or reload the timer scene; replay clears the goal,
			// shot and score counters first.
			if (GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty, skin.customStyles [29])) {
				MyGoalKeeprLevel.savedLevelUps=0;
				MyShootCalculator.shootcount = 0;
				
				Application.LoadLevel (0);		
			}


			
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty, skin.customStyles [30])) {
				MyGoalKeeprLevel.savedLevelUps=0;
				Shoot.goolscored = 0;
				MyShootCalculator.shootcount = 0;
				yourscore=0;
				Application.LoadLevel ("1.Shoot _timer");		
			}
			
		}


		// The pause panel shows only before the round ends. Its buttons resume play, restart the
		// timer scene with the counters cleared, or leave for scene 0.
		if (pause== true  && GameEnd==false)
		{
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles [4]);

			GUI.Box (new Rect (Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), string.Empty, skin.customStyles [19]);


			if (GUI.Button (new Rect (Screen.width*0.375f, Screen.height * 0.325f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles [20])) {
				pause=false;		
			}
			
			
			
			if (GUI.Button (new Rect (Screen.width*0.375f, Screen.height * 0.525f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles [22])) {

				Shoot.goolscored = 0;
				MyShootCalculator.shootcount = 0;
				yourscore=0;
				GameEnd=false;
				Application.LoadLevel ("1.Shoot _timer");
				
			}
			
			
			if (GUI.Button (new Rect (Screen.width*0.375f, Screen.height * 0.725f, Screen.width * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles [21])) {


				GameEnd=false;
				Application.LoadLevel (0);
				
			}


			
		}
		
	}

	
}
