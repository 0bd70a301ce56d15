using UnityEngine;

// The engine's stand-in is static, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the scene that example/Scene.cs builds frame by frame, as the start does.
/// </summary>
public static class Frames {
	public static GameEngine start() {
		GameEngine engine = Scene.build();
		Engine.Step(0.02f);
		return engine;
	}

	public static void run(float seconds) {
		for (int a = 0; a < seconds / 0.02f - 0.5f; a++) {
			Engine.Step(0.02f);
		}
	}

	public static void press(KeyCode key) {
		Input.keys.Add(key);
		Engine.Step(0.02f);
	}
}
