/// <summary>
/// A GameScreen with no additions; Scene gives it a Back to the previous screen.
/// </summary>
public class HowToPlayScreen : GameScreen {
}
