// The example host plays the engine's part for the scripts in src/: it builds a scene, reads
// commands (README.md lists them), runs frames at a fixed step and prints log lines, level loads
// and, when asked, the scene and what the last frame drew.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
	public const float Step = 1 / 60f;
	public static string Scene;

	public static void Load(string scene)
	{
		Scene = scene;
		Scenes.Build(scene);
	}

	// A level asked for in a frame loads after it, in the same process.
	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Step(Step);
			if (Engine.PendingLevel != null)
			{
				Engine.Out.WriteLine("load " + Engine.PendingLevel);
				Load(Engine.PendingLevel);
			}
		}
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	// One command; a click, keys, the wheel or a trigger are taken by the one frame that it runs.
	public static void Run(string line)
	{
		line = line.Trim();
		string[] words = line.Split(' ');
		string rest = line.Length > words[0].Length ? line.Substring(words[0].Length + 1) : "";
		switch (words[0])
		{
			case "click":
				Engine.Click(Number(words[1]), Number(words[2]));
				Frames(1);
				break;
			case "type":
				Engine.Type(rest);
				Frames(1);
				break;
			case "back":
				Engine.Type(new string('\b', int.Parse(words[1])));
				Frames(1);
				break;
			case "scroll":
				Engine.Scroll(Number(words[1]));
				Frames(1);
				break;
			case "wait":
				Frames((int)Math.Round(Number(words[1]) / Step));
				break;
			case "frames":
				Frames(int.Parse(words[1]));
				break;
			case "tilt":
				Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
				break;
			case "screen":
				Screen.width = int.Parse(words[1]);
				Screen.height = int.Parse(words[2]);
				break;
			case "trigger":
				Engine.Trigger(Engine.Find(words[1]), Engine.Find(words[2]));
				Frames(1);
				break;
			case "set":
				Set(words[1], words[2]);
				break;
			case "show":
				Engine.Out.Write(Show());
				break;
			case "prefs":
				Engine.Out.Write(File.Exists(Engine.PrefsFile) ? File.ReadAllText(Engine.PrefsFile) : "");
				break;
			default:
				Engine.Out.WriteLine("unknown command: " + line);
				break;
		}
	}

	// The inspector's part: a public field, static or on the scene's script of that type.
	static void Set(string typeAndField, string value)
	{
		string[] names = typeAndField.Split('.');
		Type type = Scenes.FindType(names[0]);
		FieldInfo f = type.GetField(names[1], BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
		object owner = null;
		if (!f.IsStatic)
			foreach (GameObject o in Engine.Objects)
				owner = owner ?? o.GetComponent(type);
		f.SetValue(owner, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
	}

	static bool On(Component c)
	{
		if (c is Behaviour)
			return ((Behaviour)c).enabled;
		if (c is Renderer)
			return ((Renderer)c).enabled;
		return !(c is Collider) || ((Collider)c).enabled;
	}

	// A renderer's material, with its texture offset where the offset is not zero.
	static string Material(Renderer r)
	{
		Vector2 offset = r.material.mainTextureOffset;
		return " (" + r.material + (offset.x != 0 || offset.y != 0 ? ", offset " + offset : "") + ")";
	}

	public static string Show()
	{
		StringBuilder text = new StringBuilder("scene " + Scene + "\n");
		foreach (GameObject o in Engine.Objects)
		{
			text.Append(o.name + " at " + o.transform.position + " rotated " + o.transform.eulerAngles + ":");
			foreach (Component c in o.components)
				if (!(c is Transform))
					text.Append(" " + c.GetType().Name + (On(c) ? " on" : " off") + (c is Renderer ? Material((Renderer)c) : ""));
			text.Append("\n");
		}
		foreach (Drawing d in Engine.Drawn)
			text.Append("  " + d + "\n");
		return text.ToString();
	}
}

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length != 1 || !Scenes.Exists(args[0]))
		{
			Console.Error.WriteLine("unknown scene: " + string.Join(" ", args));
			return 1;
		}
		Host.Load(args[0]);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Host.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
		return 0;
	}
}
