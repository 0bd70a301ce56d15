/// <summary>
/// Indexes GUIController.screens; NONE has no screen.
/// </summary>
public enum GUIScreen { NONE, START, MAP, IN_GAME, END_GAME, SHOP, HOW_TO_PLAY, PAUSE }
