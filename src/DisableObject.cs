/*
 * Hides the object tagged "p1" and, based on the scene that is loaded, sets a PlayerPrefs flag and
 * clears that game mode's static letdo so its HUD is drawn.
 */
using UnityEngine;

public class DisableObject : MonoBehaviour {

	private GameObject overlay;
	void Start () {
		overlay = GameObject.FindGameObjectWithTag ("p1");
	}
	

	void Update () {
	}

	public void m_disable()
	{
		// Each of the four scene names has its own key: "s", "s1", "s2" or "s3".
		if (Application.loadedLevelName == "1.Shoot") 
		{
			PlayerPrefs.SetInt ("s", 1);
			TimeAttackMode.letdo = false;
		} 

		else if (Application.loadedLevelName == "1.Shoot arcade") 
		{
			PlayerPrefs.SetInt ("s1", 1);
			ArcadeMode.letdo = false;
		}

		else if (Application.loadedLevelName == "1.Shoot _dontmiss") 
		{
			PlayerPrefs.SetInt ("s2", 1);
			DontMissTimer.letdo = false;
		} 

		else if (Application.loadedLevelName == "1.Shoot _timer") 
		{
			PlayerPrefs.SetInt ("s3", 1);
			OnlyTimeAttack.letdo = false;
		}

		else 
		{
		}

		// overlay is looked up in Start, so this must not be called before Start has run.
		overlay.SetActive (false);
	}


}
