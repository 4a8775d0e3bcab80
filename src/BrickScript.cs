using UnityEngine;

/// <summary>
/// For five seconds after spawning, this brick destroys other layer 16 bricks that enter its
/// trigger.
/// </summary>
public class BrickScript : MonoBehaviour {
	
	void Start () {
		//disable the script after 5 seconds
		Invoke("DisableScript",5);
	}
	
	//detect if brick hit by brick and destroy it
	void OnTriggerEnter(Collider other) {
		if(enabled && other.gameObject.layer==16) {
			//another brick arrived
			Destroy(other.gameObject);
		}
	}
	
	/// <summary>
	/// Turning the behaviour off does not stop trigger callbacks in Unity, so OnTriggerEnter
	/// checks enabled itself.
	/// </summary>
	void DisableScript() {
		enabled = false;
	}
	
}
