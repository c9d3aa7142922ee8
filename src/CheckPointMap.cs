/*
 * Mirrors the world x position of the player body and the three stars onto minimap markers,
 * keeping each marker's own y and z. The star markers are placed once, and the player marker is
 * re-placed every frame. Stars already collected, as recorded in GamePlayDesign.isStar, are hidden
 * and their references nulled in Start. Update then hides the matching markers.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckPointMap : MonoBehaviour {
	private Transform Player;	
	private Transform star1;
	private Transform star2;
	private Transform star3;
	public Transform MPlayer;	
	public Transform MStar1;
	public Transform Mstar2;
	public Transform Mstar3;

	// Use this for initialization
	void Start () {
		Player=GameObject.FindGameObjectWithTag ("BikeBody").transform;
		star1=GameObject.FindGameObjectWithTag ("star1").transform;
		star2=GameObject.FindGameObjectWithTag ("star2").transform;
		star3=GameObject.FindGameObjectWithTag ("star3").transform;
		// Marker positions are copied before any star is nulled below, because reading the
		// position of a nulled reference would throw.
		MPlayer.position=new Vector3(Player.position.x,MPlayer.position.y,MPlayer.position.z);
		MStar1.position=new Vector3(star1.position.x,MStar1.position.y,MStar1.position.z);
		Mstar2.position=new Vector3(star2.position.x,Mstar2.position.y,Mstar2.position.z);
		Mstar3.position=new Vector3(star3.position.x,Mstar3.position.y,Mstar3.position.z);

		if (GamePlayDesign.isStar [0] == true) {
			star1.gameObject.SetActive(false);
			star1=null;
		}
		if (GamePlayDesign.isStar [1] == true) {
			star2.gameObject.SetActive(false);
			star2=null;
		}
		if (GamePlayDesign.isStar [2] == true) {
			star3.gameObject.SetActive(false);
			star3=null;
		}
	}
	
	// Update is called once per frame
	void Update () {
		MPlayer.position=new Vector3(Player.position.x,MPlayer.position.y,MPlayer.position.z);
		// The star references are nulled only in Start, so these checks hide a collected star's
		// marker on the first frame, and it stays hidden.
		if (star1 == null) {
			MStar1.gameObject.SetActive(false);
		}
		
		if (star2 == null) {
			Mstar2.gameObject.SetActive(false);
		}
		
		if (star3 == null) {
			Mstar3.gameObject.SetActive(false);
		}
		
	}
}
