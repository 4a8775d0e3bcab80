/*
 * Tests the action buttons in small scenes built with Program's helpers: Cletus's bamboo on ground
 * ahead but not on water, its growth and removal, MC Hammer's smash after a long hold, Babe's push
 * through a tagged brick, and Babe hiding a character and returning it once to its start.
 */
using UnityEngine;
using Xunit;
using static Program;

public class ActionTests : Scene {
	// Cletus stands on ground and faces a tile of the given layer.
	static void CletusBeforeTile (int layer) {
		GameObject bamboo = Box("Block_Bamboo", Vector3.zero);
		bamboo.AddComponent<BambooScript>();
		// Height 2 is what the growth test expects the planted clone to reach.
		bamboo.transform.localScale = new Vector3(1,2,1);
		Resources.Add("Block_Bamboo", bamboo);
		Box("ground", new Vector3(0,-0.5f,0));
		// Only a water tile is made a trigger, as in the level.
		Box("tile", new Vector3(0,-0.5f,1), layer, layer == 4);
		Character<ActionCletus>(1, Vector3.zero);
		Input.Set("Action1", 1);
	}
	
	[Theory]
	[InlineData(0, true)]
	[InlineData(4, false)]
	public void CletusPlantsBambooOnGroundAheadButNotOnWater (int layer, bool planted) {
		CletusBeforeTile(layer);
		Run(0.5f);
		GameObject bamboo = GameObject.Find("Block_Bamboo(Clone)");
		Assert.Equal(planted, bamboo != null);
		if (planted) Assert.Equal(1, bamboo.transform.position.z);
	}
	
	[Fact]
	public void PlantedBambooGrowsToFullHeightWithLongFramesAndIsGoneAfterSixSeconds () {
		CletusBeforeTile(0);
		Run(0.3f, 0.3f);
		Input.Set("Action1", 0);
		Run(1.5f, 0.3f);
		Assert.Equal(2, GameObject.Find("Block_Bamboo(Clone)").transform.localScale.y, 3);
		Run(5.1f, 0.3f);
		Assert.Null(GameObject.Find("Block_Bamboo(Clone)"));
	}
	
	[Fact]
	public void HammerSmashesTheBrickAheadOnceTheActionIsHeldOverTwoSeconds () {
		// The sound object is needed so the brick sound has a clip whose name can appear in the
		// output.
		Sounds();
		Character<ActionMCHammer>(2, Vector3.zero);
		Box("brick", new Vector3(0,0.5f,1), 16);
		Input.Set("Action2", 1);
		Run(1.9f);
		Assert.NotNull(GameObject.Find("brick"));
		Run(0.3f);
		Assert.Null(GameObject.Find("brick"));
		Assert.Contains("PlayOneShot brickDestroy", output.ToString());
	}
	
	[Fact]
	public void BabePushesHammerThroughABrick () {
		Character<ActionBabe>(3, Vector3.zero);
		GameObject hammer = Character<ActionMCHammer>(2, new Vector3(0,0,1));
		hammer.layer = 13;
		Box("brick", new Vector3(0,0.5f,3)).tag = "Brick";
		Input.Set("Action3", 1);
		Run(0.5f, 0.02f);
		Assert.True(hammer.transform.position.z > 1.5f);
		Assert.Null(GameObject.Find("brick"));
	}
	
	[Fact]
	public void BabeHidesAPlayerInFrontAndBringsItBackOnceToItsStart () {
		Character<ActionBabe>(3, Vector3.zero);
		GameObject cletus = Character<ActionCletus>(4, new Vector3(3,0,0));
		Renderer body = cletus.transform.GetChild(0).renderer;
		// One frame first lets MoveCharacter's Start record (3,0,0) as Cletus's start before he is
		// moved in front of Babe.
		Run(0.1f);
		cletus.transform.position = new Vector3(0,0,1);
		Input.Set("Action3", 1);
		Run(1.2f);
		Assert.False(body.enabled);
		Assert.Contains("ParticleSystem.Play on cletus", output.ToString());
		Run(2);
		Assert.True(body.enabled);
		Assert.Equal(3, cletus.transform.position.x);
		Input.Set("Horizontal4", 1);
		Run(1);
		Assert.True(body.enabled);
		// At speed 5, one second of right input takes Cletus from x 3 to 8, and he stays shown.
		Assert.Equal(8, cletus.transform.position.x, 3);
	}
}
