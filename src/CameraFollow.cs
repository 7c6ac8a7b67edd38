using UnityEngine;

/// <summary>
/// On MainCamera: follows one target at offset. SetTar to SetTar5, sent by spritRender and
/// CollisionDetection, each switch it to its own target.
/// </summary>
public class CameraFollow : MonoBehaviour {

	public Transform target;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
	public Vector3 offset;

	void SetTar () { target = target1; }
	void SetTar2 () { target = target2; }
	void SetTar3 () { target = target3; }
	void SetTar4 () { target = target4; }
	void SetTar5 () { target = target5; }

	void LateUpdate () {
		if(target != null)
		{
			transform.position = target.position + offset;
		}
	}
}
