/*
 * Draws editor gizmo lines between consecutive child transforms, from the pair at indexes 1 and 2
 * onward.
 */
using UnityEngine;
 

public class PathShow : MonoBehaviour
{
	public Transform[] AllPaths;
	public Color Cgizmoz;

	void OnDrawGizmos()
	{
		AllPaths = GetComponentsInChildren<Transform>();
		for(int i = 0;i< AllPaths.Length;i++)
		{
			if(i>1&&AllPaths[i]!=transform)
			{
				Gizmos.DrawLine(AllPaths[i-1].position , AllPaths[i].position);
			}
		}

	}

}
