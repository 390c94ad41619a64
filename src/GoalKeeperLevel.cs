using UnityEngine;

/// <summary>
/// The goalkeeper's level, reached through the static share.
/// </summary>
public class GoalKeeperLevel : MonoBehaviour
{
	public static GoalKeeperLevel share;

	void Awake ()
	{
		share = this;
	}

	public void setLevel (int level)
	{
	}
}
