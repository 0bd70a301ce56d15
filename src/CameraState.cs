/// <summary>
/// Three camera modes: STATIC 0, TRACKING 1, CONSTANT_MOVE 2.
/// </summary>
public enum CameraState { STATIC, TRACKING, CONSTANT_MOVE }
