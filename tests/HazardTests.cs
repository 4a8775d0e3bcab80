/*
 * Walks characters forward into a wide trigger strip: spikes on layer 17 must sink, sound and
 * respawn every character, and water on layer 4 must sink Cletus but not Jesus.
 */
using System;
using UnityEngine;
using Xunit;
using static Program;

public class HazardTests : Scene {
	// Each player walks its character into a strip of the given layer in front of them all.
	static void WalkIntoStrip (int layer) {
		Box("strip", new Vector3(3,0.5f,1.5f), layer, true).GetComponent<BoxCollider>().size = new Vector3(8,1,1);
		for (int player = 1; player <= 4; player++) Input.Set("Vertical" + player, 1);
		// At speed 5, 0.3 s moves each character 1.5 units, so its box front, 0.5 ahead of it,
		// reaches z 2 and overlaps the strip, which starts at z 1.
		Run(0.3f);
		for (int player = 1; player <= 4; player++) Input.Set("Vertical" + player, 0);
	}
	
	[Fact]
	public void EveryCharacterSinksInSpikesWithItsSoundAndIsBackAtItsStart () {
		Sounds();
		GameObject[] characters = {
			Character<ActionJesus>(1, new Vector3(0,0,0)),
			Character<ActionMCHammer>(2, new Vector3(2,0,0)),
			Character<ActionBabe>(3, new Vector3(4,0,0)),
			Character<ActionCletus>(4, new Vector3(6,0,0))
		};
		WalkIntoStrip(17);
		Run(1);
		foreach (GameObject character in characters) {
			Assert.Equal(-1.5f, character.transform.position.y, 2);
			// Case is ignored because clip names come from SoundScript's fields and character
			// names from the enum.
			Assert.Contains("PlayOneShot death" + character.name, output.ToString(), StringComparison.OrdinalIgnoreCase);
		}
		Run(0.6f);
		for (int i = 0; i < 4; i++) {
			// Positions are compared as one-decimal strings, so small float drift does not fail
			// the test.
			Assert.Equal(new Vector3(2 * i,0,0).ToString(), characters[i].transform.position.ToString());
		}
	}
	
	[Fact]
	public void WaterKillsCletusButNotJesus () {
		Sounds();
		GameObject jesus = Character<ActionJesus>(1, new Vector3(0,0,0));
		GameObject cletus = Character<ActionCletus>(2, new Vector3(2,0,0));
		WalkIntoStrip(4);
		Run(1);
		Assert.Equal(0, jesus.transform.position.y, 3);
		Assert.Equal(-1.5f, cletus.transform.position.y, 2);
		Assert.Contains("PlayOneShot deathCletus", output.ToString());
		Assert.DoesNotContain("deathJesus", output.ToString());
	}
}
