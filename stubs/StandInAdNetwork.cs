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

	public override void showInterstitial() {
		showingInterstitial = interstitial;
		interstitial = false;
	}

	public override bool hasVideo() { return video; }
	public override void cacheVideo() { video = true; }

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
