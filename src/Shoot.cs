using UnityEngine;

/// <summary>
/// The ball: a tap with no shot under way kicks it toward the goal and clears the per-shot flags;
/// when the shot is over, one of the player's chances is used and the ball goes back on its spot.
/// </summary>
public class Shoot : MonoBehaviour
{
	public static int playerchances = 10;
	public static int goolscored;
	public static bool isgoal, isscored;

	public Transform goal;
	public float force = 20f;
	/// <summary>
	/// Seconds from the kick until the shot is over.
	/// </summary>
	public float shotTime = 2f;

	private Vector3 spot;
	private float timeLeft;
	private bool shooting;

	void Start ()
	{
		spot = transform.position;
	}

	void Update ()
	{
		if (!shooting && Input.GetMouseButtonDown (0))
		{
			isscored = false;
			isgoal = false;
			MyShootCalculator.counted = false;
			GetComponent<Rigidbody> ().AddForce ((goal.position - transform.position).normalized * force);
			timeLeft = shotTime;
			shooting = true;
		}
		else if (shooting)
		{
			timeLeft -= Time.deltaTime;
			if (timeLeft <= 0)
			{
				playerchances--;
				GetComponent<Rigidbody> ().velocity = Vector3.zero;
				transform.position = spot;
				shooting = false;
			}
		}
	}
}
