using UnityEngine;

/// <summary>
/// Sits on the "MazeGenerator" object and plays the sounds the characters ask for.
/// </summary>
public class SoundScript : MonoBehaviour {
	public AudioClip deathBabe;
	public AudioClip deathCletus;
	public AudioClip deathJesus;
	public AudioClip deathMCHammer;
	public AudioClip brickDestroy;
	
	void PlayDeathBabe() {
		audio.PlayOneShot(deathBabe);
	}
	
	void PlayDeathCletus() {
		audio.PlayOneShot(deathCletus);
	}
	
	void PlayDeathJesus() {
		audio.PlayOneShot(deathJesus);
	}
	
	void PlayDeathMCHammer() {
		audio.PlayOneShot(deathMCHammer);
	}
	
	void PlayBrickDestroy() {
		audio.PlayOneShot(brickDestroy);
	}
}
