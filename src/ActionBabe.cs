using UnityEngine;

/// <summary>
/// Pushes bricks forward and makes other players vanish and respawn at their start; also handles
/// sinking into hazards.
/// </summary>
public class ActionBabe : MonoBehaviour {
	
	private bool brickTimer=false;
	private float brickStartTime;
	
	//stuff from hammertime action
	private RaycastHit hit;
	private Vector3 pos;
	
	//startaction
	private bool isacting=false;
		
	//die-in-spikes-start-action
	private bool dieTimer=false;
	private float startTime=0;
	private Vector3 startPos;
	private Vector3 endPos;
	private float time;
	private Vector3 lerpPos;
	
	
	//kill player
	private GameObject mchammer;
	private GameObject player;
	
	
	void Update () {
		
		//start action
		if (isacting) {
			
			pos = transform.position + new Vector3(0,0.5f,0);
			
			//if something is in front of player			
			if(Physics.Raycast(pos, transform.forward, out hit,1)) {
				
				GameObject hitObject = hit.collider.gameObject;
				
				//if hit brick
				if (hitObject.layer==13) { 
					//brickstart
					if(!brickTimer) { 
						// The brick timer starts only once, so holding against a brick does not
						// keep restarting the one-second window.
						brickTimer=true;
						brickStartTime=Time.time;
						mchammer = hitObject;
						// Tells the pushed object's scripts to accept brick breaking until
						// StopBrickTimer is sent.
						mchammer.BroadcastMessage("StartBrickTimer");
					}
					//push forward
					CharacterController cc = hitObject.GetComponent<CharacterController>();
					// Assumes the layer 13 object has a CharacterController.
					cc.SimpleMove(transform.forward*30);
				}
				
				//push player into wall
				else if(hitObject.tag=="Player" && player==null) {
					hitObject.particleSystem.Play ();
					// Hides the player after one second and restores them at start after three;
					// one victim at a time, until RespawnKilledPlayer.
					Invoke("KillPlayer",1);
					player = hitObject;
					//make him appear if he's dead
					Invoke("RespawnKilledPlayer",3);
				}
				
			}
			
			//disable brickTimer
			if(brickTimer && Time.time - brickStartTime > 1) {
				brickTimer=false;
				mchammer.BroadcastMessage("StopBrickTimer");
			}
		}
		
		//die in spikes action
		if (dieTimer) {
			time = Time.time-startTime;
			// Lerp clamps t to 1, so the character reaches 1.5 units down after one second and
			// stays there until 1.5 seconds have passed.
			lerpPos = Vector3.Lerp(startPos, endPos, time);
			transform.position = lerpPos;
			//wenn animationszeit vorbei, respawn
			if (time > 1.5) {
				dieTimer = false;
				startTime = 0;
				transform.BroadcastMessage("RespawnPlayer");
			}
		}
	}
	
	
	
	
	void ActivateAction() {
		isacting=true;
	}
	
	void DeactivateAction() {
		isacting=false;
	}
	
	
	
	/// <summary>
	/// Spike and water deaths behave the same way: sink 1.5 units and play this character's death
	/// sound.
	/// </summary>
	void Dying() {
		dieTimer = true;
		startTime = Time.time;
		startPos = transform.position;
		endPos = startPos - new Vector3(0,1.5f,0);
		GameObject.Find("MazeGenerator").BroadcastMessage("PlayDeathBabe");
	}
	
	void DyingWater() {
		dieTimer = true;
		startTime = Time.time;
		startPos = transform.position;
		endPos = startPos - new Vector3(0,1.5f,0);
		GameObject.Find("MazeGenerator").BroadcastMessage("PlayDeathBabe");
	}
	
	void KillPlayer() {
		player.transform.GetChild(0).renderer.enabled=false;
	}
	
	void RespawnKilledPlayer() {
		player.BroadcastMessage("RespawnAtStart");
		player.transform.GetChild(0).renderer.enabled=true;
		player = null;
	}
}
