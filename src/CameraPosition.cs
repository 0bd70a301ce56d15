/// <summary>
/// Indexes FollowCamera.cameraPositions.
/// </summary>
public enum CameraPosition { INITIAL, PLAYING }
