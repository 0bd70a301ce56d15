/*
 * Builds the scene from helpers that stack on one another: child makes a named object under a
 * parent or as a root, add puts one new component on such an object, button adds a click listener,
 * screen adds an optional Back and hides the result, and overlay gives a Back that hides the
 * overlay itself. build clears the old scene, wires the GUI, then makes the engine, camera rig,
 * player values, characters and sound, and returns the engine.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using GameToolkit.Localization;

/// <summary>
/// Creates in code the scene that the engine would load: the GUI with its screens, the map, the
/// camera rig over the ground, the characters, the sound and the game's start.
/// </summary>
public static class Scene {
	public static GameEngine build() {
		// Drops the objects of any earlier build and resets time and keys, so building twice
		// leaves one scene.
		Engine.Clear();

		GUIController gui = add<GUIController>("GUI", null);
		gui.guiCamera = add<Camera>("GUI Camera", gui);
		gui.blackPanel = add<UIPanel>("Black", gui);
		// The black panel also gets a sprite, and Dismiss leaves it inactive until something
		// brings it in.
		gui.blackPanel.gameObject.AddComponent<PackedSprite>();
		gui.blackPanel.Dismiss();

		// screen returns hidden objects, so nothing shows until GameEngine's Start calls
		// showScreen(START) on a later engine step.
		StartScreen start = gui.startScreen = screen<StartScreen>("Start", gui, null);
		// Focus order is Play, Shop, Options; since the focus index starts at 0, Return with no
		// arrow press clicks Play.
		start.focusedButtons = new Button[] {
			button("Play", start, () => gui.showScreen(GUIScreen.MAP)),
			button("Shop", start, () => gui.showScreen(GUIScreen.SHOP)),
			button("Options", start, () => gui.options.show())
		};
		start.treasureMarker = child("Treasure Marker", start);
		start.logo = child("Logo", start);
		// Only the Transform is kept because StartScreen just scales the bar's x.
		start.levelBar = child("Level Bar", start).transform;
		start.levelText = add<TextMesh>("Level", start);

		// The start and in-game screens get no back button, so handleBack on them does nothing.
		gui.mapScreen = screen<MapScreen>("Map", gui, gui.showPrevScreen);
		buildMap(gui);

		InGameScreen inGame = gui.inGameScreen = screen<InGameScreen>("In Game", gui, null);
		inGame.bar = child("Bar", inGame).transform;
		inGame.collectedText = add<TextMesh>("Collected", inGame);
		inGame.scoreText = add<TextMesh>("Score", inGame);

		EndScreen end = gui.endScreen = screen<EndScreen>("End", gui, gui.showPrevScreen);
		// chestScreen is built as an overlay, so its Back hides only itself.
		end.chestScreen = overlay<GameScreen>("Chests", gui);
		// One text for each of the seven numbers EndScreen.init writes; a shorter array would make
		// init index past its end.
		end.values = new TextMesh[7];
		for (int a = 0; a < end.values.Length; a++) {
			end.values[a] = add<TextMesh>("Value " + a, end);
		}
		end.batteryText = add<TextMesh>("Battery", end);
		end.progressBar = child("Progress", end).transform;
		end.continueButton = child("Continue", end);
		end.hireHint = child("Hire Hint", end);
		end.upgradeHint = child("Upgrade Hint", end);

		gui.shop = screen<ShopScreen>("Shop", gui, gui.showPrevScreen);
		gui.shop.batteryText = add<TextMesh>("Battery", gui.shop);
		gui.howToPlay = screen<HowToPlayScreen>("How To Play", gui, gui.showPrevScreen);
		gui.pauseScreen = screen<GameScreen>("Pause", gui, gui.showPrevScreen);
		// Order must follow GUIScreen: NONE at 0 is null, then START at 1 through PAUSE at 7.
		gui.screens = new GameScreen[] { null, start, gui.mapScreen, inGame, end, gui.shop, gui.howToPlay, gui.pauseScreen };

		// Overlays are kept out of screens, so no GUIScreen value indexes them; they are reached
		// through their own fields.
		gui.upgradeInfo = overlay<GameScreen>("Upgrade Info", gui);
		gui.moreCoinsScreen = overlay<MoreCoinsScreen>("More Coins", gui);
		gui.options = overlay<OptionsScreen>("Options", gui);
		gui.treasureInfo = overlay<TreasureInfoScreen>("Treasure Info", gui);
		gui.treasureInfo.nameText = add<TextMesh>("Name", gui.treasureInfo);
		gui.warningScreen = overlay<WarningScreen>("Warning", gui);
		gui.warningScreen.text = add<TextMesh>("Text", gui.warningScreen);
		// Index 0 stays null for WarningType.NONE, and LOW_BATTERY at 1 gets its English text.
		gui.warningScreen.warnings = new LocalizedText[] { null, localized("Low battery") };
		gui.newChestLocal = localized("New chest!");

		// With the 720 by 1280 Screen, x 360 is the centre; the menu bar sits near the top at y
		// 1200 and the game bar near the bottom at y 80.
		gui.coinsMenu = coinsBar("Coins Menu", gui, new Vector3(360, 1200, 10));
		gui.coinsMenu.dailyText = add<TextMesh>("Daily", gui.coinsMenu);
		gui.coinsGame = coinsBar("Coins Game", gui, new Vector3(360, 80, 10));
		gui.toMoveDown = new GameObject[] { gui.coinsMenu.gameObject };
		gui.toMoveUp = new GameObject[] { gui.coinsGame.gameObject };
		gui.noAdsBut = child("No Ads", gui).transform;
		gui.iosElements = new GameObject[] { child("iOS Rate", gui) };
		gui.androidElements = new GameObject[] { child("Android Rate", gui) };

		// Its fields are set after add returns; Start, which uses gui and followCamera, runs only
		// on a later engine step.
		GameEngine engine = add<GameEngine>("Game Engine", null);
		engine.gui = gui;
		engine.followCamera = buildCameraRig();
		engine.playerVals = add<PlayerVals>("Player Vals", null);
		// The index is the character id: 0 is Runner with battery 3, 1 is Climber with 5, and
		// GameEngine looks up PlayerVals' selected id here.
		engine.playerPrefabs = new GameObject[] { character("Runner", 3), character("Climber", 5) };

		SoundEngine sound = add<SoundEngine>("Sound", null);
		// playEnvironmentEffect fetches this AudioSource, so the sound object needs one.
		sound.gameObject.AddComponent<AudioSource>();
		// One clip, at index 0, which is EnvironmentEffect.CHECKPOINT.
		sound.environmentEffects = new AudioClip[] { new AudioClip { name = "checkpoint" } };
		return engine;
	}

	/// <summary>
	/// Six checkpoints in two worlds, each a button, one below the other on the scrolled content.
	/// </summary>
	static void buildMap(GUIController gui) {
		MapScreen mapScreen = gui.mapScreen;
		// The scrolled content hangs under the map screen and carries the Map component as well.
		ScrolledObject scrolled = mapScreen.scrolled = add<ScrolledObject>("Map Content", mapScreen);
		scrolled.guiCamera = gui.guiCamera;
		Map map = mapScreen.map = scrolled.gameObject.AddComponent<Map>();
		map.scrolled = scrolled;
		// Six checkpoints at three per world make two worlds, so Map.scrollTo(1, 2) reaches index
		// 5, the last.
		map.checksPerWorld = 3;
		mapScreen.focusedButtons = new Button[6];
		map.checkpoints = new Transform[6];
		for (int a = 0; a < 6; a++) {
			// Every checkpoint button does the same thing, opening the in-game screen; the lambda
			// uses gui, not a.
			mapScreen.focusedButtons[a] = button("Checkpoint " + a, scrolled, () => gui.showScreen(GUIScreen.IN_GAME));
			map.checkpoints[a] = mapScreen.focusedButtons[a].transform;
			// Checkpoint a sits 2a units down, e.g. 5 at y -10; with the content at y 0, Map.init
			// then bounds scrolling from 0 to 10.
			map.checkpoints[a].localPosition = new Vector3(0, -2 * a, 0);
		}
		mapScreen.focusedSign = child("Focused Sign", scrolled);
		mapScreen.headParent = child("Head", mapScreen).transform;
		// The top bar is built as an overlay, so its Back hides only itself.
		mapScreen.additionalScreens = new GameScreen[] { overlay<GameScreen>("Map Top Bar", gui) };
		SwitchObject hint = mapScreen.switchObj = add<SwitchObject>("Cheaper Hint", mapScreen);
		hint.states = new GameObject[] { child("Cheaper", hint), child("Cheaper Now", hint) };
		// The hint starts hidden, with its two states cycled by SwitchObject once shown.
		hint.hide();
	}

	/// <summary>
	/// The rig looks along +z at the ground, a collider on layer 8.
	/// </summary>
	static FollowCamera buildCameraRig() {
		FollowCamera rig = add<FollowCamera>("Camera Rig", null);
		rig.cameras = new Camera[] { add<Camera>("Main Camera", rig) };
		// Ten units in front of the z = 0 plane where the ground collider sits, looking along +z.
		rig.transform.position = new Vector3(0, 0, -10);
		rig.cameraPositions = new Transform[] { child("Initial", null).transform, child("Playing", null).transform };
		// The Initial pose matches the rig's start, and Playing is five units lower.
		rig.cameraPositions[0].position = rig.transform.position;
		rig.cameraPositions[1].position = new Vector3(0, -5, -10);
		rig.deltas = new Vector3[] { Vector3.zero, new Vector3(0, 2, 0) };
		rig.topLeft = child("Top Left", null).transform;
		rig.bottomRight = child("Bottom Right", null).transform;
		// Layer 8, so a raycast's mask must include 1 << 8, i.e. 256, to hit the ground.
		add<Collider>("Ground", null).gameObject.layer = 8;
		return rig;
	}

	static GameObject character(string name, int battery) {
		ShopPlayer player = add<ShopPlayer>(name, null);
		player.battery = battery;
		player.heroSign = child(name + " Sign", player);
		// playerPrefabs holds GameObjects, and readers fetch the ShopPlayer from them.
		return player.gameObject;
	}

	static CoinsBar coinsBar(string name, GUIController gui, Vector3 screenPos) {
		CoinsBar bar = add<CoinsBar>(name, gui);
		bar.coinsText = add<TextMesh>("Coins", bar);
		// updateValue with bring set calls BringIn on this panel, so it must share the bar's
		// object.
		bar.gameObject.AddComponent<UIPanel>();
		EZScreenPlacement placement = bar.gameObject.AddComponent<EZScreenPlacement>();
		placement.renderCamera = gui.guiCamera;
		placement.screenPos = screenPos;
		return bar;
	}

	/// <summary>
	/// Only English is set, so any UI language falls back to this text.
	/// </summary>
	static LocalizedText localized(string english) {
		LocalizedText text = new LocalizedText();
		text.texts["en"] = english;
		return text;
	}

	/// <summary>
	/// A hidden screen whose back button calls back, where there is one.
	/// </summary>
	static T screen<T>(string name, GUIController gui, UnityAction back) where T : GameScreen, new() {
		T s = add<T>(name, gui);
		if (back != null) {
			s.backButton = button("Back", s, back);
		}
		// Hidden last, after any Back is added; children of an inactive object are inactive in the
		// hierarchy too.
		s.gameObject.SetActive(false);
		return s;
	}

	static T overlay<T>(string name, GUIController gui) where T : GameScreen, new() {
		// Built with no Back first, because s.hide can only be bound once s exists.
		T s = screen<T>(name, gui, null);
		s.backButton = button("Back", s, s.hide);
		return s;
	}

	static Button button(string name, Component parent, UnityAction onClick) {
		Button b = add<Button>(name, parent);
		b.onClick.AddListener(onClick);
		return b;
	}

	/// <summary>
	/// Each call makes a fresh object; a second component on the same object goes through
	/// AddComponent, as coinsBar does.
	/// </summary>
	static T add<T>(string name, Component parent) where T : Component, new() {
		return child(name, parent).AddComponent<T>();
	}

	static GameObject child(string name, Component parent) {
		GameObject go = new GameObject(name);
		// A null parent leaves the object a root.
		go.transform.parent = parent == null ? null : parent.transform;
		return go;
	}
}
