using UnityEngine;

/// <summary>
/// The challenge round's mode ("1.Shoot"): the score carries over from one challenge to the next
/// through "PScore", which MyGoalKeeprLevel reads for the goalkeeper level and the arcade unlock.
/// </summary>
public class TimeAttackMode : MonoBehaviour
{
	public GUISkin skin;
	/// <summary>
	/// letdo hides the score until DisableObject clears it when the overlay is dismissed.
	/// </summary>
	public static bool letdo, level_cleared;
	public static int yourscore;

	void Start ()
	{
		letdo = true;
		yourscore = PlayerPrefs.GetInt ("PScore");
	}

	void Update ()
	{
		PlayerPrefs.SetInt ("PScore", yourscore);
	}

	void OnGUI ()
	{
		// The score is drawn only while letdo is false and no unlock panel is up.
		if (letdo == false && MyGoalKeeprLevel.missionSuccess == false) {

			if (GUI.Button (new Rect (0, Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.085f),
				    yourscore + string.Empty, skin.customStyles [9])) {
			}
		}
	}
}
