/*
 * Gives this character no action of its own, only a sink-and-respawn death on Dying and a return
 * to its Start position on RespawnAtStart.
 */
using UnityEngine;

public class ActionJesus : MonoBehaviour {
	private Vector3 playerStartPos;
	
	//die-in-spikes-start-action
	private bool dieTimer=false;
	private float startTime=0;
	private Vector3 startPos;
	private Vector3 endPos;
	private float time;
	private Vector3 lerpPos;
	
	// Use this for initialization
	void Start () {
		playerStartPos=transform.position;
	}

	// Update is called once per frame
	void Update () {	
		//die in spikes action
		if (dieTimer) {
			time = Time.time-startTime;
			// Lerp clamps t at 1, so the body is 1.5 units down after one second and waits there
			// until 1.5 seconds have passed.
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
	
	}
	
	void DeactivateAction() {
	
	}
	
	
	void Dying() {
		dieTimer = true;
		startTime = Time.time;
		startPos = transform.position;
		endPos = startPos - new Vector3(0,1.5f,0);
		GameObject.Find("MazeGenerator").BroadcastMessage("PlayDeathJesus");
	}
	
	/// <summary>
	/// Water leaves this character unaffected; only Dying starts the sink.
	/// </summary>
	void DyingWater() {

	}

	void RespawnAtStart() {
		transform.position=playerStartPos;
	}
}
