/*
 * Drives the animal animations from EasyJoystick events. While the joystick named
 * Move_Turn_Joystick moves, each active animal of the current scene cross-fades to a walk or run
 * clip chosen from the vertical axis, and on release the active animal goes back to an idle clip.
 * Which animals are checked depends on the loaded scene index (2, 4 or 6), and other scenes are
 * ignored. CollisionDetection turns this component off and on during target changes, which removes
 * and re-adds these subscriptions.
 */
using UnityEngine;

public class JoystickEvent : MonoBehaviour {
	
	public GameObject zebra;
	public GameObject lion;
	public GameObject bear1;
	public GameObject bear2;
	public GameObject cheetah;
	public GameObject hippo;
	public GameObject lion2;
	
	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable means that disabling the component is enough
	/// to stop all of its responses to the joystick.
	/// </summary>
	void OnEnable() { 
		Debug.Log("JoyStick enabled");
		EasyJoystick.On_JoystickMove += On_JoystickMove; 
		EasyJoystick.On_JoystickMoveEnd+=On_JoystickMoveEnd;
	}
	void OnDisable() {
		EasyJoystick.On_JoystickMove -= On_JoystickMove; 
		EasyJoystick.On_JoystickMoveEnd-=On_JoystickMoveEnd;
	}
	/// <summary>
	/// Removes the handlers again on destroy. Removing a delegate that is not subscribed has no
	/// effect, so this changes nothing after OnDisable has already run.
	/// </summary>
	void OnDestroy()
	{
		EasyJoystick.On_JoystickMove -= On_JoystickMove; 
		EasyJoystick.On_JoystickMoveEnd-=On_JoystickMoveEnd;
	}
	
	/// <summary>
	/// Only the first active animal in the listed order gets an idle clip. When two are active at
	/// once, the earlier one wins: zebra before lion, bear1 before bear2 before cheetah, and lion
	/// before lion2 before hippo.
	/// </summary>
	void On_JoystickMoveEnd( MovingJoystick move)
	{
		if(move.joystickName == "Move_Turn_Joystick" )
		{
			if(Application.loadedLevel==2){
				if(zebra.activeSelf)
				{
					zebra.animation.CrossFade("idleLookAround");
				}
				else if(lion.activeSelf)
				{
					Debug.Log("Lion Idle");
					lion.animation.CrossFade("idle");
				}
			}

			else if(Application.loadedLevel==4){
				if(bear1.activeSelf)
				{
					bear1.animation.CrossFade("idle2Legs");
				}
				else if(bear2.activeSelf)
				{
					bear2.animation.CrossFade("idle2Legs");
				}
				else if(cheetah.activeSelf)
				{
					cheetah.animation.CrossFade("Idle");
				}
				
			}

			else if(Application.loadedLevel==6)
			{
				if(lion.activeSelf)
				{
					lion.animation.CrossFade("idle");
				}
				else if(lion2.activeSelf)
				{
					lion2.animation.CrossFade("idle");
				}
				else if(hippo.activeSelf)
				{
					hippo.animation.CrossFade("idle2");
				}
				
			}

		}	
	}
	
	/// <summary>
	/// Unlike in the release handler, the animal checks here are separate ifs, so every active
	/// animal of the scene gets a clip, not just the first.
	/// </summary>
	void On_JoystickMove( MovingJoystick move)
	{
		if(move.joystickName == "Move_Turn_Joystick" )
		{
			if(Application.loadedLevel==2){
			if(zebra.activeSelf)
			{
				// The clip comes from the absolute vertical axis: above 0 and below 0.5 walks, and
				// 0.5 or more uses the faster clip. For example, y = -0.7 gives 0.7 and so the
				// faster clip. An axis of exactly 0 matches no branch and leaves the current clip
				// playing.
				if (Mathf.Abs(move.joystickAxis.y)>0 && Mathf.Abs (move.joystickAxis.y)<0.5)
				{
					zebra.animation.CrossFade("walk");
				}
				else if(Mathf.Abs(move.joystickAxis.y)>= 0.5)
				{
					// The zebra's faster clip is galop, where the other animals use run.
					zebra.animation.CrossFade("galop");
				}
				else if(Mathf.Abs (move.joystickAxis.y)<0)
				{
					zebra.animation.CrossFade("walk");
					Debug.Log("Zebra on run");
				}
			}

			if(lion.activeSelf)
				{
				Debug.Log("Lion Activated");
					if (Mathf.Abs(move.joystickAxis.y)>0 && Mathf.Abs (move.joystickAxis.y)<0.5)
				{
					lion.animation.CrossFade("walk");
					Debug.Log("Lion Walking");
				}
				else if(Mathf.Abs(move.joystickAxis.y)>= 0.5)
				{
					lion.animation.CrossFade("run");
					Debug.Log("Lion Running");
				}
				else if(Mathf.Abs (move.joystickAxis.y)<0 && Mathf.Abs(move.joystickAxis.y)> -0.5)
				{
					Debug.Log("Walking");
					lion.animation.CrossFade("walk");
				}
				else if(Mathf.Abs(move.joystickAxis.y)<= -0.5)
				{
					Debug.Log("Walking");
						lion.animation.CrossFade("walk");
					}

				}
			}
			else if(Application.loadedLevel==4){
				// Level 4 uses the same thresholds for both bears and the cheetah, though the
				// cheetah's walk and run clip names are capitalised.
				if(bear1.activeSelf)
				{
					if (Mathf.Abs(move.joystickAxis.y)>0 && Mathf.Abs (move.joystickAxis.y)<0.5)
					{
						bear1.animation.CrossFade("walk");
					}
					else if(Mathf.Abs(move.joystickAxis.y)>= 0.5)
					{
						bear1.animation.CrossFade("run");
					}
					else if(Mathf.Abs (move.joystickAxis.y)<0)
					{
						bear1.animation.CrossFade("walk");
						Debug.Log("Zebra on run");
					}
				}
				if(bear2.activeSelf)
				{
					Debug.Log("Bear In Action");
					if (Mathf.Abs(move.joystickAxis.y)>0 && Mathf.Abs (move.joystickAxis.y)<0.5)
					{
						bear2.animation.CrossFade("walk");
					}
					else if(Mathf.Abs(move.joystickAxis.y)>= 0.5)
					{
						bear2.animation.CrossFade("run");
					}
					else if(Mathf.Abs (move.joystickAxis.y)<0 && Mathf.Abs(move.joystickAxis.y)> -0.5)
					{
						Debug.Log("Walking");
						lion.animation.CrossFade("walk");
					}
					else if(Mathf.Abs(move.joystickAxis.y)<= -0.5)
					{
						Debug.Log("Walking");
						bear2.animation.CrossFade("walk");
					}
					
				}
				if(cheetah.activeSelf)
				{
					if (Mathf.Abs(move.joystickAxis.y)>0 && Mathf.Abs (move.joystickAxis.y)<0.5)
					{
						cheetah.animation.CrossFade("Walk");
					}
					else if(Mathf.Abs(move.joystickAxis.y)>= 0.5)
					{
						cheetah.animation.CrossFade("Run");
					}
					else if(Mathf.Abs (move.joystickAxis.y)<0 && Mathf.Abs(move.joystickAxis.y)> -0.5)
					{
						Debug.Log("Walking");
						cheetah.animation.CrossFade("walk");
					}
					else if(Mathf.Abs(move.joystickAxis.y)<= -0.5)
					{
						Debug.Log("Walking");
						cheetah.animation.CrossFade("walk");
					}
					
				}
			}
			
			else if(Application.loadedLevel==6)
			{
				// Level 6 applies the same walk and run thresholds to lion, lion2 and hippo.
				if(lion.activeSelf)
				{
					if (Mathf.Abs(move.joystickAxis.y)>0 && Mathf.Abs (move.joystickAxis.y)<0.5)
					{
						lion.animation.CrossFade("walk");
					}
					else if(Mathf.Abs(move.joystickAxis.y)>= 0.5)
					{
						lion.animation.CrossFade("run");
					}
					else if(Mathf.Abs (move.joystickAxis.y)<0)
					{
						lion.animation.CrossFade("walk");
						Debug.Log("Zebra on run");
					}
				}
				if(lion2.activeSelf)
				{
					Debug.Log("Bear In Action");
					if (Mathf.Abs(move.joystickAxis.y)>0 && Mathf.Abs (move.joystickAxis.y)<0.5)
					{
						lion2.animation.CrossFade("walk");
					}
					else if(Mathf.Abs(move.joystickAxis.y)>= 0.5)
					{
						lion2.animation.CrossFade("run");
					}
					else if(Mathf.Abs (move.joystickAxis.y)<0 && Mathf.Abs(move.joystickAxis.y)> -0.5)
					{
						Debug.Log("Walking");
						lion2.animation.CrossFade("walk");
					}
					else if(Mathf.Abs(move.joystickAxis.y)<= -0.5)
					{
						Debug.Log("Walking");
						lion2.animation.CrossFade("walk");
					}
					
				}
				if(hippo.activeSelf)
				{
					if (Mathf.Abs(move.joystickAxis.y)>0 && Mathf.Abs (move.joystickAxis.y)<0.5)
					{
						hippo.animation.CrossFade("walk");
					}
					else if(Mathf.Abs(move.joystickAxis.y)>= 0.5)
					{
						hippo.animation.CrossFade("run");
					}
					else if(Mathf.Abs (move.joystickAxis.y)<0 && Mathf.Abs(move.joystickAxis.y)> -0.5)
					{
						Debug.Log("Walking");
						hippo.animation.CrossFade("walk");
					}
					else if(Mathf.Abs(move.joystickAxis.y)<= -0.5)
					{
						Debug.Log("Walking");
						hippo.animation.CrossFade("walk");
					}
					
				}
			}
				
		}	
	}
}
