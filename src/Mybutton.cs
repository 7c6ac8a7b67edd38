/*
 * Tests whether the mouse points at a given object: static HitChecker forwards to Basichit on the
 * shared instance, which raycasts through the main or given camera.
 */
using UnityEngine;
 

public class Mybutton : MonoBehaviour
{
	
	RaycastHit hit;
	Ray ray;
	public static Mybutton mybutton;
	void Start ()

	{
		mybutton= new Mybutton();
	}
	public static bool HitChecker(GameObject button)
	{
		// mybutton is null until Start has run, so HitChecker must not be called before that.
		return mybutton.Basichit(button);
	}

	public static bool HitChecker(GameObject button, Camera hcamera)
	{
		return mybutton.Basichit(button, hcamera);
	}

	public bool Basichit( GameObject button)
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit))
		{
			if(hit.collider.gameObject == button)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			
			return false;
		}
	}
	

	public bool Basichit( GameObject button, Camera camera)
	{
		ray = camera.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit))
		{
			if(hit.collider.gameObject == button)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			return false;
		}
	}
}
