// Does the engine's part: loads the menu scene and runs a frame per input line.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the menu scene's objects by hand, since the stub's LoadLevel creates none; screens, locks
/// and popups start inactive for Start to choose among.
/// </summary>
public static class Program {

	public static MainMenuUIManager LoadMenuScene()
	{
		// LoadLevel clears the object list, so it must come before any object is made.
		Application.LoadLevel(0);

		MainMenuUIManager menu = new GameObject("MainMenuUIManager").AddComponent<MainMenuUIManager>();
		menu.mainMenu = Hidden("mainMenu");
		menu.selectMode = Hidden("selectMode");
		menu.selectControls = Hidden("selectControls");
		menu.selectLevel = Hidden("selectLevel");
		menu.locks = new GameObject[15];
		for (int i = 1; i < 16; i++)
			menu.locks[i - 1] = Hidden("lock" + i);

		new GameObject("SoundManager").AddComponent<SoundManager>().buttonClick = new GameObject("click").AddComponent<AudioSource>();

		PopUpManager popUps = new GameObject("PopupManager").AddComponent<PopUpManager>();
		popUps.popUp = Hidden("popUp");
		popUps.applicationQuitPopup = Hidden("applicationQuitPopup");
		popUps.popUpHeadingText = popUps.popUp.AddComponent<Text>();
		popUps.popUpMessageText = popUps.popUp.AddComponent<Text>();

		new GameObject("CrossPromotion").AddComponent<CrossPromotion>();
		new GameObject("AdsInappManager").AddComponent<AdsInappManager>();
		return menu;
	}

	static GameObject Hidden(string name)
	{
		GameObject hidden = new(name);
		hidden.SetActive(false);
		return hidden;
	}

	public static void Main()
	{
		GameObject menu = LoadMenuScene().gameObject;
		menu.SendMessage("Start");
		string line;
		// Reading stops at end of input or once a handler loads another level, as ControlsSelected
		// does with level 1.
		while (Application.loadedLevel == 0 && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			// An "Escape" line holds the key down for the Update that follows, and any other line
			// clears it.
			Input.keyDown = line == "Escape" ? KeyCode.Escape : null;
			// The first word is the handler and an optional second word is its integer argument,
			// so "LevelSelected 2" passes 2.
			menu.SendMessage(words[0], words.Length > 1 ? int.Parse(words[1]) : null);
			menu.SendMessage("Update");
		}
	}
}
