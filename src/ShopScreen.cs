/*
 * Keeps the selected character's ShopPlayer from init and prints its battery; updateBattery needs
 * init first.
 */
using UnityEngine;

public class ShopScreen : GameScreen {
	public TextMesh batteryText;
	protected ShopPlayer player;

	public void init(int selectedId, GameObject[] playerPrefabs) {
		player = playerPrefabs[selectedId].GetComponent<ShopPlayer>();
	}

	public void updateBattery() {
		batteryText.text = "" + player.battery;
	}
}
