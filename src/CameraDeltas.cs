/// <summary>
/// Names two cases, GAMEPLAY as 0 and FOCUS as 1, by declaration order.
/// </summary>
public enum CameraDeltas { GAMEPLAY, FOCUS }
