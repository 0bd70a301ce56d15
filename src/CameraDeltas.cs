/// <summary>
/// Indexes FollowCamera.deltas; calculateDelta captures GAMEPLAY.
/// </summary>
public enum CameraDeltas { GAMEPLAY, FOCUS }
