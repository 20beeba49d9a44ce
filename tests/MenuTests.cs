/*
 * xUnit checks of the menu, ads and song-list behaviours. Each test builds its own objects, drives
 * frames with GameObject.Step, and reads component state, PlayerPrefs or captured console text.
 * The scene list, waiting coroutines, clock and PlayerPrefs are all static and shared by every
 * test. So tests set the PlayerPrefs keys they depend on first, and redirect Console only right
 * before the calls whose output they compare.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void BackgroundPlaysOnceItsDelayIsOver()
	{
		var background = new GameObject("Background");
		var anim = background.AddComponent<Animation>();
		background.AddComponent<BackgroundAnimator>().anim = anim;
		// The first frame runs Start, but the animation should not play until 5 seconds have
		// passed on the shared clock.
		GameObject.Step(0);
		Assert.False(anim.isPlaying);
		GameObject.Step(5);
		Assert.True(anim.isPlaying);
	}

	[Fact]
	public void AdsStartAndBannerLoadsHidesAndIsDestroyed()
	{
		var console = new StringWriter();
		System.Console.SetOut(console);
		var ads = new GameObject("Ads");
		ads.AddComponent<InitializeAdmob>();
		var banner = ads.AddComponent<BannerAds>();
		GameObject.Step(0);
		banner.Hide();
		UnityEngine.Object.Destroy(ads);
		Assert.Equal("Ads SDK started: YOUR_ADMOB_APP_ID\nBanner loaded at Bottom\nBanner hidden\nBanner destroyed\n", console.ToString());
	}

	[Fact]
	public void InterstitialShowsOnEveryThirdCallWhileLoaded()
	{
		// The shared counter is zeroed first so that it should read 1, 2, 0 and then repeat,
		// wrapping to 0 on every third call.
		PlayerPrefs.SetInt("AdsShowed", 0);
		var interstitial = new GameObject("Ads").AddComponent<InterstitialAds>();
		GameObject.Step(0);
		var counts = new int[6];
		for (int i = 0; i < 6; i++)
		{
			interstitial.ShowInter();
			counts[i] = PlayerPrefs.GetInt("AdsShowed", 0);
		}
		Assert.Equal(new[] { 1, 2, 0, 1, 2, 0 }, counts);
	}

	[Fact]
	public void RewardedVideoUnlocksAPlayAndOpensTheModeChoice()
	{
		var old = new GameObject("Ads");
		old.AddComponent<RewardedVideo>();
		GameObject.Step(0);
		// This earlier object runs its Start and is destroyed before Console is redirected, so
		// anything it prints stays out of the compared text.
		UnityEngine.Object.Destroy(old);
		var console = new StringWriter();
		System.Console.SetOut(console);
		// CanPlay is zeroed so that the first SelectMode keeps the panel shut. The later opening
		// can then only come from the reward.
		PlayerPrefs.SetInt("CanPlay", 0);
		var menu = new GameObject("Menu").AddComponent<MainMenuController>();
		menu.modePanel = new GameObject("ModePanel");
		menu.modePanel.SetActive(false);
		menu.SelectMode();
		Assert.False(menu.modePanel.activeSelf);
		var video = new GameObject("Ads").AddComponent<RewardedVideo>();
		video.controller = menu;
		GameObject.Step(0);
		Assert.True(video.ShowAds());
		GameObject.Step(0);
		Assert.Equal(2, PlayerPrefs.GetInt("CanPlay", 0));
		Assert.True(menu.modePanel.activeSelf);
		Assert.Equal("Rewarded video loaded\nRewarded video watched\nRewarded video loaded\n", console.ToString());
	}

	[Fact]
	public void SongListMarksFavoritesAndFavoritesListShowsOnlyThem()
	{
		// Song 0 is the only one saved as a favourite. Songs 1 to 3 are saved as 0.
		for (int i = 0; i < 4; i++)
			PlayerPrefs.SetInt("fav" + i, i == 0 ? 1 : 0);
		var list = Program.SongList<FavoritesManagerSong>("Songs", false);
		var songs = Buttons(list);
		// New objects start active, so mark 0 is hidden first. The assertion below can then only
		// pass if enabling the list switches it back on.
		songs[0].favoriteMark.SetActive(false);
		list.SetActive(true);
		Assert.True(songs[0].favoriteMark.activeSelf);
		Assert.False(songs[1].favoriteMark.activeSelf);
		list = Program.SongList<FavoritesManagerFavorite>("Favorites", false);
		var favorites = Buttons(list);
		favorites[0].favoriteMark.SetActive(false);
		// Song 0 itself is hidden too, so the favourites list has to show it again as well as hide
		// the others.
		favorites[0].gameObject.SetActive(false);
		list.SetActive(true);
		Assert.True(favorites[0].gameObject.activeSelf && favorites[0].favoriteMark.activeSelf);
		Assert.False(favorites[1].gameObject.activeSelf);
	}

	/// <summary>
	/// Children come back in the order they were parented, so index i is Song i.
	/// </summary>
	static SongButton[] Buttons(GameObject list) =>
		list.transform.Cast<Transform>().Select(t => t.gameObject.GetComponent<SongButton>()).ToArray();
}
