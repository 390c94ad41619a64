using UnityEngine;

/// <summary>
/// The wall that the modes switch on past 12000 points through iswall.
/// </summary>
public class DemoShoot : MonoBehaviour
{
	public static bool iswall;
}
