/*
 * Grows a spawned block from zero height to its prefab scale over one second, then removes it six
 * seconds after spawning.
 */
using UnityEngine;

public class BambooScript : MonoBehaviour {
	private float starttime;
	private bool lerp;
	private Vector3 startScale;
	private Vector3 endScale;
	private Vector3 lerpScale;
	private float time;
	
	// Use this for initialization
	void Start () {
		endScale=transform.localScale;
		// Width and depth start at 1 whatever the prefab's values; only height starts at zero.
		startScale=new Vector3(1,0,1);
		transform.localScale=startScale;
		starttime=Time.time;
		lerp=true;
	}
	
	// Update is called once per frame
	void Update () {
		time=Time.time-starttime;
		if (lerp) {		
			lerpScale = Vector3.Lerp(startScale, endScale, time);
			transform.localScale=lerpScale;
		}
		if(time>1.0) {
			lerp=false;
		}
		if (Time.time-starttime>6) {
			Destroy(this.gameObject);
		}
	}
}
