using UnityEngine;

/// <summary>
/// Plays through the AudioSource on its object. environmentEffects is indexed by EnvironmentEffect.
/// </summary>
public class SoundEngine : MonoBehaviour {
	protected static SoundEngine instance;

	public AudioClip[] environmentEffects;

	private void Awake() {
		instance = this;
	}

	public static SoundEngine getInstance() {
		return instance;
	}

	public void playEnvironmentEffect(EnvironmentEffect e) {
		GetComponent<AudioSource>().PlayOneShot(environmentEffects[(int)e]);
	}
}
