/*
 * Every 20 to 30 seconds, randomly pairs up the four characters and makes each pair trade places,
 * camera follow targets, controllers and the player enum slots. Update times the swap and shows a
 * whole-second countdown during the last five seconds. swap gathers the current state into
 * parallel lists indexed 0 to 3 in the order jesus, mchammer, babe, cletus, with the four cameras
 * in the same order. It exchanges entries between two random pairs and writes every list back to
 * the scene objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharSwap : MonoBehaviour {
	
	public GameObject camObenLinks;
	public GameObject camObenRechts;
	public GameObject camUntenLinks;
	public GameObject camUntenRechts;
	
	public GameObject jesus;
	public GameObject mchammer;
	public GameObject babe;
	public GameObject cletus;
	
	public GUIText gui;
	
	private float startTime;
	/// <summary>
	/// Whole seconds; Random.Range with int bounds excludes the upper bound, giving 20 to 30.
	/// </summary>
	private int swapTime;
	
	public ActCharacter player1;
	public ActCharacter player2;
	public ActCharacter player3;
	public ActCharacter player4;
	
	private List<GameObject> cameras = new List<GameObject>();
	private List<int> controls = new List<int>();
	private List<ActCharacter> characters = new List<ActCharacter>();
	
	private List<int> players = new List<int>();
	private List<Vector3> positions = new List<Vector3>();
	
	public enum ActCharacter {
			jesus,mchammer,babe,cletus
		};
	
	public void Start () {
		startTime = Time.time;
		swapTime = Random.Range(20,31);
		
	}
	
	public void Update () {
		// Checked before the countdown, so on a swap frame startTime is already reset and the text
		// is hidden.
		if (Time.time - startTime >=swapTime) {
			swap ();
			startTime = Time.time;
			swapTime = Random.Range(20,31);
		}
		
		if (Time.time - startTime >= swapTime-5){
			gui.enabled=true;
			// Remaining time is truncated and then increased by one: with swapTime 25 and 21.3
			// seconds elapsed, 3.7 remain and the text reads 4.
			gui.text = ((int)(swapTime-(Time.time-startTime)) + 1).ToString();
		}
		else{
			gui.enabled=false;
		}
	}
	
	void swap () {
		
		// Fresh lists on each call, since the code below reads them by fixed index and Add would
		// otherwise append past index 3.
		cameras = new List<GameObject>();
		controls = new List<int>();
		characters = new List<ActCharacter>();
		players = new List<int>();
		positions = new List<Vector3>();
		
		// Values equal their indices, so Remove by value below drops the chosen index.
		players.Add(0);
		players.Add(1);
		players.Add(2);
		players.Add(3);
		
		
		positions.Add(jesus.transform.position);
		positions.Add(mchammer.transform.position);
		positions.Add(babe.transform.position);
		positions.Add(cletus.transform.position);
		
		characters.Add(player1);
		characters.Add(player2);
		characters.Add(player3);
		characters.Add(player4);
		
		//cameras
		cameras.Add(camObenLinks.GetComponent<SmoothFollow>().following);
		Debug.Log("COL:" + camObenLinks.GetComponent<SmoothFollow>().following);
		cameras.Add(camObenRechts.GetComponent<SmoothFollow>().following);
		Debug.Log("COR:" + camObenRechts.GetComponent<SmoothFollow>().following);
		cameras.Add(camUntenLinks.GetComponent<SmoothFollow>().following);
		Debug.Log("CUL" + camUntenLinks.GetComponent<SmoothFollow>().following);
		cameras.Add(camUntenRechts.GetComponent<SmoothFollow>().following);
		Debug.Log("CUR" + camUntenRechts.GetComponent<SmoothFollow>().following);
		
		//controls
		controls.Add(jesus.GetComponent<MoveCharacter>().whoControlsMe);
		controls.Add(mchammer.GetComponent<MoveCharacter>().whoControlsMe);
		controls.Add(babe.GetComponent<MoveCharacter>().whoControlsMe);
		controls.Add(cletus.GetComponent<MoveCharacter>().whoControlsMe); 
		
		
		//erster swap
		int p1 = players[Random.Range(0,players.Count)];
		int p2 = players[Random.Range(0,players.Count)];
		while (p2 == p1) {
			p2 = players[Random.Range(0,players.Count)];
		}
		
		Debug.Log(p1);
		Debug.Log(p2);
		Debug.Log(players.Count);
		
		players.Remove(p1);
		players.Remove(p2);
		
		// Only the two unchosen indices remain, so p3 and p4 are exactly those two, rerolled until
		// they differ.
		int p3 = players[Random.Range(0,players.Count)];
		int p4 = players[Random.Range(0,players.Count)];
		while (p4 == p3) {
			p4 = players[Random.Range(0,players.Count)];
		}
		
		Debug.Log(p3);
		Debug.Log(p4);
		
		players.Remove(p3);
		players.Remove(p4);
		//tausch erste doppelgruppe
		Vector3 tempP1Pos = positions[p1];
		GameObject tempP1Cam = cameras[p1];
		ActCharacter tempP1Char = characters[p1];
		int tempP1Control = controls[p1];
		
		// All four attributes at p1 and p2 are exchanged together, so each pair trades everything
		// in one step.
		characters[p1] = characters[p2];
		positions[p1] = positions[p2];
		cameras[p1] = cameras[p2];
		controls[p1] = controls[p2];
		
		characters[p2] = tempP1Char;
		positions[p2] = tempP1Pos;
		cameras[p2] = tempP1Cam;
		controls[p2] = tempP1Control;
		
		//tausch zweite doppelgruppe
		Vector3 tempP2Pos = positions[p3];
		GameObject tempP2Cam = cameras[p3];
		ActCharacter tempP2Char = characters[p3];
		int tempP2Control = controls[p3];
		
		characters[p3] = characters[p4];
		positions[p3] = positions[p4];
		cameras[p3] = cameras[p4];
		controls[p3] = controls[p4];
		
		characters[p4] = tempP2Char;
		positions[p4] = tempP2Pos;
		cameras[p4] = tempP2Cam;
		controls[p4] = tempP2Control;
		
		//tausch am objekt
		jesus.transform.position = positions[0];
		mchammer.transform.position = positions[1];
		babe.transform.position = positions[2];
		cletus.transform.position = positions[3];
		
		camObenLinks.GetComponent<SmoothFollow>().following=cameras[0];
		camObenRechts.GetComponent<SmoothFollow>().following=cameras[1];
		camUntenLinks.GetComponent<SmoothFollow>().following=cameras[2];
		camUntenRechts.GetComponent<SmoothFollow>().following=cameras[3];
		
		jesus.GetComponent<MoveCharacter>().whoControlsMe=controls[0];
		mchammer.GetComponent<MoveCharacter>().whoControlsMe=controls[1];
		babe.GetComponent<MoveCharacter>().whoControlsMe=controls[2];
		cletus.GetComponent<MoveCharacter>().whoControlsMe=controls[3];
		
		player1=characters[0];
		player2=characters[1];
		player3=characters[2];
		player4=characters[3];
		
	}
}
