using System;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene and runs its frames, feeding it the keys named on standard
/// input, one a line, and printing the current screen after each.
/// </summary>
public class Program {
	static string[] keyWords = { "up", "down", "left", "right", "enter", "back" };
	static KeyCode[] keys = { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.Return, KeyCode.Escape };
	const float frameTime = 0.02f;

	public static void Main() {
		GameEngine engine = Scene.build();
		Engine.Step(frameTime);

		string line;
		while ((line = Console.ReadLine()) != null) {
			int index = Array.IndexOf(keyWords, line.Trim());
			if (index >= 0) {
				Input.keys.Add(keys[index]);
			}

			for (int a = 0; a < 50; a++) {
				Engine.Step(frameTime);
			}
			Console.WriteLine(engine.gui.getCurrentScreen());
		}
	}
}
