/*
 * Checks that holding the "Horizontal1" input for one simulated second moves and turns the first
 * character only, leaving the second in place, while the following camera ends up behind and above
 * it.
 */
using UnityEngine;
using Xunit;
using static Program;

public class MoveCharacterTests : Scene {
	[Fact]
	public void PlayerMovesTheCharacterItControlsAndTheCameraFollowsIt () {
		GameObject jesus = Character<ActionJesus>(1, new Vector3(0,0,0));
		GameObject cletus = Character<ActionCletus>(2, new Vector3(5,0,0));
		GameObject camera = new GameObject("camera");
		camera.AddComponent<SmoothFollow>().following = jesus;
		Input.Set("Horizontal1", 1);
		// Ten frames of 0.1 seconds, so the asserted x of 5 means five units a second.
		Run(1);
		Assert.Equal(5, jesus.transform.position.x, 3);
		Assert.Equal(1, jesus.transform.forward.x, 3);
		Assert.Equal(5, cletus.transform.position.x, 3);
		Assert.Equal(0, cletus.transform.position.z, 3);
		Assert.InRange(camera.transform.position.x, 1, 5);
		Assert.InRange(camera.transform.position.y, 5, 10);
	}
}
