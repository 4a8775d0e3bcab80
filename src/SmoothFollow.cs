using UnityEngine;

/// <summary>
/// Keeps a camera above and behind the character it follows, catching up smoothly.
/// </summary>
public class SmoothFollow : MonoBehaviour {
	public GameObject following;
	public Vector3 offset=new Vector3(0,10,-6);
	public float damping=3;
	
	void LateUpdate () {
		transform.position=Vector3.Lerp(transform.position,following.transform.position+offset,damping*Time.deltaTime);
	}
}
