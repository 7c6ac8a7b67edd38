using UnityEngine;

public class TargetPod : MonoBehaviour
{
	public GameObject arrowTarget;
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each frame the local +Z axis is turned toward arrowTarget, which must be assigned.
		transform.LookAt (arrowTarget.transform);
	}
}
