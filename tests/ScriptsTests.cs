/*
 * Builds menu and mission screens with the example's Scene and checks what the game's scripts
 * leave on the objects. The checks cover map choice and its storage in PlayerPrefs, the mode
 * buttons and level load, the briefing text and pause, the weapon HUD, and the trigger counters.
 * Statics and PlayerPrefs outlive any one Scene, so each test sets the values it relies on before
 * building a Scene. Some tests build a second Scene to check what carried over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time and each sets the statics it reads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each screen is built by the example's Scene, as the engine would build it, and driven by SendMessage.
/// </summary>
public class ScriptsTests
{
	/// <summary>
	/// Sending Map3 is expected to set the title, show only the third preview, highlight only the
	/// third button and store 3 under counter. A new menu Scene should then have isMap3 after one
	/// frame.
	/// </summary>
	[Fact]
	public void MapChoiceShowsTheMapAndKeepsIt()
	{
		Scene menu = new Scene(0);
		menu.Root.SendMessage("Map3");
		menu.Frame();
		Assert.Equal("MAP 3", menu.Map.Map_tite.text);
		Assert.Equal(new[] { false, false, true, false }, menu.Previews.Select(map => map.activeSelf));
		Assert.Equal(new[] { false, false, true, false }, menu.Buttons.Select(button => button.color.Equals(menu.Map.highlighted)));
		Assert.Equal(3, PlayerPrefs.GetInt("counter"));

		Scene restarted = new Scene(0);
		restarted.Frame();
		Assert.True(restarted.Map.isMap3);
	}

	[Fact]
	public void NoStoredMapHighlightsNothing()
	{
		// PlayerPrefs values are static and in memory, so counter is set to 0 to undo what an
		// earlier test stored. With 0, a frame should leave the title unchanged and every button
		// normal.
		PlayerPrefs.SetInt("counter", 0);
		Scene menu = new Scene(0);
		string title = menu.Map.Map_tite.text;
		menu.Frame();
		Assert.Equal(title, menu.Map.Map_tite.text);
		Assert.All(menu.Buttons, button => Assert.Equal(menu.Map.normal, button.color));
	}

	[Fact]
	public void BombModeLoadsTheLevel()
	{
		// Both other flags start true so the test can show that bomb clears them.
		MissionSelect.isHostage = MissionSelect.isLevelMode = true;
		Scene menu = new Scene(0);
		menu.Root.SendMessage("bomb");
		Assert.True(MissionSelect.isbombsDisposal);
		Assert.False(MissionSelect.isHostage || MissionSelect.isLevelMode);
		Assert.True(menu.Mode.Level_text.activeSelf);
		Assert.True(menu.Mode.audio_source.isPlaying);
		Assert.Equal(2, Application.loadedLevel);

		// Back_menu is sent on a freshly built menu, and it is expected to return to level 0 and
		// clear all three flags.
		new Scene(0).Root.SendMessage("Back_menu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(MissionSelect.isbombsDisposal || MissionSelect.isHostage || MissionSelect.isLevelMode);
	}

	[Fact]
	public void BriefingPausesUntilTheMissionStarts()
	{
		(MissionSelect.isbombsDisposal, MissionSelect.isHostage) = (true, false);
		(InsantiateAI.DeadCount, bombsInsantiate.SpawnCount, DisplayTimer.minutes) = (5, 3, 4);
		// With bomb mode, 5 enemies, 3 bombs and 4 minutes, building the level should put those
		// numbers in the briefing and set timeScale to 0.
		Scene level = new Scene(2);
		Assert.True(level.Briefing.desPannel.activeSelf);
		Assert.Equal("      Desfuse Bombs\nHi commando Shoot 5 Enemy and defuse 3 bombs in 4 minuts.", level.Briefing.des_text.text);
		Assert.Equal(0, Time.timeScale);
		// timeScale is set back to 1 here to check that a frame with the briefing open pauses the
		// game again.
		Time.timeScale = 1;
		level.Frame();
		Assert.Equal(0, Time.timeScale);

		// Start_mission followed by a frame should hide the panel and leave timeScale at 1.
		level.Root.SendMessage("Start_mission");
		level.Frame();
		Assert.False(level.Briefing.desPannel.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData(true, "       Hostage Rescue\nHi commando Shoot 5 Enemy and take rescue of  2 Hostage in 4 minuts.")]
	[InlineData(false, "       Level Mode\nHi commando Shoot 5 Enemy in 4 minuts.")]
	public void BriefingTellsTheMode(bool hostage, string text)
	{
		(MissionSelect.isHostage, MissionSelect.isbombsDisposal) = (hostage, false);
		(InsantiateAI.DeadCount, HostageInsantiate.SpawnCount, DisplayTimer.minutes) = (5, 2, 4);
		// The cases differ only in isHostage. The hostage text carries the spawn count 2, and the
		// level mode text has no count.
		Assert.Equal(text, new Scene(2).Briefing.des_text.text);
	}

	[Fact]
	public void HudShowsTheHeldWeaponOnly()
	{
		Scene level = new Scene(2);
		activatorGunner.Weapon_Name = "MP5";
		level.Frame();
		Assert.Equal(new[] { false, false, true, false, false, false }, level.Icons.Select(icon => icon.activeSelf));

		// Weapon names are matched case by case, so mp5 shows no icon.
		activatorGunner.Weapon_Name = "mp5";
		level.Frame();
		Assert.DoesNotContain(level.Icons, icon => icon.activeSelf);
	}

	[Fact]
	public void TriggerCountsBombsAndHostages()
	{
		(bombTrigger.bomb_Counter, bombTrigger.Flesh_Counter, bombTrigger.isBombPicked) = (4, 4, true);
		// Building the level should reset the 4, 4 and true set above.
		Scene level = new Scene(2);
		Assert.Equal((0, 0, false), (bombTrigger.bomb_Counter, bombTrigger.Flesh_Counter, bombTrigger.isBombPicked));

		// A bomb box is counted and then removed. A Flesh capsule is counted and stays. A Flesh
		// box counts nothing, so the type of collider matters.
		GameObject bomb = level.Enter<BoxCollider>("bomb");
		Assert.Equal(1, bombTrigger.bomb_Counter);
		Assert.False(bomb.activeSelf);

		Assert.True(level.Enter<CapsuleCollider>("Flesh").activeSelf);
		Assert.Equal(1, bombTrigger.Flesh_Counter);

		level.Enter<BoxCollider>("Flesh");
		Assert.Equal((1, 1), (bombTrigger.bomb_Counter, bombTrigger.Flesh_Counter));
	}
}
