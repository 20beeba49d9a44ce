// The start: builds the menu scene the Unity editor would hold, runs it and prints each job.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		var background = new GameObject("Background");
		// The animator gets its Animation before the first Step, so the Start call in that frame
		// sees anim already set.
		background.AddComponent<BackgroundAnimator>().anim = background.AddComponent<Animation>();
		var menu = new GameObject("Menu").AddComponent<MainMenuController>();
		menu.modePanel = new GameObject("ModePanel");
		// The panel starts hidden so that the last printout shows whether the reward opened it.
		menu.modePanel.SetActive(false);
		var ads = new GameObject("Ads");
		ads.AddComponent<InitializeAdmob>();
		var banner = ads.AddComponent<BannerAds>();
		var interstitial = ads.AddComponent<InterstitialAds>();
		var video = ads.AddComponent<RewardedVideo>();
		video.controller = menu;
		var songs = SongList<FavoritesManagerSong>("Songs", true);
		// Only the song list starts active, so the favourites list gets its OnEnable when
		// SetActive(true) is called, further down.
		var favorites = SongList<FavoritesManagerFavorite>("Favorites", false);

		// Step(0) sends every Start once. Step(5) then moves the clock 5 seconds, so any coroutine
		// waiting 5 seconds or less resumes.
		GameObject.Step(0);
		GameObject.Step(5);
		Console.WriteLine("Background playing: " + background.GetComponent<Animation>().isPlaying);
		foreach (Transform song in songs.transform)
			Console.WriteLine("Song list, marked: " + song.gameObject.GetComponent<SongButton>().favoriteMark.activeSelf);
		favorites.SetActive(true);
		foreach (Transform song in favorites.transform)
			Console.WriteLine("Favourites list, shown: " + song.gameObject.activeSelf);
		// Three calls cover one full cycle of the AdsShowed counter, which the tests expect to
		// read 1, 2, 0.
		for (int i = 0; i < 3; i++)
		{
			interstitial.ShowInter();
			Console.WriteLine("AdsShowed " + PlayerPrefs.GetInt("AdsShowed", 0));
		}
		video.ShowAds();
		// One more frame runs before CanPlay and the panel are read, in the same order as the
		// rewarded-video test.
		GameObject.Step(0);
		Console.WriteLine("CanPlay " + PlayerPrefs.GetInt("CanPlay", 0) + ", mode panel open: " + menu.modePanel.activeSelf);
		banner.Hide();
		UnityEngine.Object.Destroy(ads);
	}

	/// <summary>
	/// Builds a list object named name with four children, Song0 to Song3, each holding a
	/// SongButton with its own mark object. T is added last, so its OnEnable finds all four
	/// children in place. That OnEnable is sent at once when active is true, and otherwise on the
	/// list's later SetActive(true).
	/// </summary>
	public static GameObject SongList<T>(string name, bool active) where T : MonoBehaviour, new()
	{
		var list = new GameObject(name);
		list.SetActive(active);
		for (int i = 0; i < 4; i++)
		{
			var song = new GameObject("Song" + i);
			song.transform.SetParent(list.transform);
			song.AddComponent<SongButton>().favoriteMark = new GameObject("Mark" + i);
		}
		list.AddComponent<T>();
		return list;
	}
}
