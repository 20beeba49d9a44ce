/*
 * Shows or hides a song's favourite-mark object on request.
 */
using UnityEngine;

public class SongButton : MonoBehaviour {
	public GameObject favoriteMark;

	public void SetFavorite(bool favorite)
	{
		favoriteMark.SetActive(favorite);
	}
}
