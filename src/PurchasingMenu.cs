/*
 * Shows a country picker before a match: a flag drawn from the skin's custom style at index
 * flag_value, the country's name, arrows to step through the list, and a play button. The play
 * button resets counters for the mode in GameMode.levelname and loads that mode's scene. The
 * choice is kept in PlayerPrefs as the position counter country (1 to 39) and the style index
 * f_value (43 to 81). The arrows move both together, and Start restores them. countryName turns
 * the index into the label.
 */
using UnityEngine;

public class PurchasingMenu : MonoBehaviour {

	public GUISkin skin;

	private int flag_value;
	/// <summary>
	/// This is the label shown under the flag; countryName sets it from flag_value.
	/// </summary>
	public string countryname=string.Empty;
	// Use this for initialization
	void Start () {

		// A stored position above 1 means a later country was picked before, so its index is
		// reloaded. Nothing stored (0), or 1, resets the picker to Brazil at index 43.
		int count = PlayerPrefs.GetInt ("country");
		if (count > 1) {
			flag_value = PlayerPrefs.GetInt("f_value");
			countryName();
		} else {


			PlayerPrefs.SetInt("country",1);
			
			countryname="Brazil";
			flag_value=43;

			PlayerPrefs.SetInt("f_value",flag_value);
		}
	}

	// Update is called once per frame
	void Update () {


		// Back shows an ad and returns to scene index 2.
		if (Input.GetKeyDown("escape")) 
		{

			AdsManager.Instance.ShowStartApp();

			Application.LoadLevel(2);

		}
	
	}

	void OnGUI()
	{
	
	
		GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, skin.customStyles [4]);

		
		GUI.Box (new Rect (Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), string.Empty, skin.customStyles [88]);




		// flag_value picks the flag image directly as a custom style index, so it has to stay
		// inside the skin's style array.
		GUI.Label (new Rect (Screen.width * 0.25f, Screen.height * 0.275f, Screen.width * 0.5f, Screen.height * 0.5f), string.Empty, skin.customStyles [flag_value]);



		GUI.Label (new Rect (Screen.width*0.25f, Screen.height * 0.75f, Screen.width * 0.5f, Screen.height * 0.2f), countryname, skin.customStyles [82]);
		
		// Play: the branch chosen by GameMode.levelname clears that mode's counters and keys
		// before loading its scene. Any other name leaves the menu open.
		if (GUI.Button (new Rect (Screen.width*0.76f, Screen.height * 0.8f, Screen.width * 0.12f, Screen.height * 0.08f), string.Empty, skin.customStyles [83])) {


		
			
	
				PlayerPrefs.SetInt ("s", 0);
			DemoShoot.iswall=false;
			if (GameMode.levelname=="Timer"){

				Application.LoadLevel ("1.Shoot _timer");

			}

			else if(GameMode.levelname=="challange")
			{
				


				PlayerPrefs.SetInt ("s", 0);

				Shoot.goolscored = 0;
				MyShootCalculator.shootcount = 0;
				
				PlayerPrefs.SetInt ("ar", 0);
				
				// Level 0 means no challenge progress is stored yet, so the first level and its
				// target score of 150 are seeded; existing progress is kept.
				if ((PlayerPrefs.GetInt ("Level")) == 0) {

					PlayerPrefs.SetInt ("Level", 1);
					
					PlayerPrefs.SetInt ("TargetScore", 150);
				}

				Application.LoadLevel ("1.Shoot");
		}


			else if(GameMode.levelname=="arcade")

			{


				
				Shoot.goolscored=0;
				MyShootCalculator.shootcount=0;
				Shoot.playerchances =10;
				// ar set to 1 makes the score trigger scripts add to ArcadeMode.yourscore instead
				// of TimeAttackMode.yourscore; the challenge branch sets it back to 0.
				PlayerPrefs.SetInt("ar",1);


				
				PlayerPrefs.SetInt("currentscore",0);




				
				
				
				Application.LoadLevel("1.Shoot arcade");

				
				}


			else if(GameMode.levelname=="dontmiss")
			{
				


				Shoot.goolscored = 0;
				PlayerPrefs.SetInt ("s", 0);
				PlayerPrefs.SetInt ("s2", 0);
				MyShootCalculator.shootcount = 0;
				
				Application.LoadLevel("1.Shoot _dontmiss");



				
			}
			else
			{
				
			}
			
			
		}			
		
		// Left arrow: steps back one country while the position is above 1, with the index
		// stopping at 43. Example: position 2 with index 44 becomes position 1 with index 43,
		// Brazil.
		if (GUI.Button (new Rect (Screen.width*0.14f, Screen.height * 0.45f, Screen.width * 0.04f, Screen.height * 0.15f),string.Empty, skin.customStyles [40])) {
			

			
			int count = PlayerPrefs.GetInt ("country");
			print(flag_value+","+count);
			if (count > 1) {

				if(flag_value>43)
				{
					flag_value--;
				}
				count--;

				PlayerPrefs.SetInt ("country", count);
				PlayerPrefs.SetInt("f_value",flag_value);
			}
			
			countryName();
			

			
			GUI.Label (new Rect (Screen.width * 0.23f, Screen.height * 0.25f, Screen.width * 0.55f, Screen.height * 0.5f), string.Empty, skin.customStyles [flag_value]);
			
			
			
		}
		// Right arrow: steps forward while the position is below 39 and the index below 81. The 39
		// positions match the 39 indexes from 43 to 81, so when both start in step they reach
		// their limits together.
		if (GUI.Button (new Rect (Screen.width*0.82f, Screen.height * 0.45f, Screen.width * 0.04f, Screen.height * 0.15f), string.Empty, skin.customStyles [41])) {

			print(flag_value);
			print ("ok");
			

			



			int count = PlayerPrefs.GetInt ("country");
			if (count < 39) {

				count++;

				if(flag_value<81)
				{
					flag_value++;

					PlayerPrefs.SetInt("f_value",flag_value);

				}
			
				PlayerPrefs.SetInt ("country", count);
			}
			
			countryName();
			
			
			GUI.Label (new Rect (Screen.width * 0.23f, Screen.height * 0.25f, Screen.width * 0.55f, Screen.height * 0.5f), string.Empty, skin.customStyles [flag_value]);
			
			
		}


	
				
	}


	/// <summary>
	/// Maps each index from 43 to 81 to a country name; any other value gives NOT FOUND.
	/// </summary>
	void countryName ()
	{


		if (flag_value == 43) {				
				countryname="Brazil";
			
			}
			else if(flag_value==44)
			{

			countryname="Austria" ;
			 }
			else if(flag_value==45)
			{
			countryname="Belgium";
			}
			else if(flag_value==46)
			{

			countryname="Bosnia & Herzegovina";
			
			}
			else if (flag_value==47)
			{

			countryname="Argentina";
			
			}
			else if(flag_value==48)
			{
			countryname="Chile";
			}
			else if (flag_value==49)
			{

			countryname="Colombia";
			
				}
			else if(flag_value==50)
			{


			countryname="Costa Rica state";
			
						
			}
			else if (flag_value==51)
			{

			
			countryname="Côte d'Ivoire";

			}
			else if (flag_value==52)
			{

			
			countryname="Croatia";

			}
			else if (flag_value==53)
			{

			
			countryname="Czech Republic";

			}
			else if (flag_value==54)
			{

			
			countryname="Denmark";

			}
			else if (flag_value==55)
			{

			
			countryname="Ecuador";

			}
			else if (flag_value==56)
			{

			
			countryname="England";

			}
			else if (flag_value==57)
			{

			
			countryname="France";

			}
			else if (flag_value==58)
			{

			
			countryname="Germany";

			}
			else if (flag_value==59)
			{

			
			countryname="Ghana";

			}
			else if (flag_value==60)
			{

			
			countryname="Greece";

			}
			else if (flag_value==61)
			{

			
			countryname="Guinea";

			}
			else if (flag_value==62)
			{

			
			countryname="Hungary";

			}
			else if (flag_value==63)
			{

			
			countryname="Iran";

			}
			else if (flag_value==64)
			{

			
			countryname="Iraq";

			}
			else if (flag_value==65)
			{

			
			countryname="Italy";

			}
			else if (flag_value==66)
			{

			
			countryname="Mexico";

			}
			else if (flag_value==67)
			{

			
			countryname="Netherlands";

			}
			else if (flag_value==68)
			{

			
			countryname="Paraguay";

			}
			else if (flag_value==69)
			{

			
			countryname="Poland";

			}
			else if (flag_value==70)
			{

			
			countryname="Portugal";

			}
			else if (flag_value==71)
			{

			
			countryname="Romania";

			}
			else if (flag_value==72)
			{

			
			countryname="Russia";

			}
			else if (flag_value==73)
			{

			
			countryname="Senegal";

			}
			else if (flag_value==74)
			{

			
			countryname="Slovakia";

			}
			else if (flag_value==75)
			{

			
			countryname="Spain";

			}
			else if (flag_value==76)
			{

			
			countryname="Sweden";

			}
			else if (flag_value==77)
			{

			
			countryname="Switzerland";

			}
			else if (flag_value==78)
			{

			
			countryname="Turkey";

			}
			else if (flag_value==79)
			{

			
			countryname="Ukraine";

			}
			else if (flag_value==80)
			{

			
			countryname="Uruguay";

			}
			else if (flag_value==81)
			{

			
			countryname="USA";

			}
			else {
				
				countryname="NOT FOUND";
				
			}
		}
	}
