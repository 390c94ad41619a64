using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class BlinkingImage : MonoBehaviour
{
	private Image image;

	/// <summary>
	/// Each re-enable restarts blinking from scratch, because StartBlinking stops any earlier run
	/// first.
	/// </summary>
	void OnEnable()
	{
		//Gets the image component
		image = GetComponent<Image> ();

		//Starts blinking
		StartBlinking ();
	}

	IEnumerator Blink ()
	{
		// An alpha of exactly 0 turns visible and any other alpha turns clear. Each flip waits
		// 0.5 s.
		while (true)
		{
			//this switch for fading text
			switch (image.color.a.ToString()) {

			//makes it visible
			case "0" : 
				image.color = new Color (image.color.r, image.color.g, image.color.b, 1);
				yield return new WaitForSeconds (0.5f);
				break;

			//makes it invisible
			case "1" :
			default :
				image.color = new Color (image.color.r, image.color.g, image.color.b, 0);
				yield return new WaitForSeconds (0.5f);
				break;
			}

		}
	}


	//Start blinking 
	void StartBlinking ()
	{
		//stop if any coroutine is in progress
		StopAllCoroutines ();

		//Start this coroutine
		StartCoroutine ("Blink");
	}

	//Stops this blinking
	//NOTE:You can use this function when you touch
	//on object which is blinking
	void StopBlinking ()
	{
		//stop this coroutione 
		StopAllCoroutines ();
	}
}
