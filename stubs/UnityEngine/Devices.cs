// Stands in for the Unity engine, which is not here: input, assets, and output devices that print one line a call.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
	
	public static class Input {
		internal static Dictionary<string, float> values = new Dictionary<string, float>();
		
		public static float GetAxis (string axisName) {
			float value;
			return values.TryGetValue(axisName, out value) ? value : 0;
		}
		
		public static bool GetButton (string buttonName) {
			return GetAxis(buttonName) != 0;
		}
		
		// The host's part: what the player does.
		public static void Set (string name, float value) {
			values[name] = value;
		}
	}
	
	public static class Resources {
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		
		public static Object Load (string path, Type systemTypeInstance) {
			Object asset;
			return assets.TryGetValue(path, out asset) ? asset : null;
		}
		
		// The host's part: registers an asset, which leaves the scene.
		public static void Add (string path, Object asset) {
			assets[path] = asset;
			Host.objects.Remove(asset as GameObject);
		}
	}
	
	public static class Gizmos {
		public static Color color;
		
		public static void DrawCube (Vector3 center, Vector3 size) {
			Console.WriteLine("Gizmos.DrawCube " + center + " " + size + " " + color);
		}
		
		public static void DrawWireCube (Vector3 center, Vector3 size) {
			Console.WriteLine("Gizmos.DrawWireCube " + center + " " + size + " " + color);
		}
		
		public static void DrawLine (Vector3 from, Vector3 to) {
			Console.WriteLine("Gizmos.DrawLine " + from + " " + to + " " + color);
		}
	}
	
	public class GUIText : Behaviour {
		public string text;
	}
	
	public class Renderer : Component {
		public bool enabled = true;
	}
	
	public class ParticleSystem : Component {
		public void Play () {
			Console.WriteLine("ParticleSystem.Play on " + gameObject.name);
		}
	}
	
	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine("AudioSource.PlayOneShot " + clip.name);
		}
	}
	
	// A blank placeholder with a name.
	public class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}
}
