using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the host's part in place of the Unity engine: builds one small level, runs about 35 s of it
/// with a short scripted input, and prints what the scripts and the stand-in's devices print.
/// </summary>
public static class Program {
	public static GameObject Box (string name, Vector3 position, int layer=0, bool isTrigger=false) {
		GameObject box = new GameObject(name);
		box.layer = layer;
		box.transform.position = position;
		box.AddComponent<BoxCollider>().isTrigger = isTrigger;
		return box;
	}
	
	// Stands on position, faces +z, is driven by the player's axes and button, and is what its
	// Action script names (ActionCletus: cletus).
	public static GameObject Character<T> (int player, Vector3 position) where T : MonoBehaviour, new() {
		var whatAmI = (CharSwap.ActCharacter)Enum.Parse(typeof(CharSwap.ActCharacter), typeof(T).Name.Substring(6), true);
		GameObject character = new GameObject(whatAmI.ToString());
		character.tag = "Player";
		character.transform.position = position;
		character.AddComponent<CharacterController>().center = new Vector3(0,0.5f,0);
		MoveCharacter move = character.AddComponent<MoveCharacter>();
		move.whoControlsMe = player;
		move.whatAmI = whatAmI;
		character.AddComponent<T>();
		character.AddComponent<ParticleSystem>();
		GameObject body = new GameObject(whatAmI + " body");
		body.AddComponent<Renderer>();
		body.transform.parent = character.transform;
		return character;
	}
	
	// The GameObject the Action scripts find, with a blank clip for each sound, named as its field.
	public static GameObject Sounds () {
		GameObject maze = new GameObject("MazeGenerator");
		maze.AddComponent<AudioSource>();
		SoundScript sounds = maze.AddComponent<SoundScript>();
		foreach (FieldInfo clip in typeof(SoundScript).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			clip.SetValue(sounds, new AudioClip(clip.Name));
		}
		return maze;
	}
	
	// The level, with its CharSwap, which knows the characters and cameras.
	public static CharSwap Level () {
		// ground in three lanes, water and spikes in the first, bricks in the third
		foreach (int x in new[] {0,2,6}) {
			for (int z=0; z<12; z++) Box("ground", new Vector3(x,-0.5f,z));
		}
		Box("water", new Vector3(0,0,3), 4, true);
		Box("spikes", new Vector3(0,0,6), 17, true);
		Box("pushed-through brick", new Vector3(6,0.5f,5), 16).tag = "Brick";
		Box("smashed brick", new Vector3(6,0.5f,7), 16);
		GameObject goal = Box("goal", new Vector3(3,0.5f,10), 0, true);
		goal.GetComponent<BoxCollider>().size = new Vector3(8,1,1);
		goal.AddComponent<Finish>().finishtext = goal.AddComponent<GUIText>();
		
		GameObject bamboo = Box("Block_Bamboo", Vector3.zero);
		bamboo.AddComponent<BambooScript>();
		Resources.Add("Block_Bamboo", bamboo);
		
		GameObject maze = Sounds();
		maze.AddComponent<DebugMazeCells>();
		MazeGenerator generator = maze.AddComponent<MazeGenerator>();
		generator.Width = 4;
		generator.Height = 3;
		
		CharSwap swap = new GameObject("CharSwap").AddComponent<CharSwap>();
		swap.gui = swap.gameObject.AddComponent<GUIText>();
		GameObject[] characters = {
			swap.jesus = Character<ActionJesus>(1, new Vector3(0,0,0)),
			swap.mchammer = Character<ActionMCHammer>(2, new Vector3(6,0,1)),
			swap.babe = Character<ActionBabe>(3, new Vector3(6,0,0)),
			swap.cletus = Character<ActionCletus>(4, new Vector3(2,0,1))
		};
		swap.mchammer.layer = 13;
		GameObject[] cameras = {
			swap.camObenLinks = new GameObject("camObenLinks"),
			swap.camObenRechts = new GameObject("camObenRechts"),
			swap.camUntenLinks = new GameObject("camUntenLinks"),
			swap.camUntenRechts = new GameObject("camUntenRechts")
		};
		for (int i=0; i<4; i++) cameras[i].AddComponent<SmoothFollow>().following = characters[i];
		return swap;
	}
	
	public static void Main () {
		CharSwap swap = Level();
		GUIText finishText = GameObject.Find("goal").GetComponent<GUIText>();
		GameObject[] characters = {swap.jesus, swap.mchammer, swap.babe, swap.cletus};
		
		// what each player does, from and to a time
		var script = new (float from, float to, string input)[] {
			(0, 0.15f, "Action4"),          // Cletus plants bamboo
			(0.55f, 0.65f, "Action3"),      // Babe pushes MC Hammer through a brick
			(1.05f, 1.45f, "Vertical2"),    // MC Hammer walks up to the next brick
			(1.55f, 4.05f, "Action2"),      // and smashes it
			(1.05f, 1.85f, "Horizontal4"),  // Cletus walks in front of Babe
			(2.05f, 2.25f, "Action3"),      // who makes him vanish
			(0.55f, 2.05f, "Vertical1"),    // Jesus walks over water into spikes
			(31.05f, 35, "Vertical1"),      // after the swap, everyone runs to the goal
			(31.05f, 35, "Vertical2"),
			(31.05f, 35, "Vertical3"),
			(31.05f, 35, "Vertical4")
		};
		// what is printed when it changes
		var watched = new (string name, Func<string> state)[] {
			("countdown", () => swap.gui.enabled ? swap.gui.text : "hidden"),
			("goal", () => finishText.enabled ? finishText.text : "hidden"),
			("players", () => string.Join(", ", Array.ConvertAll(characters, c => c.name + " " + c.GetComponent<MoveCharacter>().whoControlsMe))),
			("pushed-through brick", () => GameObject.Find("pushed-through brick") != null ? "there" : "gone"),
			("smashed brick", () => GameObject.Find("smashed brick") != null ? "there" : "gone"),
			("bamboo", () => GameObject.Find("Block_Bamboo(Clone)") != null ? "there" : "gone"),
			("cletus", () => swap.cletus.transform.GetChild(0).renderer.enabled ? "shown" : "hidden")
		};
		string[] shown = new string[watched.Length];
		while (Time.time < 35) {
			foreach (var step in script) Input.Set(step.input, 0);
			foreach (var step in script) {
				if (step.from <= Time.time && Time.time < step.to) Input.Set(step.input, 1);
			}
			Host.Frame(0.1f);
			if (Time.time < 0.15f) Host.DrawGizmos();
			for (int i=0; i<watched.Length; i++) {
				string now = watched[i].state();
				if (now != shown[i]) Console.WriteLine("[" + Time.time.ToString("F1") + " s] " + watched[i].name + ": " + now);
				shown[i] = now;
			}
		}
	}
}
