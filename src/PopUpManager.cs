/*
 * Activates either the general popup or the quit popup, while its two Text fields are set by
 * whoever builds it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpManager : MonoBehaviour {

	public GameObject popUp;
	public GameObject applicationQuitPopup;

	public Text popUpHeadingText;
	public Text popUpMessageText;

	public void DisplayPopUp()
	{
		popUp.gameObject.SetActive(true);
	}

	public void displayApplicationQuitPopup()
	{
		applicationQuitPopup.gameObject.SetActive(true);
	}
}
