// Stand-in for the Easy Touch plug-in: its joystick, button and touch events, written from what the
// game's scripts call. It works from the stand-in engine's input; it draws nothing.
using System;
using UnityEngine;

public class MovingJoystick
{
	public string joystickName;
	public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour
{
	public static event Action<MovingJoystick> On_JoystickMove;
	public static event Action<MovingJoystick> On_JoystickMoveEnd;
	public string joystickName = "New joystick";
	public bool visible = true;
	Vector2 axis;

	/// <summary>Moves the stick by code: a non-zero axis raises On_JoystickMove, a return to zero On_JoystickMoveEnd.</summary>
	public void On_Manual(Vector2 movement)
	{
		bool wasMoving = axis.x != 0 || axis.y != 0;
		axis = movement;
		MovingJoystick move = new MovingJoystick { joystickName = joystickName, joystickAxis = movement };
		if (movement.x != 0 || movement.y != 0)
		{
			if (On_JoystickMove != null)
				On_JoystickMove(move);
		}
		else if (wasMoving && On_JoystickMoveEnd != null)
			On_JoystickMoveEnd(move);
	}
}

public class EasyButton : MonoBehaviour
{
	public static event Action<string> On_ButtonUp;
	public string buttonName = "New button";

	/// <summary>Raises On_ButtonUp when the mouse button is released over this button's collider.</summary>
	void Update()
	{
		RaycastHit hit;
		if (Input.GetMouseButtonUp(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.gameObject == gameObject && On_ButtonUp != null)
			On_ButtonUp(buttonName);
	}
}

public class Gesture
{
	/// <summary>The object under the pointer, or null.</summary>
	public GameObject pickObject;
}

public class EasyTouch : MonoBehaviour
{
	public static event Action<Gesture> On_TouchStart;

	/// <summary>Raises On_TouchStart when a press begins.</summary>
	void Update()
	{
		RaycastHit hit;
		if (Input.GetMouseButtonDown(0) && On_TouchStart != null)
			On_TouchStart(new Gesture { pickObject = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null });
	}
}
