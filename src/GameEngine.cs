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

	private void Update() {
		if (gui.hasNavigableScreen()) {
			if (Input.GetKeyDown(KeyCode.UpArrow)) {
				gui.handleFocus(Direction.UP);
			}
			if (Input.GetKeyDown(KeyCode.DownArrow)) {
				gui.handleFocus(Direction.DOWN);
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow)) {
				gui.handleFocus(Direction.LEFT);
			}
			if (Input.GetKeyDown(KeyCode.RightArrow)) {
				gui.handleFocus(Direction.RIGHT);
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
