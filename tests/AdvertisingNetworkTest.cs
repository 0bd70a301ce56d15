using UnityEngine;
using Xunit;

public class AdvertisingNetworkTest {
	[Fact]
	public void aVideoCallsTheLatestCompletedCallbackAndFailsWhenNoneIsHeld() {
		Engine.Clear();
		AdvertisingNetwork ads = new GameObject("Ads").AddComponent<StandInAdNetwork>();
		ads.multiplierVideo = 2;
		string called = "";
		ads.setRewardedVideoCompleted(() => called += "old done;", () => called += "old failed;");
		ads.setRewardedVideoCompleted(() => called += "done;", () => called += "failed;");
		ads.cacheVideo();

		Assert.True(ads.hasVideo());
		Assert.Equal(2, ads.showVideo());
		Assert.Equal(0, ads.showVideo());
		Assert.Equal("done;failed;", called);
	}

	[Fact]
	public void anInterstitialShowsUntilTheNextFrame() {
		Engine.Clear();
		AdvertisingNetwork ads = new GameObject("Ads").AddComponent<StandInAdNetwork>();
		ads.initialize();
		ads.cacheInterstitial();

		Assert.True(ads.available() && ads.hasInterstitial());
		ads.showInterstitial();
		Assert.True(ads.isShowingInterstitial());
		Assert.False(ads.hasInterstitial());
		Engine.Step(0.02f);
		Assert.False(ads.isShowingInterstitial());
	}
}
