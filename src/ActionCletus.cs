/*
 * Gives one character a planting action and a sinking death. While the action is held, each frame
 * looks for a free square ahead with acceptable ground below it and, if found, spawns a bamboo
 * block there. Dying or DyingWater start a sink that ends in a broadcast respawn, and
 * RespawnAtStart returns the character to the spot recorded in Start.
 */
using UnityEngine;

public class ActionCletus : MonoBehaviour {
	private Vector3 playerStartPos;
	private Vector3 bambooPos;
	
	//stuff from action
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
	
	// Use this for initialization
	void Start () {
		// Recorded once, so RespawnAtStart always returns to where the character stood when the
		// scene began.
		playerStartPos=transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
		//start action
		if (isacting) {
			pos = transform.position + new Vector3(0,0.5f,0);	
			//if nothing in front of player			
			if (!Physics.Raycast(pos,transform.forward,out hit,1)) {
				//and ground below him in his direction
				if (Physics.Raycast(pos+transform.forward.normalized,-transform.up,out hit,1) && hit.collider.gameObject.layer != 4 && hit.collider.gameObject.layer != 17 &&  hit.collider.gameObject.layer != 18) {
					Debug.Log ("can plant");
					bambooPos=hit.transform.position+new Vector3(0,1,0);
					Instantiate(Resources.Load("Block_Bamboo",typeof(GameObject)),bambooPos,Quaternion.identity);
				}
			}
		}
		
		//die in spikes action
		if (dieTimer) {
			time = Time.time-startTime;
			// Lerp clamps t at 1, so the body is 1.5 units down after one second and rests there
			// until the respawn at 1.5 seconds.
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
	
	
	
	void Dying() {
		dieTimer = true;
		startTime = Time.time;
		startPos = transform.position;
		endPos = startPos - new Vector3(0,1.5f,0);
		GameObject.Find("MazeGenerator").BroadcastMessage("PlayDeathCletus");
	}
	
	void DyingWater() {
		dieTimer = true;
		startTime = Time.time;
		startPos = transform.position;
		endPos = startPos - new Vector3(0,1.5f,0);
		GameObject.Find("MazeGenerator").BroadcastMessage("PlayDeathCletus");
	}
	
		void RespawnAtStart() {
		transform.position=playerStartPos;
	}
}
