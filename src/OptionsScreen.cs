/// <summary>
/// A GameScreen with no additions; Scene opens it from the start screen's Options button.
/// </summary>
public class OptionsScreen : GameScreen {
}
