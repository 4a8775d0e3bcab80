using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in holds one scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds each test's scene on the stand-in's host, as the level holds it, and reads what its devices print.
/// </summary>
public class Scene : IDisposable {
	protected StringWriter output = new StringWriter();
	private TextWriter console = Console.Out;
	
	public Scene () {
		Host.Clear();
		Console.SetOut(output);
	}
	
	public void Dispose () {
		Console.SetOut(console);
		Assert.DoesNotContain("has no receiver", output.ToString());
	}
	
	protected static GameObject Box (string name, Vector3 position, int layer=0, bool isTrigger=false) {
		GameObject box = new GameObject(name);
		box.layer = layer;
		box.transform.position = position;
		box.AddComponent<BoxCollider>().isTrigger = isTrigger;
		return box;
	}
	
	// Stands on position, faces +z, and is driven by the player's axes and button.
	protected static GameObject Character<T> (int player, Vector3 position) where T : MonoBehaviour, new() {
		GameObject character = new GameObject(typeof(T).Name);
		character.tag = "Player";
		character.transform.position = position;
		character.AddComponent<CharacterController>().center = new Vector3(0,0.5f,0);
		character.AddComponent<MoveCharacter>().whoControlsMe = player;
		character.AddComponent<T>();
		character.AddComponent<ParticleSystem>();
		GameObject body = new GameObject(typeof(T).Name + " body");
		body.AddComponent<Renderer>();
		body.transform.parent = character.transform;
		return character;
	}
	
	// The GameObject the Action scripts find, with a blank clip for each sound, named as its field.
	protected static void Sounds () {
		GameObject maze = new GameObject("MazeGenerator");
		maze.AddComponent<AudioSource>();
		SoundScript sounds = maze.AddComponent<SoundScript>();
		foreach (FieldInfo clip in typeof(SoundScript).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			clip.SetValue(sounds, new AudioClip(clip.Name));
		}
	}
	
	protected static void Run (float seconds, float deltaTime=0.1f) {
		for (float t = deltaTime / 2; t < seconds; t += deltaTime) {
			Host.Frame(deltaTime);
		}
	}
}
