using UnityEngine;

public class MyNewFootbalScript : MonoBehaviour {
	public AudioClip clip_one;
	  public AudioSource ad; 
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Counts a goal once per shot; Shoot.isscored has to be cleared elsewhere before the next shot
	/// can score.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (!Shoot.isscored) {
			ad.PlayOneShot(clip_one);
			Shoot.goolscored++;
			// The status text carries the running goal count, for example "gool scored3".
			OnlyTimeAttack.MyStatus = "gool scored"+Shoot.goolscored;
			Shoot.isscored = true;
			Shoot.isgoal = true;

		}
	}
}
