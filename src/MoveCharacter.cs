using UnityEngine;

/// <summary>
/// Moves the character with the input of the player who controls it, passes that player's action
/// button on to the character's Action script, and kills it in water and spikes.
/// </summary>
public class MoveCharacter : MonoBehaviour {
	public int whoControlsMe;
	public CharSwap.ActCharacter whatAmI;
	public float speed=5;
	
	private Vector3 playerStartPos;
	
	void Start () {
		playerStartPos=transform.position;
	}
	
	void Update () {
		Vector3 move = new Vector3(Input.GetAxis("Horizontal"+whoControlsMe),0,Input.GetAxis("Vertical"+whoControlsMe));
		GetComponent<CharacterController>().SimpleMove(move*speed);
		//look where it walks
		if (move.x!=0 || move.z!=0) {
			transform.forward=move;
		}
		
		if (Input.GetButton("Action"+whoControlsMe)) {
			BroadcastMessage("ActivateAction");
		}
		else {
			BroadcastMessage("DeactivateAction");
		}
	}
	
	void RespawnPlayer() {
		transform.position=playerStartPos;
	}
	
	//water and spikes
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.layer==4) {
			BroadcastMessage("DyingWater");
		}
		else if (other.gameObject.layer==17) {
			BroadcastMessage("Dying");
		}
	}
}
