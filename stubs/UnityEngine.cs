// A plain stand-in for the Unity engine, with only the members that src/ calls and that the example
// needs to play the engine's part. It renders and plays nothing: drawing, sound and page loads each
// print one line on standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class HideInInspector : Attribute {}

	public class Object {
		public string name;
	}

	public class Texture2D : Object {}

	public class AudioClip : Object {}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;

		public AudioSource audio {
			get { return gameObject.GetComponent("AudioSource") as AudioSource; }
		}

		public static void print (object message){
			Console.WriteLine(message);
		}
	}

	public class GameObject : Object {
		static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();

		public GameObject (string name){
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find (string name){
			return scene.Find(g => g.name == name);
		}

		// The host or a test empties the scene before building a new one.
		public static void Clear (){
			scene.Clear();
		}

		public Component GetComponent (string type){
			return components.Find(c => c.GetType().Name == type);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play (){
			Console.WriteLine("Play " + clip?.name);
		}

		public void Stop (){
			Console.WriteLine("Stop");
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y){
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public class Screen {
		public static int width;
		public static int height;
	}

	public class Input {
		// The current frame's touches, set by the host.
		public static Touch[] touches = new Touch[0];

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch (int index){
			return touches[index];
		}
	}

	public class GUIUtility {
		// The scale last given, which GUI.DrawTexture prints; the host sets it back to 1 before each OnGUI.
		public static Vector2 scale = new Vector2(1, 1);

		public static void ScaleAroundPivot (Vector2 scale, Vector2 pivot){
			GUIUtility.scale = scale;
		}
	}

	public class GUI {
		public static int depth;
		public static Color color = new Color(1, 1, 1, 1);

		public static void DrawTexture (Rect position, Texture2D image){
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "DrawTexture {0} rect {1} {2} {3} {4} depth {5} alpha {6} scale {7}",
				image.name, position.x, position.y, position.width, position.height, depth, color.a, GUIUtility.scale.x));
		}
	}

	public class Application {

		public static void OpenURL (string url){
			Console.WriteLine("OpenURL " + url);
		}

		public static void LoadLevel (string name){
			Console.WriteLine("LoadLevel " + name);
		}
	}

	public class PlayerPrefs {
		// Kept in this plain text file in the current folder, one "key<tab>value" line each, so that
		// a choice stored in one run is read back in the next.
		public const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> read (){
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if(File.Exists(file))
			foreach(string line in File.ReadAllLines(file))
			{
				string[] pair = line.Split('\t', 2);
				prefs[pair[0]] = pair[1];
			}
			return prefs;
		}

		public static string GetString (string key){
			string value;
			return read().TryGetValue(key, out value) ? value : "";
		}

		public static void SetString (string key, string value){
			Dictionary<string, string> prefs = read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}
}
