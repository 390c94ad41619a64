/*
 * Adds 10 points whenever any collider enters this trigger. It flashes the value, plays the crowd
 * goal sound and credits the score of the active mode.
 */
using UnityEngine;

public class Score10 : MonoBehaviour
{
	private AudioClip  clip_one;
	private AudioClip  clip_two;


	public AudioSource ad;

	private bool shown;

	private int time;
	public float timeLeft=3;
	// Use this for initialization
	void Start ()
	{
		clip_one = Resources.Load ("Sounds/crowd_goal", typeof (AudioClip)) as AudioClip;

		clip_two = Resources.Load ("Sounds/crowd_out", typeof (AudioClip)) as AudioClip;

	

	}
	
	// Update is called once per frame
	void Update ()
	{
		timeLeft -= Time.deltaTime;
		time=(int)timeLeft;
	
	}

	void OnTriggerEnter(Collider other)
	{
		
		ScoreFlash.Push (10);
		
		ad.PlayOneShot(clip_one);
		// The ar key picks arcade or time-attack scoring, and the scene-name checks add on their
		// own. So in the timer scene, a non-arcade hit counts in both TimeAttackMode and
		// OnlyTimeAttack.
		if(PlayerPrefs.GetInt("ar")==1)
		{
		ArcadeMode.yourscore+=10;
		}
		else
		{
		TimeAttackMode.yourscore+=10;
		}
		if(Application.loadedLevelName=="1.Shoot _timer")
		{
		
		OnlyTimeAttack.yourscore+=10;
		}
		if(Application.loadedLevelName=="1.Shoot _dontmiss")
		{

			DontMissTimer.yourscore+=10;
		}
	}
	
	
	
	void OnGUI ()
	{
	


	
	}
	
}
