/*
 * Shows only the child song buttons saved as favorites, rechecking the saved flags each time the
 * object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class FavoritesManagerFavorite : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	private void OnEnable()
	{
		Refresh();
	}
	public void Refresh()
	{
		int c = 0;
		foreach (Transform child in transform)
		{
			// Child position picks the key, so the first child reads fav0, the next fav1; a
			// missing key counts as not favorite.
			if (PlayerPrefs.GetInt("fav" + c, 0) == 0)
				child.gameObject.SetActive(false);
			else
			{
				child.gameObject.SetActive(true);
				child.gameObject.GetComponent<SongButton>().SetFavorite(true);
			}
			c++;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
