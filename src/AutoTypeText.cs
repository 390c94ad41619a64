using System.Collections;
using System.Collections.Generic; 
using UnityEngine;
using UnityEngine.UI;

public class AutoTypeText : MonoBehaviour
{ 
	/// <summary>
	/// Sound used when a letter is added.
	/// </summary>
	public AudioClip sound;
	
	/// <summary>
	/// Text to be typed.
	/// </summary>
	private string word;
	
	/// <summary>
	/// Pause before each letter is added.
	/// </summary> 
	public float letterPause = 0.2f;
	 

	public void Start()
	{
		//OnEnable runs first, and has already set the word and begun typing it
		if (word != null)
			return;

		//set the word to the attached text
		word = GetComponent<Text>().text;
		//now clear that text to create a typing effect
		GetComponent<Text>().text = string.Empty; 

		// PlayerPrefs "s" is set to 1 when the "1.Shoot" overlay is dismissed, and then the text
		// stays empty.
		if (PlayerPrefs.GetInt ("s") != 1) 
		{
			//start typing the text
			StartCoroutine (TypeText ());
		}

		else 
		{
		}
		
	}
	
	public void OnEnable()
	{
		//set the word to the attached text the first time; OnDisable has cleared it since
		if (word == null)
			word = GetComponent<Text>().text;
		//now clear that text to create a typing effect
		GetComponent<Text>().text = string.Empty;

		if (PlayerPrefs.GetInt ("s") != 1) 
		{
			
			//start typing the text
			StartCoroutine (TypeText ());
		} 

	}

	/// <summary>
	/// Leaves the label blank while hidden, so no half-typed text shows.
	/// </summary>
	public void OnDisable()
	{
		//clear the text
		GetComponent<Text>().text = string.Empty;
	}
	
	/// <summary>
	/// Each letter waits letterPause, so the default 0.2 s types a 10-letter text in 2 seconds.
	/// </summary>
	IEnumerator TypeText()
	{
		//break the text into its individual letters
		foreach (char letter in word.ToCharArray())
		{
			//append this letter to the text
			GetComponent<Text>().text += letter;
			//if sound is on and a sound has been attached
			if(PlayerPrefs.GetInt("Music") == 0 && sound)
				GetComponent<AudioSource>().PlayOneShot(sound);
			//wait
			yield return new WaitForSeconds(letterPause);
		}
	}
}
