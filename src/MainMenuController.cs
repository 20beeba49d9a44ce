/*
 * Opens the mode panel only when the saved CanPlay value is above zero.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {
	public GameObject modePanel;

	public void SelectMode()
	{
		if (PlayerPrefs.GetInt("CanPlay", 0) > 0)
			modePanel.SetActive(true);
	}
}
