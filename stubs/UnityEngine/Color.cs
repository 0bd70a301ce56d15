// Stand-in for the Unity engine's small types; AudioSource prints the clip's name in place of a sound.
namespace UnityEngine {
	/// <summary>
	/// No alpha field, unlike Unity's Color, where this constructor sets alpha to one.
	/// </summary>
	public struct Color {
		public float r;
		public float g;
		public float b;

		public Color(float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static readonly Color black = new Color(0, 0, 0);
		public static readonly Color white = new Color(1, 1, 1);
		public static readonly Color red = new Color(1, 0, 0);
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class SerializeField : System.Attribute {
	}

	public class Material : Object {
	}

	public class TextMesh : Component {
		public string text;
		public Color color;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) { System.Console.WriteLine("Sound: " + clip.name); }
	}
}
