// Stand-in for the engine's player, which is not rebuilt here: it does the engine's part for the
// scripts in src/. Scenes are not written: loading one builds its object in code with that scene's
// script on it. Frames run about 60 times a second; the screen that the GUI stand-in kept as text is
// printed whenever it changes, and the player clicks by typing "x y" on a line of standard input.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using UnityEngine;

public static class EnginePlayer
{
	/// <summary>
	/// The scripts by the scene index that Application.LoadLevel takes.
	/// </summary>
	private static Type[] scenes = new Type[]{typeof(title), typeof(MainSelect), typeof(Battle), typeof(victory), typeof(lose)};
	public static int scene;
	public static MonoBehaviour script;
	
	public static void LoadScene(int index)
	{
		scene = index;
		script = (MonoBehaviour)new GameObject(scenes[index].Name).AddComponent(scenes[index]);
		// What the scene would set in the inspector: blank placeholders for the missing art, plain styles.
		foreach (FieldInfo field in scenes[index].GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(script, new GameObject(field.Name));
			}
			else if (field.FieldType == typeof(GUIStyle) || field.FieldType == typeof(Texture2D))
			{
				field.SetValue(script, Activator.CreateInstance(field.FieldType));
			}
		}
		Call("Main");
		Call("Start");
	}
	
	/// <summary>
	/// One frame: Update, then OnGUI, then the scene that the frame asked for, if any.
	/// </summary>
	public static void RunFrame()
	{
		GUI.lines.Clear();
		Call("Update");
		Call("OnGUI");
		GUI.click = null;
		if (Application.requestedLevel.HasValue)
		{
			int index = Application.requestedLevel.Value;
			Application.requestedLevel = null;
			LoadScene(index);
		}
	}
	
	private static void Call(string method)
	{
		MethodInfo found = script.GetType().GetMethod(method, Type.EmptyTypes);
		if (found != null)
		{
			found.Invoke(script, null);
		}
	}
	
	public static void Main()
	{
		ConcurrentQueue<Vector3> clicks = new ConcurrentQueue<Vector3>();
		new Thread(delegate() { ReadClicks(clicks); }) { IsBackground = true }.Start();
		Stopwatch clock = Stopwatch.StartNew();
		string shown = null;
		LoadScene(0);
		while (true)
		{
			Thread.Sleep(1000 / 60);
			Time.deltaTime = (float)clock.Elapsed.TotalSeconds;
			clock.Restart();
			Vector3 click;
			if (clicks.TryDequeue(out click))
			{
				GUI.click = click;
			}
			RunFrame();
			string screen = string.Join("\n", GUI.lines);
			if (screen != shown)
			{
				Console.WriteLine("----\n" + screen);
				shown = screen;
			}
		}
	}
	
	/// <summary>
	/// Reads clicks typed as two numbers, "x y", a line each; other lines are passed over.
	/// </summary>
	private static void ReadClicks(ConcurrentQueue<Vector3> clicks)
	{
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			float x, y;
			if (parts.Length == 2 && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			{
				clicks.Enqueue(new Vector3(x, y, 0));
			}
		}
	}
}
