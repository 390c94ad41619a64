using UnityEngine;

/// <summary>
/// The goalkeeper's level, reached through the static share and saved under "gklevel", which
/// GoolKeeperLevelResistence reads.
/// </summary>
public class GoalKeeperLevel : MonoBehaviour
{
	public static GoalKeeperLevel share;
	public int level;

	void Awake ()
	{
		share = this;
	}

	public void setLevel (int level)
	{
		this.level = level;
		PlayerPrefs.SetInt ("gklevel", level);
	}
}
