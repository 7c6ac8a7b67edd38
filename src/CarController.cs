using UnityEngine;

/// <summary>
/// Turns the car about Y by steer degrees each frame. Rotation sets steer to its wheel angle over
/// divider, so the wheel's full 270 degrees gives a steer of 1.
/// </summary>
public class CarController : MonoBehaviour {

	public float steer = 0;
	public float divider = 270;

	void Update () {
		transform.Rotate(new Vector3(0, steer, 0));
	}
}
