/*
 * Per-character battery count, printed by the shop and end screens, and a sign.
 */
using UnityEngine;

public class ShopPlayer : MonoBehaviour {
	public GameObject heroSign;
	public int battery;
}
