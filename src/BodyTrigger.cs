using UnityEngine;

/// <summary>
/// On the bike's body: counts the stars, reaches the finish and checkpoints, and crashes when the body itself
/// touches the ground.
/// </summary>
public class BodyTrigger : MonoBehaviour {
	static public int Star;
	static public bool finish;

	void Start () {
		finish = false;
	}

	void OnTriggerEnter (Collider obj) {
		if (obj.gameObject.tag == "Finish" && !finish) {
			finish = true;
			GamePlayDesign.Instance.LevelComplete ();
		}
		if (obj.gameObject.tag == "CheckPoint") {
			GamePlayDesign.isCheckPointCollected = true;
			GamePlayDesign.CheckPoints = obj.transform.position.x;
		}
		// A crash is failed once, and never after the finish.
		if (obj.gameObject.tag == "Ground" && !finish && !Motorcycle_Controller.crash) {
			Motorcycle_Controller.crash = true;
			PlaySound.instance.PlayCrashSound ();
			GamePlayDesign.Instance.LevelFail ();
		}
	}
}
