/*
 * Spins its object about its own Y axis at 40000 degrees per second.
 */
using UnityEngine;
 

public class MoveRotor : MonoBehaviour
{
	public Vector3 rotationSpeed;

	void Start () {
	
	}
	void Update ()
	{

		transform.Rotate(new Vector3(0, 40000, 0) * Time.deltaTime);
	}
}
