/*
 * An empty behaviour; StartScreen marks its presence and TreasureInfoScreen shows its name.
 */
using UnityEngine;

public class TreasureBuilding : MonoBehaviour {
}
