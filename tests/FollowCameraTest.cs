/*
 * Drives the scene's follow-camera rig frame by frame and checks where it ends up: tracking a
 * target with a delta, zooming, shaking, timed moves, page scrolling, size cycling and the
 * screen-corner markers. xUnit makes a new instance for each test, so each test starts from a
 * fresh scene built by Frames.start.
 */
using UnityEngine;
using Xunit;

public class FollowCameraTest {
	FollowCamera rig = Frames.start().followCamera;
	Transform moved { get { return rig.transform; } }

	[Fact]
	public void theRigTracksTheTargetPlusTheDelta() {
		rig.calculateDelta(new Vector3(0, -4, 0));
		rig.focusPosition(new Vector3(1, -8, 0), CameraDeltas.FOCUS);
		Frames.run(3);
		// After three seconds the rig has settled at y -6 for the target at y -8.
		Assert.Equal(-6, moved.position.y, 3);
		rig.setCameraDelta(CameraDeltas.GAMEPLAY);
		Frames.run(0.5f);
		// Passing true places the rig at once, so the position already matches before any frame
		// runs.
		rig.focusPosition(new Vector3(1, -6, 0), CameraDeltas.FOCUS, true);
		Assert.Equal(new Vector3(1, -4, -10), moved.position);
		Frames.run(0.5f);
		Assert.Equal(new Vector3(1, -4, -10), moved.position);

		rig.constantMove(1);
		rig.setDestX(3);
		Frames.run(1);
		// In this run y drops from -4 to -5 in one second, while x has not yet reached the
		// destination 3.
		Assert.Equal(-5, moved.position.y, 3);
		Assert.InRange(moved.position.x, 2, 3);
		rig.stopTracking();
		Vector3 stopped = moved.position;
		Frames.run(0.5f);
		Assert.Equal(stopped, moved.position);
	}

	[Fact]
	public void theCamerasZoomInAndOutAndShakeThenSettle() {
		Camera main = rig.cameras[0];
		rig.zoomIn(Vector3.zero);
		Frames.run(0.4f);
		Assert.Equal(4, main.orthographicSize);
		rig.zoomOut();
		Frames.run(0.4f);
		Assert.Equal(3.25f, main.orthographicSize);

		rig.playShake();
		Frames.run(0.1f);
		Assert.NotEqual(Vector3.zero, main.transform.localPosition);
		Frames.run(2);
		Vector3 settled = main.transform.localPosition;
		Frames.run(0.5f);
		Assert.Equal(settled, main.transform.localPosition);
	}

	[Fact]
	public void theRigMovesToPositionsAndByAtMostThreePagesAndCyclesItsSizes() {
		rig.goTo(CameraPosition.PLAYING, 0.5f);
		Frames.run(0.3f);
		Assert.InRange(moved.position.y, -4, -1);
		Frames.run(0.3f);
		Assert.Equal(new Vector3(0, -5, -10), moved.position);
		for (int a = 0; a < 4; a++) {
			rig.scrollRight();
		}
		rig.scrollLeft();
		Frames.run(0.4f);
		Assert.Equal(7.2f, moved.position.x, 3);
		rig.scrollToX(-2);
		Frames.run(0.3f);
		Assert.Equal(-2, moved.position.x);

		// The fifth changeCamera brings the size back to 3, so the sizes cycle through four
		// values.
		foreach (float size in new[] { 3f, 4f, 3.5f, 3.25f, 3f }) {
			rig.changeCamera();
			Assert.Equal(size, rig.cameras[0].orthographicSize);
		}
		rig.resetForMain();
		Assert.Equal(new Vector3(0, 0, -10), moved.position);
		rig.reset();
		Assert.Equal(new Vector3(0, -5, -10), moved.position);
	}

	[Fact]
	public void theCornersFollowTheGroundAndStayWhereNothingIsHit() {
		moved.position = new Vector3(1, 0, -10);
		Frames.run(0.02f);
		Vector3 topLeft = rig.topLeft.position;
		Assert.Equal(rig.cameras[0].ScreenToWorldPoint(new Vector3(0, Screen.height, 10)), topLeft);
		Assert.Equal(rig.cameras[0].ScreenToWorldPoint(new Vector3(Screen.width, 0, 10)), rig.bottomRight.position);
		// At z 5 the test expects the corners to keep their old positions.
		moved.position = new Vector3(0, 0, 5);
		rig.calculateCorners();
		Assert.Equal(topLeft, rig.topLeft.position);
	}
}
