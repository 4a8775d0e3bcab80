using UnityEngine;
using Xunit;

public class LevelTests : Scene {
	[Fact]
	public void OnlyTheFirstCharacterInTheGoalIsAnnounced () {
		GameObject goal = Box("goal", new Vector3(0,0,5), 0, true);
		GUIText text = goal.AddComponent<GUIText>();
		goal.AddComponent<Finish>().finishtext = text;
		GameObject jesus = Character<ActionJesus>(1, Vector3.zero);
		GameObject cletus = Character<ActionCletus>(2, new Vector3(2,0,0));
		jesus.GetComponent<MoveCharacter>().whatAmI = CharSwap.ActCharacter.jesus;
		cletus.GetComponent<MoveCharacter>().whatAmI = CharSwap.ActCharacter.cletus;
		Run(0.1f);
		Assert.False(text.enabled);
		jesus.transform.position = new Vector3(0,0,5);
		Run(0.1f);
		cletus.transform.position = new Vector3(0,0,5);
		Run(0.1f);
		Assert.True(text.enabled);
		Assert.Equal("jesus won", text.text);
	}
	
	[Fact]
	public void ABrickDestroysArrivingBricksForItsFirstFiveSeconds () {
		Box("brick", Vector3.zero, 16, true).AddComponent<BrickScript>();
		GameObject early = Box("early", new Vector3(5,0,0), 16);
		GameObject late = Box("late", new Vector3(-5,0,0), 16);
		Run(1);
		early.transform.position = Vector3.zero;
		Run(0.2f);
		Assert.Null(GameObject.Find("early"));
		Run(5);
		late.transform.position = Vector3.zero;
		Run(0.2f);
		Assert.NotNull(GameObject.Find("late"));
	}
}
