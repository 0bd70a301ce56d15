// Stand-in for the Unity engine's small static helpers: Mathf, Random, Time, Debug and Input.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Mathf {
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
	}

	public static class Random {
		static System.Random source = new System.Random();

		/// <summary>
		/// Never reaches 1 here, as NextDouble stays below 1; Unity's can.
		/// </summary>
		public static float value { get { return (float)source.NextDouble(); } }

		public static Vector2 insideUnitCircle {
			get {
				Vector2 p;
				do {
					p = new Vector2(value * 2 - 1, value * 2 - 1);
				} while (p.x * p.x + p.y * p.y > 1);
				return p;
			}
		}
	}

	public static class Time {
		/// <summary>
		/// Plain fields set by Engine.Step, whereas Unity's are read-only.
		/// </summary>
		public static float time;
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Return, Escape }

	/// <summary>The host sets keys for one frame and holds the mouse.</summary>
	public static class Input {
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool[] mouseButtons = new bool[3];
		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButton(int button) { return mouseButtons[button]; }
	}
}
