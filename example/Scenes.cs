// The host's part of each scene: the objects that the scripts look up, with their fields wired
// as the inspector would. The skin and the sounds are blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// A scene's index in this array is its build index. Engine.Load looks names up here and Build
	/// switches on the same index, so the order has to match the cases below and any number passed
	/// to LoadLevel.
	/// </summary>
	public static readonly string[] names = { "StartScene", "MainMenu", "ModeScene", "countryselect",
		"1.Shoot", "1.Shoot arcade", "1.Shoot _dontmiss", "1.Shoot _timer" };

	/// <summary>Placeholder art: one skin of 89 blank styles, each named after its index.</summary>
	static readonly GUISkin skin = new GUISkin {
		customStyles = Enumerable.Range (0, 89).Select (i => new GUIStyle { name = i.ToString () }).ToArray ()
	};

	/// <summary>
	/// Engine.Load calls this while Engine.building is set, so objects made here only register
	/// themselves. Awake and OnEnable come after Build returns, in the order the objects were
	/// created, which is also the order they get Update in.
	/// </summary>
	public static void Build (string scene)
	{
		// Engine.Load rejects a name missing from names before calling Build. The default case
		// therefore only sees the round scenes, indices 4 to 7.
		switch (Array.IndexOf (names, scene))
		{
		case 0:
			Add<StartScene> ("StartScene").skin = skin;
			break;
		case 1:
			MainMenu ();
			break;
		case 2:
			// loading starts inactive, so its scripts get no Awake until something activates it.
			GameMode mode = Add<GameMode> ("GameMode");
			mode.loading = Inactive ("loading");
			Clickable ("ch", mode.Chanellenge);
			Clickable ("ar", mode.Aracade);
			Clickable ("do", mode.donnotmiss);
			Clickable ("tim", mode.timeattacke);
			break;
		case 3:
			Add<PurchasingMenu> ("PurchasingMenu").skin = skin;
			break;
		default:
			Round (scene);
			break;
		}
	}

	static void MainMenu ()
	{
		// Panel2 carries an Animator so that the flags set on it appear in the host's show output.
		GameObject panel = new GameObject ("Panel2");
		panel.AddComponent<Animator> ();
		MyMenu menu = Add<MyMenu> ("MyMenu");
		menu.Panel2 = panel.AddComponent<RectTransform> ();
		Clickable ("on", menu.soundon).gameObject.tag = "on";
		Clickable ("offf", menu.soundoff).gameObject.tag = "offf";
		foreach (Action handler in new Action[] { menu.Play, menu.Rate, menu.More, menu.fb, menu.twitter,
			menu.ad1, menu.ad2, menu.ad3, menu.yes, menu.no })
		{
			// Each button is named after the method it calls, giving names such as Play, fb or no,
			// which the host's press command takes.
			Clickable (handler.Method.Name, handler);
		}
		MoveAround mover = Add<MoveAround> ("MoveAround");
		mover.speed = 2;
		mover.target_one = At ("target_one", 5);
		mover.target_two = At ("target_two", -5);
		// The SongTimer object also gets a LineRenderer, whose points the menu tests read back.
		Add<SongTimer> ("SongTimer").gameObject.AddComponent<LineRenderer> ();
	}

	/// <summary>Scenes 4 to 7: the ball, the triggers, the goalkeeper, the overlay and the mode.</summary>
	static void Round (string scene)
	{
		// The ball is the only object in a round with a Collider, so Host.Trigger always picks it
		// as the one entering a trigger.
		GameObject ball = new GameObject ("ball");
		ball.AddComponent<Collider> ();
		ball.AddComponent<Rigidbody> ();
		Shoot shoot = ball.AddComponent<Shoot> ();
		Add<MyShootCalculator> ("shotline");
		MyNewFootbalScript goal = Add<MyNewFootbalScript> ("goal");
		// With the ball at the origin, the kick direction is (0, 0, 1), scaled by the ball's
		// force.
		goal.transform.position = new Vector3 (0, 0, 11);
		shoot.goal = goal.transform;
		goal.ad = goal.gameObject.AddComponent<AudioSource> ();
		// Clip gives null unless a matching sound file sits beside the program, so these fields
		// may stay null.
		goal.clip_one = Clip ("crowd_goal");
		Score10 score10 = Add<Score10> ("Score10");
		score10.ad = score10.gameObject.AddComponent<AudioSource> ();
		Add<Score30> ("Score30");
		Add<Score50> ("Score50");
		Add<Score60> ("Score60");
		Add<Score90> ("Score90");
		MissedCount miss = Add<MissedCount> ("miss");
		miss.gameObject.AddComponent<AudioSource> ();
		miss.clip_two = Clip ("crowd_out");
		Add<GoalKeeperLevel> ("GoalKeeperLevel");
		// The mode comes before MyGoalKeeprLevel, so that the level's unlock panel can hold back
		// the mode's end screen within the same frame.
		if (scene == "1.Shoot")
		{
			TimeAttackMode challenge = Add<TimeAttackMode> ("TimeAttackMode");
			challenge.skin = skin;
			// The challenge object also holds the back-to-menu and resistance scripts, so all
			// three get the same messages and triggers.
			challenge.gameObject.AddComponent<GameBackMenu> ();
			challenge.gameObject.AddComponent<GoolKeeperLevelResistence> ().skin = skin;
		}
		else if (scene == "1.Shoot arcade")
		{
			Add<ArcadeMode> ("ArcadeMode").skin = skin;
		}
		else if (scene == "1.Shoot _dontmiss")
		{
			Add<DontMissTimer> ("DontMissTimer").skin = skin;
		}
		else
		{
			Add<OnlyTimeAttack> ("OnlyTimeAttack").skin = skin;
		}
		MyGoalKeeprLevel level = Add<MyGoalKeeprLevel> ("MyGoalKeeprLevel");
		level.skin = skin;
		// The level-up banner starts inactive. The tests time it through its activeSelf.
		level.s2 = Inactive ("levelup");
		Add<DemoShoot> ("DemoShoot").wall = Inactive ("wall");
		GameObject overlay = new GameObject ("overlay");
		overlay.tag = "p1";
		// Pressing the overlay runs its DisableObject's m_disable, the only entry in its onClick.
		overlay.AddComponent<Button> ().onClick.Add (overlay.AddComponent<DisableObject> ().m_disable);
		overlay.AddComponent<Text> ().text = "Tap to shoot";
		overlay.AddComponent<AudioSource> ();
		overlay.AddComponent<AutoTypeText> ();
		overlay.AddComponent<Image> ();
		overlay.AddComponent<BlinkingImage> ();
	}

	/// <summary>
	/// The GameObject constructor adds the object to Engine.objects, so each call both creates the
	/// object and registers it in the scene being built.
	/// </summary>
	static T Add<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>
	/// Makes a Button whose onClick holds just this handler. Host.Press runs that list only while
	/// the object is active and interactable.
	/// </summary>
	static Button Clickable (string name, Action handler)
	{
		Button button = Add<Button> (name);
		button.onClick.Add (handler);
		return button;
	}

	/// <summary>
	/// SetActive returns before sending OnDisable during a build, and Engine.Load then skips this
	/// object when activating objects.
	/// </summary>
	static GameObject Inactive (string name)
	{
		GameObject o = new GameObject (name);
		o.SetActive (false);
		return o;
	}

	/// <summary>
	/// An empty marker object placed on the x axis, used as a patrol target.
	/// </summary>
	static Transform At (string name, float x)
	{
		Transform t = new GameObject (name).transform;
		t.position = new Vector3 (x, 0, 0);
		return t;
	}

	/// <summary>
	/// Resources.Load yields null when no Resources/Sounds/&lt;name&gt;.* file exists, and the as
	/// cast keeps that null.
	/// </summary>
	static AudioClip Clip (string name)
	{
		return Resources.Load ("Sounds/" + name, typeof (AudioClip)) as AudioClip;
	}
}
