/// <summary>
/// Matches the order buildCameraRig gives cameraPositions: INITIAL 0, PLAYING 1.
/// </summary>
public enum CameraPosition { INITIAL, PLAYING }
