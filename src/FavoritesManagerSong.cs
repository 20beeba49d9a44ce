/*
 * Marks each child song button as favorite or not from saved flags whenever the object is enabled,
 * leaving every button visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class FavoritesManagerSong : MonoBehaviour {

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
			// The key is fav plus the child's position, so reordering children changes which flag
			// each button reads.
			if (PlayerPrefs.GetInt("fav" + c, 0) == 0)
				child.gameObject.GetComponent<SongButton>().SetFavorite(false);
			else
			{
				child.gameObject.GetComponent<SongButton>().SetFavorite(true);
			}
			c++;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
