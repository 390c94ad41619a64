using UnityEngine;

/// <summary>
/// The wall in front of the goal, kept active while iswall is set; the modes set it past 12000
/// points and the flag picker's Play clears it.
/// </summary>
public class DemoShoot : MonoBehaviour
{
	public static bool iswall;
	public GameObject wall;

	void Update ()
	{
		wall.SetActive (iswall);
	}
}
