using UnityEngine;
using Xunit;

public class AdvertisingNetworkTest {
	[Fact]
	public void aVideoCallsTheLatestCallbacksAndAnInterstitialShowsForAFrame() {
		Engine.Clear();
		AdvertisingNetwork ads = new GameObject("Ads").AddComponent<StandInAdNetwork>();
		ads.multiplierVideo = 2;
		string called = "";
		ads.setRewardedVideoCompleted(() => called += "old done;", () => called += "old failed;");
		ads.setRewardedVideoCompleted(() => called += "done;", () => called += "failed;");
		ads.cacheVideo();
		Assert.Equal(2, ads.showVideo());
		// After the first show, the second returns 0 and fires the failure callback.
		Assert.Equal(0, ads.showVideo());
		Assert.Equal("done;failed;", called);

		ads.cacheInterstitial();
		ads.showInterstitial();
		Assert.True(ads.isShowingInterstitial());
		Engine.Step(0.02f);
		Assert.False(ads.isShowingInterstitial());
	}
}
