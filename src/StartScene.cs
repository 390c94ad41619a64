/*
 * Draws the title screen with three buttons, the first of which loads ModeScene, and an exit panel
 * opened by the back key whose buttons quit the application or close the panel. The static visit
 * counter lets Start write the default sound keys only on the first load of this scene in a run.
 */
using UnityEngine;

public class StartScene : MonoBehaviour
{
	public GUISkin skin;
	public static int visit=1;

	private bool exit;

	void Start ()
	{
		// visit outlives scene loads, so returning to the title later keeps the player's sound
		// choice.
		if(visit==1)
		{

		PlayerPrefs.SetInt("SoundOn",1);
		PlayerPrefs.SetInt("SoundOff",0);

		visit=2;
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (Input.GetKeyDown ("escape")) {

			// The back key opens the exit panel; its first button quits, and the second closes it.
			exit=true;

				
		}
	}
	
	void OnGUI ()
	{
		// The background is drawn first on each GUI event, so the buttons and the exit panel
		// appear over it.
		GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles [0]);

		if (exit == false) {

		if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.5f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, skin.customStyles [1])) {
						Application.LoadLevel ("ModeScene");		
				
		}

		if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.65f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, skin.customStyles [2])) {
							
			
		}


		if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, skin.customStyles [3])) {
			
			
				
						}
		
	}
		else 
		{
		// Only one of the two branches draws per event, so the exit panel replaces the title
		// buttons rather than sitting over live ones.
		GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles [4]);
		GUI.Box (new Rect (Screen.width*0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.7f), string.Empty, skin.customStyles [25]);



			if (GUI.Button (new Rect (Screen.width*0.18f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.1f), string.Empty, skin.customStyles [23])) {
				Application.Quit();

			}

			
			
			if (GUI.Button (new Rect (Screen.width*0.18f, Screen.height * 0.38f, Screen.width * 0.25f, Screen.height * 0.1f), string.Empty, skin.customStyles [24])) {
				exit=false;
			}
			
			
			if (GUI.Button (new Rect (Screen.width*0.18f, Screen.height * 0.5f, Screen.width * 0.25f, Screen.height * 0.1f), string.Empty, skin.customStyles [2])) {
				
				
			}
		
	

		}
	}
}
