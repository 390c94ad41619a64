using UnityEngine;

/// <summary>
/// Counts shots when the ball enters this trigger; the total is the divisor of the hit rate.
/// </summary>
public class MyShootCalculator : MonoBehaviour {
	public static int shootcount;
	public static bool counted = false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other){
		// The counted flag limits each shot to one count and has to be reset elsewhere for the
		// next shot.
		if (!counted) {
			shootcount++;
			counted = true;
		}
	}
}
