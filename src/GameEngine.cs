using UnityEngine;

/// <summary>
/// The game's start. Menus take the arrow keys and Return while the GUI has a navigable screen; the
/// back key always goes to the GUI.
/// </summary>
public class GameEngine : MonoBehaviour {
	public static GameEngine instance;

	public GUIController gui;
	public FollowCamera followCamera;
	public PlayerVals playerVals;
	public GameObject[] playerPrefabs;

	private void Awake() {
		instance = this;
	}

	private void Start() {
		followCamera.init();
		gui.init();
		gui.showScreen(GUIScreen.START);
	}

	/// <summary>
	/// In the order of Direction.
	/// </summary>
	protected KeyCode[] arrowKeys = { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow };

	private void Update() {
		if (gui.hasNavigableScreen()) {
			for (int a = 0; a < arrowKeys.Length; a++) {
				if (Input.GetKeyDown(arrowKeys[a])) {
					gui.handleFocus((Direction)a);
				}
			}
			if (Input.GetKeyDown(KeyCode.Return)) {
				gui.handlePress();
			}
		}

		if (Input.GetKeyDown(KeyCode.Escape)) {
			gui.handleBack();
		}
	}

	public ShopPlayer getCurrentPlayerData() {
		return playerPrefabs[playerVals.getSelectedCharacterId()].GetComponent<ShopPlayer>();
	}
}
