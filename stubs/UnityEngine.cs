// Stand-in for the UnityEngine library, which no registry serves and which is not rebuilt here: only
// the members that the scripts in src/ call, and the few that the start (EnginePlayer.cs) needs to run
// them. GUI is immediate mode kept as text: each call adds one line to the current frame's screen.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}
	
	public class GameObject : Object
	{
		public Transform transform = new Transform();
		private List<Component> components = new List<Component>();
		
		public GameObject(string name)
		{
			this.name = name;
		}
		
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject;
		
		public Transform transform
		{
			get { return gameObject.transform; }
		}
		
		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}
	
	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}
	
	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}
	
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
	
	public struct Quaternion
	{
	}
	
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;
		
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
	
	public class GUIStyle
	{
	}
	
	public class Texture
	{
	}
	
	public class Texture2D : Texture
	{
	}
	
	public static class GUI
	{
		/// <summary>
		/// The current frame's screen, a line an element; the start clears it before each frame.
		/// </summary>
		public static List<string> lines = new List<string>();
		/// <summary>
		/// Where the player clicked, for one frame only; null when nobody did.
		/// </summary>
		public static Vector3? click;
		
		public static void Label(Rect position, string text)
		{
			Draw("Label", position, text);
		}
		
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("Label", position, text);
		}
		
		public static void Box(Rect position, Texture image)
		{
			Draw("Box", position, image == null ? string.Empty : image.GetType().Name);
		}
		
		public static bool Button(Rect position, string text)
		{
			Draw("Button", position, text);
			return Hit(position);
		}
		
		/// <summary>
		/// Equal cells, xCount to a row: returns the cell under the click, else selected.
		/// </summary>
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			if (Hit(position))
			{
				int column = (int)((click.Value.x - position.x) * xCount / position.width);
				int row = (int)((click.Value.y - position.y) * rows / position.height);
				if (row * xCount + column < texts.Length)
				{
					selected = row * xCount + column;
				}
			}
			string[] shown = (string[])texts.Clone();
			if (selected >= 0 && selected < shown.Length)
			{
				shown[selected] = "[" + shown[selected] + "]";
			}
			Draw("SelectionGrid", position, string.Join(" ", shown));
			return selected;
		}
		
		private static bool Hit(Rect r)
		{
			return click.HasValue && click.Value.x >= r.x && click.Value.x < r.x + r.width && click.Value.y >= r.y && click.Value.y < r.y + r.height;
		}
		
		private static void Draw(string kind, Rect r, string text)
		{
			lines.Add(string.Format(CultureInfo.InvariantCulture, "{0} [{1},{2} {3}x{4}] {5}", kind, r.x, r.y, r.width, r.height, text.Replace("\n", " | ")));
		}
	}
	
	public static class Random
	{
		private static System.Random generator = new System.Random();
		
		/// <summary>
		/// max is left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
		
		/// <summary>
		/// From 0 up to, not including, 1.
		/// </summary>
		public static float value
		{
			get { return generator.NextSingle(); }
		}
	}
	
	public static class Time
	{
		/// <summary>
		/// Seconds since the last frame, set by the start before each frame.
		/// </summary>
		public static float deltaTime;
	}
	
	public static class Mathf
	{
		public static float Ceil(float f)
		{
			return (float)Math.Ceiling(f);
		}
	}
	
	public static class Application
	{
		/// <summary>
		/// The scene asked for during this frame; the start loads it once the frame has ended.
		/// </summary>
		public static int? requestedLevel;
		
		public static void LoadLevel(int index)
		{
			requestedLevel = index;
		}
	}
}
