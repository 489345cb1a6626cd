/*
 * Base for every scene test: each test gets a new temporary prefs file, silenced output, a
 * 1024x768 screen and reset input, and its file is deleted on dispose. Tests run one at a time
 * because the engine, the screen and PlayerPrefs are shared statics.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test runs the example's scenes through the example host, with PlayerPrefs of its own.
public abstract class SceneTest : IDisposable
{
	protected SceneTest()
	{
		// A new file name makes PlayerPrefs drop its cached values, since it reloads whenever
		// Engine.PrefsFile changes.
		Engine.PrefsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
		Engine.Out = TextWriter.Null;
		Engine.Logged.Clear();
		Screen.width = 1024;
		Screen.height = 768;
		Input.acceleration = Vector3.zero;
		// One test turns touch steering on, and the static would otherwise carry into later tests.
		JetSki.isTouchControl = false;
	}

	public void Dispose() { File.Delete(Engine.PrefsFile); }

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}

	protected static T Script<T>() where T : Component
	{
		// Returns the component of the first object that has one, or null.
		foreach (GameObject o in Engine.Objects)
			if (o.GetComponent<T>())
				return o.GetComponent<T>();
		return null;
	}

	protected static bool Drew(string kind, string text) { return Engine.Drawn.Exists(d => d.kind == kind && d.text == text); }

	protected static Drawing Drawing(string kind, string text) { return Engine.Drawn.Find(d => d.kind == kind && d.text == text); }
}
