/*
 * Holds the character choice, the unlock count and the coins, registering itself as the static
 * instance in Awake; GameEngine indexes playerPrefabs by the selected id.
 */
using UnityEngine;

public class PlayerVals : MonoBehaviour {
	public static PlayerVals instance;

	public int selectedCharacterId;
	public int unlockedCharacters = 1;
	public int totalCoins;

	private void Awake() {
		instance = this;
	}

	public int getSelectedCharacterId() {
		return selectedCharacterId;
	}

	public int getUnlockedCharactersNumber() {
		return unlockedCharacters;
	}

	public int getTotalCoins() {
		return totalCoins;
	}
}
