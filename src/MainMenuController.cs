using UnityEngine;

public class MainMenuController : MonoBehaviour {
	public GameObject modePanel;

	// Opens the mode selection only when a play is saved.
	public void SelectMode()
	{
		if (PlayerPrefs.GetInt("CanPlay", 0) > 0)
			modePanel.SetActive(true);
	}
}
