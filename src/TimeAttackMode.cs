using UnityEngine;

/// <summary>
/// The challenge round's mode ("1.Shoot").
/// </summary>
public class TimeAttackMode : MonoBehaviour
{
	public static bool letdo, level_cleared;
	public static int yourscore;
}
