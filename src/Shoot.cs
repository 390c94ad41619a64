using UnityEngine;

/// <summary>
/// The ball; its statics carry the round's chances, goals and the per-shot flags.
/// </summary>
public class Shoot : MonoBehaviour
{
	public static int playerchances = 10;
	public static int goolscored;
	public static bool isgoal, isscored;
}
