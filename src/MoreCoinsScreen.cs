/// <summary>
/// A GameScreen with no additions, built by Scene as an overlay that hides itself on Back.
/// </summary>
public class MoreCoinsScreen : GameScreen {
}
