// Stand-in for an ad provider's service: it holds one interstitial and one video at a time and shows
// them at once, with no network.
public class StandInAdNetwork : AdvertisingNetwork {
	protected bool ready;
	protected bool interstitial;
	protected bool video;

	public override void initialize() { ready = true; }
	public override bool available() { return ready; }
	public override void cacheInterstitial() { interstitial = true; }
	public override bool hasInterstitial() { return interstitial; }

	/// <summary>Uses the held interstitial; it shows until the next Update.</summary>
	public override void showInterstitial() {
		showingInterstitial = interstitial;
		interstitial = false;
	}

	public override bool hasVideo() { return video; }
	public override void cacheVideo() { video = true; }

	/// <summary>Uses the held video and calls the completed callback, or the failed one with none held.</summary>
	public override int showVideo() {
		if (!video) {
			videoFailed();
			return 0;
		}
		video = false;
		videoCompleted();
		return multiplierVideo;
	}

	private void Update() {
		showingInterstitial = false;
	}
}
