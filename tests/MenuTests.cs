/*
 * Drives the menu through its message handlers and checks which screens are active, what
 * PlayerPrefs holds and what reaches the console. Each test builds a fresh scene, zeroes the three
 * selection prefs and sends Start then StartButtonPressed, so it begins on the mode screen.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests {

	readonly StringWriter output = new() { NewLine = "\n" };
	readonly MainMenuUIManager ui = Program.LoadMenuScene();

	public MenuTests()
	{
		foreach (string key in new[] { "modeSelected", "levelSelected", "controlsSelected" })
			PlayerPrefs.SetInt(key, 0);
		// Output is captured only after the scene loads, so the expected text starts at Start's
		// "mainMenu shown", not at "level 0 loaded".
		Console.SetOut(output);
		Press("Start");
		Press("StartButtonPressed");
	}

	void Press(string handler, object value = null)
	{
		ui.gameObject.SendMessage(handler, value);
	}

	void AssertShown(GameObject screen)
	{
		foreach (GameObject shown in new[] { ui.mainMenu, ui.selectMode, ui.selectLevel, ui.selectControls })
			Assert.Equal(shown == screen, shown.activeInHierarchy);
	}

	[Fact]
	public void ButtonsCallTheirServices()
	{
		foreach (string handler in new[] { "MoreGamesPressed", "AppOfTheDayPressed", "RateUsPressed", "PrivacyButtonPressed" })
			Press(handler);
		Assert.Equal("mainMenu shown\ncross promotion icon shown\nbanner ad hidden\nsound click\nselectMode shown\ncross promotion icon hidden\ninterstitial ad shown\nsound click\nmore apps shown\nsound click\napp of the day shown\nsound click\nrate us shown\nprivacy policy shown\n", output.ToString());
	}

	[Fact]
	public void ModeOneLeadsToLevelsWithStoredLocks()
	{
		for (int i = 1; i < 16; i++)
		{
			// Odd levels are stored locked and even ones unlocked, while each lock object is set
			// the opposite way, so the later check shows that the locks were reapplied from
			// PlayerPrefs.
			PlayerPrefs.SetInt("level" + i + "Locked", i % 2);
			ui.locks[i - 1].SetActive(i % 2 == 0);
		}
		Press("ModeSelectPressed", 3);
		AssertShown(ui.selectMode);
		Press("ModeSelectPressed", 1);
		for (int i = 1; i < 16; i++)
			Assert.Equal(i % 2 == 1, ui.locks[i - 1].activeInHierarchy);
		// Level 1 is stored locked, so a "Sorry" popup shows and the level screen stays.
		Press("LevelSelected", 1);
		AssertShown(ui.selectLevel);
		Assert.Contains("popUp shown\nSorry", output.ToString());
		Press("LevelSelected", 2);
		Assert.Equal(2, PlayerPrefs.GetInt("levelSelected"));
		AssertShown(ui.selectControls);
		Assert.EndsWith("interstitial ad shown\n", output.ToString());
		Press("ControlBackButtonPressed");
		AssertShown(ui.selectLevel);
		Press("LevelBackButtonPressed");
		AssertShown(ui.selectMode);
	}

	[Fact]
	public void ModeTwoStoresLevelOneAndBackKeyQuitsOnlyOnMainMenu()
	{
		// Escape stays down for both Updates, and only the one on the main menu may bring up the
		// quit popup.
		Input.keyDown = KeyCode.Escape;
		Press("ModeSelectPressed", 2);
		Assert.Equal(1, PlayerPrefs.GetInt("levelSelected"));
		AssertShown(ui.selectControls);
		Press("ControlBackButtonPressed");
		Press("Update");
		AssertShown(ui.selectMode);
		Assert.DoesNotContain("Quit", output.ToString());
		Press("ModeBackButtonPressed");
		Press("Update");
		AssertShown(ui.mainMenu);
		Assert.EndsWith("icon shown\napplicationQuitPopup shown\n", output.ToString());
	}

	[Fact]
	public void ControlsChoiceIsStoredAndLevelOneLoads()
	{
		Press("ControlsSelected", 2);
		Assert.Equal(2, PlayerPrefs.GetInt("controlsSelected"));
		Assert.EndsWith("level 1 loaded\n", output.ToString());
	}
}
