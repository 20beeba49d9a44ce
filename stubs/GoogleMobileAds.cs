// Stand-in for the Google Mobile Ads plugin for Unity, with only what src/ calls. Every load
// succeeds at once, and what a player or test needs to see is printed.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId) => Console.WriteLine("Ads SDK started: " + appId);
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public enum AdSize { Banner }
	public enum AdPosition { Bottom }

	public class BannerView
	{
		AdPosition position;
		public BannerView(string adUnitId, AdSize size, AdPosition position) => this.position = position;
		public void LoadAd(AdRequest request) => Console.WriteLine("Banner loaded at " + position);
		public void Show() => Console.WriteLine("Banner shown");
		public void Hide() => Console.WriteLine("Banner hidden");
		public void Destroy() => Console.WriteLine("Banner destroyed");
	}

	public class InterstitialAd
	{
		bool loaded;
		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;
		public void Destroy() => loaded = false;

		public void Show()
		{
			loaded = false;
			Console.WriteLine("Interstitial shown");
		}
	}

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;
		bool loaded;
		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = true;
			Console.WriteLine("Rewarded video loaded");
		}
		public bool IsLoaded() => loaded;

		/// <summary>
		/// Show raises OnAdRewarded and then OnAdClosed at once, inside the call. The real plugin
		/// raises them later, when the viewer earns the reward and when the ad closes.
		/// </summary>
		public void Show()
		{
			loaded = false;
			Console.WriteLine("Rewarded video watched");
			OnAdRewarded?.Invoke(this, new Reward());
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class Reward : EventArgs { }
	public class AdFailedToLoadEventArgs : EventArgs { }
}
