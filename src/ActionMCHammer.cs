/*
 * Lets this character break blocks in two ways. Holding the action for over two seconds while
 * facing a layer-16 object within one unit destroys it with a sound. While ActionBabe has
 * signalled StartBrickTimer, any object tagged Brick directly ahead is destroyed with no hold
 * needed. Dying and DyingWater run the same sink-and-respawn as the other characters.
 */
using UnityEngine;

public class ActionMCHammer : MonoBehaviour {
	
	//stuff from hammertime action
	private RaycastHit hit;
	private Vector3 pos;
	private float actionStartTime=0;	
	
	//startaction
	private bool isacting=false;
	
	
	//die-in-spikes-start-action
	private bool dieTimer=false;
	private float startTime=0;
	private Vector3 startPos;
	private Vector3 endPos;
	private float time;
	private Vector3 lerpPos;
	
	//brick-start-action
	private bool brickTimer=false;

		
	void Update () {
		
		pos = transform.position + new Vector3(0,0.5f,0);
		
		//if brick in-front and action held for 2 seconds
		if (isacting&&Physics.Raycast(pos,transform.forward,out hit,1)&&hit.collider.gameObject.layer==16&&Time.time-actionStartTime>2){
			GameObject.Find("MazeGenerator").BroadcastMessage("PlayBrickDestroy");
			Destroy (hit.collider.gameObject);
		}
		
		//die in spikes action
		if (dieTimer) {
			time = Time.time-startTime;
			lerpPos = Vector3.Lerp(startPos, endPos, time);
			transform.position = lerpPos;
			//wenn animationszeit vorbei, respawn
			if (time > 1.5) {
				dieTimer = false;
				startTime = 0;
				transform.BroadcastMessage("RespawnPlayer");
			}
		}
		
		//break through bricks
		if (Physics.Raycast(pos,transform.forward,out hit,1)&&hit.transform.tag=="Brick"&&brickTimer) {
			//break
			Destroy(hit.collider.gameObject);
		}
	}
	
	
	
	
	void ActivateAction() {
		//smash on press
		if (!isacting) {
			// Only the first call of a hold stores the time, so repeated ActivateAction messages
			// do not restart the count; pressed at 10.0, the block breaks on the first frame after
			// 12.0.
			actionStartTime=Time.time;
		}
		isacting=true;
	}
	
	void DeactivateAction() {
		//smash on press
		actionStartTime=0;
		isacting=false;
	}
	
	
	
	void Dying() {
		dieTimer = true;
		startTime = Time.time;
		startPos = transform.position;
		endPos = startPos - new Vector3(0,1.5f,0);
		GameObject.Find("MazeGenerator").BroadcastMessage("PlayDeathMCHammer");
	}
	
	void DyingWater() {
		dieTimer = true;
		startTime = Time.time;
		startPos = transform.position;
		endPos = startPos - new Vector3(0,1.5f,0);
		GameObject.Find("MazeGenerator").BroadcastMessage("PlayDeathMCHammer");
	}
	
	void StartBrickTimer() {
		// Set and cleared by ActionBabe's StartBrickTimer and StopBrickTimer broadcasts, about one
		// second apart.
		brickTimer=true;
	}
	
	void StopBrickTimer() {
		brickTimer=false;
	}

}
