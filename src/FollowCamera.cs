/*
 * Drives a camera rig each frame: Update re-projects the screen corners onto layer-8 colliders to
 * place two corner markers, eases the rig toward a tracked point or drifts it downward, animates
 * orthographic zoom, plays a shake on the first camera's local position and blends between stored
 * offsets. The tracked point is kept in destPos as target plus currentDelta; updateToPos sets it
 * and changeDelta shifts it while the offset blends, so the target stays fixed. init captures
 * initialZoom, which zoomIn and zoomOut both return to, and calculateDelta sets the depth of every
 * stored offset. Page scrolling and goTo move the rig by LeanTween tweens instead.
 */
using UnityEngine;

public class FollowCamera : MonoBehaviour {
	
	Vector3 currentDelta = Vector3.zero;
	Vector3 startDelta;
	public Vector3[] deltas;
	Vector3 destDelta = Vector3.zero;
	float changeTime = 1.0f;
	float currentFollowSpeed = 0.0f;
	float followSpeed = 3.5f;
	Vector3 destPos = Vector3.zero;
	/// <summary>
	/// Raycasts in getSpacePosition hit only colliders on layer 8.
	/// </summary>
	int colliderLayerMask = 1 << 8;
	
	public Transform topLeft;
	public Transform bottomRight;
	Vector3 tlc;
	Vector3 brc;
	RaycastHit hitinfo;
	
	public Camera[] cameras;
	float initialZoom;
	float zoomedZoom = 4.0f;
	float zoomTime = 1.0f;
	float zoomSpeed = 3.0f;
	bool zooming = false;
	bool shaking = false;
	float shakeStart = 0.0f;
	Vector3[] shakePoints;
	float shakeTimeout = 0.05f;
	float shakeBaseT = 0.05f;
	float shakeRandom = 0.05f;
	int shakePointsNumber = 10;
	float shakeRadius = 0.3f;
	float shakeSpeed = 10.0f;
	int nextShakeIndex = 0;
	
	bool zoomingIn = false;
	float startSize = 0.0f;
	Vector3 startPos;
	
	float moveTime = 1.0f;
	
	float[] sizes = new float[]{3.25f, 3f, 4f, 3.5f};
	int currentSizeIndex = 0;
	
	public Transform[] cameraPositions;
	protected CameraState cameraState;

	/// <summary>
	/// Horizontal step per park page; page n sits at cameraPositions[0] plus n times this offset.
	/// </summary>
	Vector3 pageDiff = new Vector3(3.6f, 0.0f, 0.0f);
	int maxPages = 3;
	
	public void playShake() {
		shaking = true;
		
		shakeStart = Time.time;
		nextShakeIndex = 0;
		shakePoints = new Vector3[shakePointsNumber];
		// All points but the last are random offsets inside a disc of radius shakeRadius, with z
		// 0.
		for (int a = 0; a < shakePoints.Length - 1; a++) {
			shakePoints[a] = Random.insideUnitCircle * shakeRadius;
		}
		// The last point is the origin, so the shake settles back to the camera's rest position.
		shakePoints[shakePoints.Length - 1] = Vector3.zero;
	}
	
	int currentParkPage = 0;
	public void scrollLeft() {
		// Pages are clamped to -maxPages..maxPages; at the limit the index stays put but the tween
		// is still started.
		if (currentParkPage > -maxPages) {
			currentParkPage--;
		} 

		// For example, page -2 puts the rig 7.2 units left of the first stored position.
		Vector3 pos = cameraPositions[0].position + currentParkPage * pageDiff;
		LeanTween.move(gameObject, pos, 0.3f);
	}

	public void scrollToX(float x) {
		Vector3 pos = cameraPositions[0].position;
		// Only x changes; y and z come from the first stored camera position.
		pos = new Vector3(x, pos.y, pos.z);

		LeanTween.move(gameObject, pos, 0.2f);
	}

	public void scrollRight() {
		if (currentParkPage < maxPages) {
			currentParkPage++;
		}

		Vector3 pos = cameraPositions[0].position + currentParkPage * pageDiff;

		LeanTween.move(gameObject, pos, 0.3f);
	}
	
	public void setSize(float size) {
		// Also becomes the size zoomOut and a later zoomIn start from.
		initialZoom = size;
		
		for (int a = 0; a < cameras.Length; a++) {
			cameras[a].orthographicSize = size;
		}
	}
	
	public void goTo(CameraPosition pos, float time = 0.0f) {
		Debug.Log ("Going to: " + pos + " " + Time.time + " " + time);
		// A time of zero snaps the rig; any other time starts a tween toward the stored transform.
		if (time == 0.0f) {
			gameObject.transform.position = cameraPositions[(int)pos].position;
		} else {
			LeanTween.move(gameObject, cameraPositions[(int)pos], time);
		}
	}
	
	public void setCameraDelta(CameraDeltas delta, bool immediatelly = false) {
		Debug.Log ("Setting camera delta: " + delta + " " + Time.time);
		destDelta = deltas[(int)delta];
		// The blend starts from the offset in use right now, even if an earlier blend is halfway.
		startDelta = currentDelta;
		
		if (immediatelly) {
			// The immediate path changes only the offset; destPos follows on the next updateToPos,
			// as focusPosition does.
			currentDelta = destDelta;
			changeTime = 1.0f;
		} else {
			changeTime = 0.0f;
		}
	}
	
	protected void changeDelta() {
		// changeTime grows by real seconds, so a blend takes about one second.
		if (changeTime < 1.0f) {
			changeTime += Time.deltaTime;
			// Removing the old offset and adding the new one keeps the tracked point while the
			// framing slides; Lerp clamps, so the last step lands on destDelta.
			destPos -= currentDelta;
			currentDelta = Vector3.Lerp(startDelta, destDelta, changeTime);
			destPos += currentDelta;
		}
	}
	
	public void changeCamera() {
		currentSizeIndex++;
		// Wraps around, cycling through the four preset sizes.
		if (currentSizeIndex == sizes.Length) {
			currentSizeIndex = 0;
		}
		
		updateSizes();
	}
	
	protected void updateSizes() {
		for (int a = 0; a < cameras.Length; a++) {
			cameras[a].orthographicSize = sizes[currentSizeIndex];
		}
	}
	
	public void setBackColor(Color cl) {
		cameras[0].backgroundColor = cl;
	}
	
	protected void handleShaking() {
		if (shaking) {
			if (Time.time - shakeStart >= shakeTimeout) {
				// Each step waits 0.05 to 0.10 seconds; the first step uses whatever shakeTimeout
				// the last shake left.
				if (nextShakeIndex < shakePoints.Length - 1) {
					nextShakeIndex++;
					shakeStart = Time.time;
					shakeTimeout = shakeBaseT + shakeRandom * Random.value;
				} else {
					// Shaking ends only after the final zero point has had its interval.
					shaking = false;
				}
			} 
			
			// Eases toward the current point: at 60 fps the camera covers about a sixth of the gap
			// each frame.
			cameras[0].transform.localPosition = Vector3.Lerp(
				cameras[0].transform.localPosition, shakePoints[nextShakeIndex],
				Time.deltaTime * shakeSpeed);
		}
	}
	
	/// <summary>
	/// Runs only while currentDelta is zero. It captures the camera-to-target offset as delta 0 and
	/// copies its z into every delta, so switching deltas never changes depth.
	/// </summary>
	public void calculateDelta(Vector3 pos) {
		if (currentDelta == Vector3.zero) {
			currentDelta = transform.position - pos;
			// Makes destPos the current position so tracking does not jump when the offset is
			// first captured.
			destPos = transform.position;
			deltas[0] = currentDelta;
			for (int a = 0; a < deltas.Length; a++) {
				deltas[a] = new Vector3(deltas[a].x, deltas[a].y, currentDelta.z);
			}
		}
	}
	
	public void zoomIn(Vector3 pos) {
		updateToPos(pos, false);
		
		zooming = true;
		zoomTime = 0.0f;
		zoomingIn = true;
	}
	
	public void zoomOut() {
		zooming = true;
		zoomTime = 0.0f;
		shaking = false;
		zoomingIn = false;
		// Zooming out starts from the current size, so it works even if zoom-in was interrupted.
		startSize = cameras[0].orthographicSize;
	}
	
	protected void handleZooming() {
		// zooming is not cleared at the end; the zoomTime guard stops further updates once it
		// reaches 1, roughly a third of a second.
		if (zooming && zoomTime < 1.0f) {
			zoomTime += Time.deltaTime * zoomSpeed;
			if (zoomingIn) {
				setCamerasSize(Mathf.Lerp(initialZoom, zoomedZoom, zoomTime));
			} else {
				setCamerasSize(Mathf.Lerp(startSize, initialZoom, zoomTime));
			}
		}
	}

	protected void setCamerasSize(float size) {
		for (int a = 0; a < cameras.Length; a++) {
			cameras[a].orthographicSize = size;
		}
	}
	
	public void focusPosition(Vector3 pos, CameraDeltas delta, bool immediatelly = false) {
		setCameraDelta(delta, immediatelly);	
		updateToPos(pos, immediatelly);
	}
	
	public void updateToPos(Vector3 pos, bool immediatelly = false) {
		cameraState = CameraState.TRACKING;
		// destPos is the followed point plus the active offset.
		destPos = pos + currentDelta;
		if (immediatelly) {
			transform.position = destPos;
		}
		startPos = transform.position;
		moveTime = 0.0f;
		currentFollowSpeed = 0;
	}
	
	Vector3 constantMoveDir;
	float destX = 0;
	public void constantMove(float speed) {
		// The rig falls at speed units per second; x is steered separately toward destX.
		constantMoveDir = new Vector3(0, -speed, 0);
		cameraState = CameraState.CONSTANT_MOVE;
		// Starting destX at the current x means no sideways drift until setDestX is called.
		destX = transform.position.x;
	}
	
	public void init() {
		calculateCorners();
		
		updateSizes();
		
		initialZoom = cameras[0].orthographicSize;
	}
	
	public void calculateCorners() {
		// Unity screen coordinates start at the bottom-left, so (0, height) is the top-left corner
		// and (width, 0) the bottom-right.
		tlc = new Vector3(0, Screen.height, 0);
		brc = new Vector3(Screen.width, 0, 0);
		
		updateCorners();
	}  
	
	public void stopTracking() {
		cameraState = CameraState.STATIC;
	}
	
	public void reset() {
		goTo(CameraPosition.PLAYING);
		
		updateSizes();
		
		stopTracking();
		
		zooming = false;
		shaking = false;
		
		// Unlike resetForMain, this also snaps to the gameplay offset.
		setCameraDelta(CameraDeltas.GAMEPLAY, true);
	}
	
	public void resetForMain() {
		goTo(CameraPosition.INITIAL);
		
		updateSizes();
		
		stopTracking();
		
		zooming = false;
		shaking = false;
	}
	
	protected bool getSpacePosition(Vector3 scp, out Vector3 res) {
		// On a miss res is zero and false is returned, so the corner markers keep their last
		// position.
		res = Vector3.zero;
		Ray ray = cameras[0].ScreenPointToRay(scp);
		
		if (Physics.Raycast(ray, out hitinfo, 100f, colliderLayerMask)) {
			res = hitinfo.point;
			return true;
		}
		
		return false;
	}
	
	Vector3 res;
	protected void updateCorners() {
		if (getSpacePosition(tlc, out res)) {
			topLeft.position = res;
		}

		if (getSpacePosition(brc, out res)) {
			bottomRight.position = res;
		}
	}  
	
	Vector3 moveDir;
	
	protected void handleTrack() {
		if (cameraState == CameraState.TRACKING) {
			// Eases by deltaTime times followSpeed of the remaining distance each frame, slowing
			// as it nears destPos.
			transform.position = Vector3.Lerp(transform.position, destPos, 
				Time.deltaTime * followSpeed);
		} else if (cameraState == CameraState.CONSTANT_MOVE) {
			// Horizontal speed is proportional to the distance from destX, so x converges on
			// destX; z is left unchanged.
			moveDir = new Vector3(destX - transform.position.x, constantMoveDir.y, 0);
			transform.position += Time.deltaTime * moveDir;
		}
	}

	public void setDestX(float x) {
		destX = x;
	}

	private void Update() {
		// Corners are projected before the rig moves this frame, so they reflect the previous
		// frame's pose.
		updateCorners();
		
		handleTrack();
		
		handleZooming();
		
		handleShaking();
		
		changeDelta();
	}
}
