/*
 * Adds 60 points when any collider enters the trigger. It credits ArcadeMode or TimeAttackMode by
 * the ar key, and also the timer or don't-miss score by scene name.
 */
using UnityEngine;

public class Score60 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnTriggerEnter(Collider other)
	{
		
		ScoreFlash.Push (60);
		
		if(PlayerPrefs.GetInt("ar")==1)
		{
			ArcadeMode.yourscore+=60;
		}
		else
		{
			TimeAttackMode.yourscore+=60;
		}
		
		if(Application.loadedLevelName=="1.Shoot _timer")
		{
			
			OnlyTimeAttack.yourscore+=60;
		}
		
		if(Application.loadedLevelName=="1.Shoot _dontmiss")
		{
			
			DontMissTimer.yourscore+=60;
		}
	}
}
