/*
 * Drives a menu flow of four panels (main menu, mode, level and controls) by switching which
 * GameObject is active. It saves the player's choices to the PlayerPrefs keys "modeSelected",
 * "levelSelected" and "controlsSelected" before loading scene index 1. Most handlers play a click
 * through a SoundManager found by name, and some also show or hide the cross-promotion icon or
 * call the ad manager. Lock icons and the controls back button depend on PlayerPrefs values read
 * at the moment of the call.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuUIManager : MonoBehaviour {
										 
	public GameObject mainMenu; 
	public GameObject selectMode; 
	public GameObject selectControls; 
	public GameObject selectLevel; 

	/// <summary>
	/// locks[n-1] is the lock icon for level n. CheckLevelStatus touches fifteen entries, so the
	/// array needs at least fifteen.
	/// </summary>
	public GameObject[] locks; 

	// Use this for initialization
	void Start()
	{
		mainMenu.gameObject.SetActive(true);
		GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon();
		FindObjectOfType<AdsInappManager>().GetComponent<AdsInappManager>().hideBannerAd();
	}

	void Update()
	{
		// Escape opens the quit popup only while the main menu panel is active in the hierarchy.
		// On the other panels it is ignored.
		if(mainMenu.gameObject.activeInHierarchy)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				GameObject.Find("PopupManager").GetComponent<PopUpManager>().displayApplicationQuitPopup();
			}
		}
	}

	public void StartButtonPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		mainMenu.gameObject.SetActive(false);
		selectMode.gameObject.SetActive(true);

		GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().hideCPIcon(); 

		FindObjectOfType<AdsInappManager>().GetComponent<AdsInappManager>().showInterstitialAd();
	}

	public void MoreGamesPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		FindObjectOfType<AdsInappManager>().GetComponent<AdsInappManager>().showMoreApps();
	} 

	public void AppOfTheDayPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		FindObjectOfType<AdsInappManager>().GetComponent<AdsInappManager>().showAppOfTheDay();
	} 

	public void RateUsPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		FindObjectOfType<AdsInappManager>().GetComponent<AdsInappManager>().showRateUs();
	} 

	/// <summary>
	/// A value of 1 leads to level selection and refreshes the lock icons. A value of 2 fixes
	/// levelSelected at 1 and goes straight to controls. Any other value only plays the sound.
	/// </summary>
	public void ModeSelectPressed(int i)
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		if(i == 1)
		{
			PlayerPrefs.SetInt("modeSelected", 1);
			PlayerPrefs.Save();

			selectMode.gameObject.SetActive(false); 
			selectLevel.gameObject.SetActive(true); 

			CheckLevelStatus();
		}
		else if(i == 2)
		{
			PlayerPrefs.SetInt("modeSelected", 2);
			PlayerPrefs.Save();

			PlayerPrefs.SetInt("levelSelected", 1);
			PlayerPrefs.Save();

			selectMode.gameObject.SetActive(false); 
			selectControls.gameObject.SetActive(true); 
		}
	} 

	public void ModeBackButtonPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		selectMode.gameObject.SetActive(false);
		mainMenu.gameObject.SetActive(true);

		GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon(); 
	}

	/// <summary>
	/// For levels 1 to 15, a flag of 0 hides the lock and 1 shows it. A missing key reads as 0
	/// through GetInt's default, so that level shows as unlocked. Other values leave the icon as it
	/// was.
	/// </summary>
	public void CheckLevelStatus()
	{
		for(int i = 1; i < 16; i++)
		{ 

			if(PlayerPrefs.GetInt("level" + i + "Locked") == 0)
			{ 
				locks[i-1].gameObject.SetActive(false); 

			} 
			else if(PlayerPrefs.GetInt("level" + i + "Locked") == 1)
			{ 
				locks[i-1].gameObject.SetActive(true); 
			}  
		} 
	}

	public void LevelSelected(int i)
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		// Example: LevelSelected(3) reads "level3Locked". If it is 0 (or missing), levelSelected
		// becomes 3 and controls open; if it is 1, the popup shows instead.
		if(PlayerPrefs.GetInt("level" + i + "Locked") == 0) 
		{ 
		PlayerPrefs.SetInt("levelSelected", i);
		PlayerPrefs.Save();

		selectLevel.gameObject.SetActive(false); 
		selectControls.gameObject.SetActive(true); 

			FindObjectOfType<AdsInappManager>().GetComponent<AdsInappManager>().showInterstitialAd();
		}
		else if(PlayerPrefs.GetInt("level" + i + "Locked") == 1) 
		{
		// The popup is displayed first, then its heading and message texts are overwritten.
		GameObject.Find("PopupManager").GetComponent<PopUpManager>().DisplayPopUp();
		GameObject.Find("PopupManager").GetComponent<PopUpManager>().popUpHeadingText.text = "Sorry";
		GameObject.Find("PopupManager").GetComponent<PopUpManager>().popUpMessageText.text = "Please unlock this level first by playing the previous levels"; 
		} 
	} 

	public void LevelBackButtonPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		selectLevel.gameObject.SetActive(false); 
		selectMode.gameObject.SetActive(true);
	} 

	public void ControlsSelected(int i)
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		PlayerPrefs.SetInt("controlsSelected", i);
		PlayerPrefs.Save();

	 
		// The controls choice is saved before the scene switch so that scene 1 can read it.
		// LoadLevel takes the build index.
		Application.LoadLevel(1); 
	} 

	public void ControlBackButtonPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		
		// Returns to the panel that led here, judged from modeSelected: level selection for mode
		// 1, mode selection for mode 2. Any other value leaves controls showing.
		if(PlayerPrefs.GetInt("modeSelected") == 1)
		{
			selectControls.gameObject.SetActive(false); 
			selectLevel.gameObject.SetActive(true); 
		}
		else if(PlayerPrefs.GetInt("modeSelected") == 2)
		{
			selectControls.gameObject.SetActive(false); 
			selectMode.gameObject.SetActive(true); 
		}
	} 

	public void PrivacyButtonPressed()
	{
		FindObjectOfType<AdsInappManager>().GetComponent<AdsInappManager>().ShowPrivacyPolicy();
	}
} 
