using UnityEngine;

/// <summary>
/// Slides a door open. It stays off until CollisionDetection enables it; then it lifts the door by
/// openHeight at speed units per second and stops.
/// </summary>
public class movemwnt : MonoBehaviour {

	public float openHeight = 5;
	public float speed = 5;
	float lifted = 0;

	void Update () {
		if(lifted < openHeight)
		{
			float step = Mathf.Min(speed * Time.deltaTime, openHeight - lifted);
			transform.Translate(new Vector3(0, step, 0));
			lifted += step;
		}
	}
}
