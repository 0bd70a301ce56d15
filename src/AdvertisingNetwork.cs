using UnityEngine;
using MonsterLove.StateMachine;

/// <summary>
/// Base for ad providers; subclasses supply caching and display, while this class holds the shared
/// odds, multipliers and reward callbacks.
/// </summary>
public abstract class AdvertisingNetwork : MonoBehaviour {

	// Index of network in array of networks
	public int networkIndex;

	// Show chances related to other providers
	public float useProbability = 0.5f;

	// Does a multiplier bonus for interstitial apply?
	public int multiplierInterstitial = 1;

	// Same for video
	public int multiplierVideo = 1;

	// Does a provider support video ads?
	public bool supportsVideo = true;

	// Same for interstitial
	public bool supportsInterstitial = true;

	// True while an interstitial ad is showing
	protected bool showingInterstitial;


	// Once implemented a provider must add a video ad to a reward callback to give some coins
	protected OnMoneyPurchased videoCompleted;

	// And maybe a failed event have to be used
	protected OnMoneyPurchased videoFailed;

	// Used to pass callbacks while offering video advertising
	public virtual void setRewardedVideoCompleted(OnMoneyPurchased done, OnMoneyPurchased fail) {

		// Each call replaces the previous pair, so only the most recently offered video's
		// callbacks fire.
		videoCompleted = done;
		videoFailed = fail;

	}


	// All inheritors must implement these callbacks
	public abstract void initialize();
	public abstract bool available();
	public abstract void cacheInterstitial();
	public abstract bool hasInterstitial();
	public abstract void showInterstitial();

	/// <summary>
	/// This class never sets the flag; it stays false unless a subclass updates it around
	/// showInterstitial.
	/// </summary>
	public virtual bool isShowingInterstitial() { return showingInterstitial; }

	public abstract bool hasVideo();
	public abstract void cacheVideo();
	public abstract int showVideo();

}
