using UnityEngine;

/// <summary>
/// Placed on the goal trigger; the first character to enter sets the winner text, and later
/// entries leave it.
/// </summary>
public class Finish : MonoBehaviour {
	public GUIText finishtext;
	
	void Start () {
		finishtext.enabled=false;
	}

	//when a character enters the goal (=> collides with trigger) announce the winner
	void OnTriggerEnter(Collider other) {        // other = collider, that touches trigger
		if (finishtext.enabled) return;
		// Assumes anything entering the trigger carries a MoveCharacter component.
		finishtext.text=other.gameObject.GetComponent<MoveCharacter>().whatAmI+" won";
		finishtext.enabled=true;
	}
}
