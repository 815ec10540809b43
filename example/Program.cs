// A console host that does the Unity engine's part for the game's scripts. It builds each
// level's objects as its scene would, sends Start, runs a frame after each input line and prints
// what the screen shows. Arguments: ENEMIES BOMBS HOSTAGES MINUTES (a missing one is 0).
using System;
using UnityEngine;
using UnityEngine.UI;

int[] counts = new int[4];
for (int i = 0; i < counts.Length && i < args.Length; i++)
	counts[i] = int.Parse(args[i]);
// The statics are set before the first Scene is built, because the level's briefing text is
// already filled in when its constructor returns.
InsantiateAI.DeadCount = counts[0];
bombsInsantiate.SpawnCount = counts[1];
HostageInsantiate.SpawnCount = counts[2];
DisplayTimer.minutes = counts[3];

// Application.loadedLevel is 0 until LoadLevel is called, so the run starts on the menu.
Scene scene = new Scene(Application.loadedLevel);
// One frame runs before the first print, so Update and LateUpdate have acted on what Start set up.
scene.Frame();
Console.WriteLine(scene.Show());
// Each input line is one input followed by one frame and one printed line. The run ends when input
// ends.
for (string line; (line = Console.ReadLine()) != null;)
{
	// The level is remembered so that a LoadLevel done during the input can be noticed.
	int level = Application.loadedLevel;
	scene.Input(line);
	// When the input changes the level, a new Scene is built and started for it. The frame then
	// runs on the new Scene, and the old one is dropped.
	if (Application.loadedLevel != level)
		scene = new Scene(Application.loadedLevel);
	scene.Frame();
	Console.WriteLine(scene.Show());
}

/// <summary>
/// One level's objects, wired as its scene would wire them: level 2 is the mission level, any other the menu.
/// </summary>
public class Scene
{
	/// <summary>
	/// The order of these names matches the order of the tuple assignments below and the names that
	/// Which prints. They also set the sizes of Buttons, Previews and Icons.
	/// </summary>
	static readonly string[] maps = { "1", "2", "3", "4" };
	static readonly string[] weapons = { "AK47", "M1911", "MP5", "M4", "Sniper", "Katana" };

	public readonly GameObject Root = new GameObject();
	public readonly Image[] Buttons = new Image[maps.Length];
	public readonly GameObject[] Previews = new GameObject[maps.Length];
	public readonly GameObject[] Icons = new GameObject[weapons.Length];
	public MapSelection Map;
	public MissionSelect Mode;
	public MissionObjective Briefing;
	/// <summary>
	/// Holds the object most recently sent in by Enter, or null before the first one. Show reports
	/// it as none, there or removed.
	/// </summary>
	public GameObject Last;

	public Scene(int level)
	{
		// Only level 2 sets Briefing, and only other levels set Map and Mode. Show tells the two
		// screens apart by Map == null.
		if (level == 2)
		{
			Briefing = Root.AddComponent<MissionObjective>();
			Briefing.desPannel = new GameObject();
			Briefing.des_text = Add<Text>();
			WeaponIconsManager hud = Root.AddComponent<WeaponIconsManager>();
			for (int i = 0; i < Icons.Length; i++)
				Icons[i] = new GameObject();
			(hud.AK47Image, hud.m191, hud.MP5Image, hud.m4, hud.SniperImage, hud.KatanaImage) = (Icons[0], Icons[1], Icons[2], Icons[3], Icons[4], Icons[5]);
			// The trigger component sits on Root, so the OnTriggerEnter that Enter sends to Root
			// reaches it.
			Root.AddComponent<bombTrigger>();
		}
		else
		{
			Map = Root.AddComponent<MapSelection>();
			// highlighted is opaque green and normal is opaque white. Show and the tests find the
			// chosen map by comparing each button's color with highlighted.
			Map.highlighted = new Color { g = 1, a = 1 };
			Map.normal = new Color { r = 1, g = 1, b = 1, a = 1 };
			for (int i = 0; i < maps.Length; i++)
			{
				Buttons[i] = Add<Image>();
				Previews[i] = new GameObject();
				// Previews start hidden, so Show prints preview=none until a map is chosen.
				Previews[i].SetActive(false);
			}
			(Map.Map1_Button, Map.Map2_Button, Map.Map3_Button, Map.Map4_Button) = (Buttons[0], Buttons[1], Buttons[2], Buttons[3]);
			(Map.Map_1, Map.Map_2, Map.Map_3, Map.Map_4) = (Previews[0], Previews[1], Previews[2], Previews[3]);
			Map.Map_tite = Add<Text>();
			Map.Map_tite.text = "CHOOSE A MAP";
			Mode = Root.AddComponent<MissionSelect>();
			Mode.Level_text = new GameObject();
			Mode.audio_source = Add<AudioSource>();
			Mode.audioclip = new AudioClip();
		}
		// Start is sent only after every field is wired, and it reaches each component on Root in
		// the order it was added.
		Root.SendMessage("Start");
	}

	/// <summary>
	/// Each component gets its own new GameObject rather than Root, so messages sent to Root never
	/// reach it.
	/// </summary>
	static T Add<T>() where T : Component, new()
	{
		return new GameObject().AddComponent<T>();
	}

	public void Frame()
	{
		// Update comes before LateUpdate, as in an engine frame. SendMessage skips any component
		// that lacks the method.
		Root.SendMessage("Update");
		Root.SendMessage("LateUpdate");
	}

	/// <summary>
	/// A new object with that tag and collider enters the player's trigger.
	/// </summary>
	public GameObject Enter<T>(string tag) where T : Collider, new()
	{
		Last = new GameObject { tag = tag };
		// The collider is passed as the argument, and its tag is read from the new GameObject.
		Root.SendMessage("OnTriggerEnter", Last.AddComponent<T>());
		return Last;
	}

	public void Input(string line)
	{
		// The line is split into at most two parts, so "box bomb" gives box and bomb. A single
		// word such as Map3 falls through to SendMessage as a message name.
		string[] words = line.Split(' ', 2);
		if (words[0] == "weapon")
			activatorGunner.Weapon_Name = words[1];
		else if (words[0] == "box")
			Enter<BoxCollider>(words[1]);
		else if (words[0] == "capsule")
			Enter<CapsuleCollider>(words[1]);
		else
			Root.SendMessage(line);
	}

	/// <summary>
	/// The menu screen prints choices, flags and level. The mission screen prints the briefing, but
	/// only while its panel is active and with its newlines shown as " | ", followed by pause,
	/// weapon icon, counters and the last entered object.
	/// </summary>
	public string Show()
	{
		if (Map != null)
			return "title=" + Map.Map_tite.text + " preview=" + Which(maps, i => Previews[i].activeSelf)
				+ " highlighted=" + Which(maps, i => Buttons[i].color.Equals(Map.highlighted))
				+ $" isMap={Map.isMap1},{Map.isMap2},{Map.isMap3},{Map.isMap4} Level_text={Mode.Level_text.activeSelf}"
				+ $" clip={Mode.audio_source.isPlaying} isHostage={MissionSelect.isHostage} isLevelMode={MissionSelect.isLevelMode}"
				+ $" isbombsDisposal={MissionSelect.isbombsDisposal} level={Application.loadedLevel}";
		return (Briefing.desPannel.activeSelf ? "briefing=\"" + Briefing.des_text.text.Trim().Replace("\n", " | ") + "\" " : "")
			+ $"timeScale={Time.timeScale} icon={Which(weapons, i => Icons[i].activeSelf)} bomb_Counter={bombTrigger.bomb_Counter}"
			+ $" Flesh_Counter={bombTrigger.Flesh_Counter} last={(Last == null ? "none" : Last.activeSelf ? "there" : "removed")}";
	}

	/// <summary>
	/// Returns the name at the first index that passes, or none. For example, if only Previews[2]
	/// is active it returns "3".
	/// </summary>
	static string Which(string[] names, Func<int, bool> shown)
	{
		for (int i = 0; i < names.Length; i++)
			if (shown(i))
				return names[i];
		return "none";
	}
}
