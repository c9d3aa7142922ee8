using UnityEngine;

/// <summary>
/// Rides the bike along +x from the buttons that GamePlayDesign sets, or leans it with the device tilt when
/// MainMenu.isAcceleormeter is chosen. A crash takes the controls away until the next level start.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {
	static public bool crash = false;
	public Rigidbody body;
	public bool accelerate;
	public bool isAccBtn, isBrakeBtn, isLeftBtn, isRightBtn, isJump, isNos;
	public float power = 12f;
	public float rollDrag = 0.2f;
	public float brakeDrag = 4f;
	public float leanSpeed = 90f;
	public float jumpForce = 6f;
	public float nosForce = 8f;

	void Start () {
		crash = false;
	}

	void FixedUpdate () {
		accelerate = isAccBtn && !crash;
		if (crash) {
			return;
		}
		if (accelerate) {
			body.AddForce (new Vector3 (power, 0, 0), ForceMode.Force);
		}
		body.drag = isBrakeBtn ? brakeDrag : rollDrag;
		// Leaning back is a positive turn about z; the tilt to the right leans the bike forward.
		float lean = MainMenu.isAcceleormeter ? -Input.acceleration.x : (isLeftBtn ? 1 : 0) - (isRightBtn ? 1 : 0);
		transform.Rotate (0, 0, lean * leanSpeed * Time.deltaTime);
		if (isJump) {
			body.AddForce (new Vector3 (0, jumpForce, 0), ForceMode.Impulse);
			isJump = false;
		}
		if (isNos) {
			body.AddForce (new Vector3 (nosForce, 0, 0), ForceMode.Impulse);
			isNos = false;
		}
	}
}
