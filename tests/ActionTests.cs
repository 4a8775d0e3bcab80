using UnityEngine;
using Xunit;

public class ActionTests : Scene {
	// Cletus stands on ground and faces a tile of the given layer.
	static void CletusBeforeTile (int layer) {
		GameObject bamboo = Box("Block_Bamboo", Vector3.zero);
		bamboo.AddComponent<BambooScript>();
		bamboo.transform.localScale = new Vector3(1,2,1);
		Resources.Add("Block_Bamboo", bamboo);
		Box("ground", new Vector3(0,-0.5f,0));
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
	public void HammerSmashesTheBrickAheadOnceTheActionIsHeldOverTwoSeconds () {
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
}
