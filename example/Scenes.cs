// The example's part of the engine's scene loader: it builds each scene that the scripts in src/
// name, in code, fills the art fields left empty with blank placeholders as the engine's
// serializer would, and wakes the scene. No scene files and no art.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Scenes
{
	// Objects split by "; ", each its name and its components; "off" starts disabled.
	static readonly Dictionary<string, string> layouts = new Dictionary<string, string>
	{
		{ "StartScene", "Kiosk: GameStart, AdminPanel off, Splash_Agree off, UserData off, MainMenu off" },
		{ "02_StartScreen", "Menu: JSRGameStart, JSRSelectChar off, JSRSelectJetSki off, GameStart off, AdminPanel off, Splash_Agree off, UserData off, MainMenu off" },
		{ "GamePlayScene", "Boat: Collider, GameManager, JetSki, Test, ScoreSubmit off, UserExperiance off; Gold: Renderer, Collider, GoldBehav, CoinRotate; Camera: CamSmoothFollow; Water: Renderer, UV_Animate" },
		{ "03_GamePlay", "JetSki: JetSki, Test, Compass, CompassBlue, Speedo, TimerControl, ScoreControl, FPS; Handle: steerAnimation; Camera: SmoothFollow; Coin: CoinRotate; Water: Renderer, UV_Animate" },
		{ "LevelSelectMenu", "Menu: LevelSelectMenu, AudioSource; JetSkiBody: Renderer; PlayerBody: Renderer" },
		{ "LoadingScreen", "LoadingScreen: LoadingScreen" },
		{ "IntroScreen", "IntroScreen: IntroScreen" },
		{ "EndScreen", "EndScreen: EndScreen" },
	};

	// The courses 03_01_Level .. 03_20_Level are laid out as 03_GamePlay.
	static string Layout(string scene)
	{
		string layout;
		if (Regex.IsMatch(scene, "^03_(0[1-9]|1[0-9]|20)_Level$"))
			scene = "03_GamePlay";
		return layouts.TryGetValue(scene, out layout) ? layout : null;
	}

	public static bool Exists(string scene) { return Layout(scene) != null; }

	// A script of src/ or an engine type, by its name.
	public static Type FindType(string name)
	{
		return typeof(GameStart).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name);
	}

	public static void Build(string scene)
	{
		Engine.Clear();
		foreach (string objectText in Layout(scene).Split("; "))
		{
			string[] parts = objectText.Split(": ");
			GameObject o = new GameObject(parts[0]);
			Engine.Objects.Add(o);
			foreach (string componentText in parts[1].Split(", "))
			{
				string[] words = componentText.Split(' ');
				Component c = o.AddComponent(FindType(words[0]));
				if (words.Length > 1)
					((Behaviour)c).enabled = false;
				if (c is Renderer)
					((Renderer)c).material = new Material { name = o.name };
			}
		}
		// What the scenes set in the inspector.
		GameObject boat = Engine.Find("Boat"), craft = Engine.Find("JetSki"), menu = Engine.Find("Menu");
		if (boat)
		{
			boat.tag = "Boat";
			Engine.Find("Camera").GetComponent<CamSmoothFollow>().target = boat.transform;
		}
		if (craft)
		{
			Engine.Find("Camera").GetComponent<SmoothFollow>().target = craft.transform;
			// The speedometer sweeps half a turn up to the craft's full-tilt speed; the timer
			// and score digits sit along the top.
			craft.GetComponent<Speedo>().topSpeed = 10;
			craft.GetComponent<Speedo>().topSpeedAngle = 180;
			TimerControl timer = craft.GetComponent<TimerControl>();
			ScoreControl score = craft.GetComponent<ScoreControl>();
			timer.position = timer.iPadPosition = new Vector2(512, 80);
			score.position = score.iPadPosition = new Vector2(160, 80);
		}
		if (menu && menu.GetComponent<LevelSelectMenu>())
			menu.GetComponent<LevelSelectMenu>().isSelectJetski = true;
		foreach (GameObject o in Engine.Objects)
			foreach (Component c in o.components)
				if (c is MonoBehaviour)
					Fill(c);
		Engine.Wake();
	}

	// Art left empty gets a placeholder named after its field (a GameObject field takes the
	// scene's object of that name where there is one), a GUIStyle a new style, a string "".
	static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = f.FieldType;
			object value = null;
			if (f.GetValue(c) != null)
				continue;
			if (type == typeof(Texture) || type == typeof(Texture2D))
				value = new Texture2D(64, 64) { name = f.Name };
			else if (type == typeof(Texture[]) || type == typeof(Texture2D[]))
			{
				Array art = Array.CreateInstance(type.GetElementType(), 10);
				for (int i = 0; i < 10; i++)
					art.SetValue(new Texture2D(64, 64) { name = f.Name + "[" + i + "]" }, i);
				value = art;
			}
			else if (type == typeof(Material))
				value = new Material { name = f.Name };
			else if (type == typeof(GameObject))
			{
				GameObject o = Engine.Find(f.Name) ?? new GameObject(f.Name);
				if (!o.renderer)
					o.AddComponent<Renderer>().material = new Material { name = f.Name };
				value = o;
			}
			else if (type == typeof(GUIStyle))
				value = new GUIStyle();
			else if (type == typeof(string))
				value = "";
			if (value != null)
				f.SetValue(c, value);
		}
	}
}
