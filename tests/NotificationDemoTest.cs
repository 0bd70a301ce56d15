/*
 * NotificationDemo must derive from NPDisabledFeatureDemo and attach to a game object as a
 * component.
 */
using UnityEngine;
using VoxelBusters.NativePlugins.Demo;
using Xunit;

public class NotificationDemoTest {
	[Fact]
	public void theDemoAttachesAsADisabledFeatureComponent() {
		Engine.Clear();
		Assert.IsAssignableFrom<NPDisabledFeatureDemo>(new GameObject("Demo").AddComponent<NotificationDemo>());
	}
}
