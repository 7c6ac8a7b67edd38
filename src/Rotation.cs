/*
 * Provides an on-screen steering wheel that turns drags around its centre into an angle, total,
 * clamped to -270..270 in OnDrag and OnGUI. That angle steers the car as carScript.steer = total /
 * carScript.divider. The editor uses the Horizontal axis and mouse, and devices use touches inside
 * steeringRect2. OnDown records the start angle, OnDrag adds changes, and OnUp lets Update pull
 * total back to zero; OnGUI draws the wheel rotated by total.
 */
using System;
using UnityEngine;
 

public class Rotation : MonoBehaviour
{
	bool flag = false;
	bool isMouseUp;
	Rect steeringRect;
	Rect steeringRect2;
	public static bool stopsteer = true;
	public Texture2D texture_steering;	
	float stx;
	float sty;
	CarController carScript;
	Vector2 p1;
	Vector2 p2;
	float angle2 = 0;
	float angle1 = 0;	

	float total = 0;

	float prevtotal = 0;

	bool isClockwise;

	bool isPaused;	
	
	int Platform;
	RaycastHit hit;
	RaycastHit hit2;
	private void Pause(bool val) 
	{
		
		isPaused = val;
	}
	void Start ()
	{
		texture_steering = (Texture2D)Resources.Load("steering", typeof(Texture2D));
		
		sty = Utils.getY(240);
		stx = Utils.getX(40);
		flag = false;
		carScript = (CarController) transform.GetComponent("CarController");
		// steeringRect is where the wheel is drawn; steeringRect2, starting at the left edge and
		// 30 pixels higher, is the area that accepts touches.
		steeringRect = new Rect(stx, sty, Utils.getX(texture_steering.width - 320), Utils.getX(texture_steering.height - 320));
		steeringRect2 = new Rect(0, sty - 30, Utils.getX(texture_steering.width - 360), Utils.getY(texture_steering.height - 320));
		Platform = (int)Application.platform;
	}
	int steeringTouchPoint;
	void Update()
	{	
		if(!isPaused)
		{	
			int count = Input.touchCount;

			if (Platform == (int)RuntimePlatform.OSXEditor || Platform == (int)RuntimePlatform.WindowsEditor)
			{
				if(Input.GetAxis("Horizontal") > 0) {
				     
					isMouseUp = false;
					// Each frame adds eight times the axis value, e.g. 8 degrees at full right.
					total += Input.GetAxis("Horizontal") * 8;
					carScript.steer = total / carScript.divider;
				}
				if(Input.GetAxis("Horizontal") < 0) {
					
					isMouseUp = false;
					total += Input.GetAxis("Horizontal") * 8;
					carScript.steer = total / carScript.divider;
				}
				else if(Input.GetAxis("Horizontal") == 0) {
				      isMouseUp = true;
				}
				
				if(Input.GetMouseButtonDown(0))
					OnDown(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
				if(Input.GetMouseButton(0))
					OnDrag(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
				else if(Input.GetMouseButtonUp(0))
					OnUp();

			} 
			else 
			{
					if (count==0)
					{	
					OnUp();	
					}	
					for(int i = 0; i < Input.touchCount; i++)
					{	
						
						Touch t = Input.GetTouch(i);			
						if (t.phase == TouchPhase.Began && isInBounds(t.position) )
						{	
							
							OnDown(t.position);
						// The index of the touch that began on the wheel is kept so only that
						// touch's end or cancel releases it.
						steeringTouchPoint = i;
						}
						if(t.phase == TouchPhase.Moved && isInBounds(t.position))

					{
						OnDrag(t.position);
					}
						else  if(t.phase == TouchPhase.Ended)
						{
						if(i == steeringTouchPoint)
						    OnUp();
						}
						
						else if(t.phase == TouchPhase.Canceled){
							if(i == steeringTouchPoint)
							OnUp();
						}
				
					} 			
			}
			
			// Recentring step: with total 30 and a step of 14, total goes to 16, then 2, then
			// would go negative, so it is set to 0 and recentring stops.
			if(isMouseUp) {
				if(total > 0) 
				{
					total -= Utils.getX(14);
					if(total < 0) {
						total = 0;
						isMouseUp = false;
					}
					carScript.steer = total / carScript.divider;
				}
				else if(total < 0)
				{ 	
					total += Utils.getX(14);
					if(total > 0) {
						total = 0;
						isMouseUp = false;
					}
					carScript.steer = total / carScript.divider;
				}
			} 
		}
	}
	
	bool isInBounds(Vector2 position) {
		// Touch positions have their origin at the bottom left and GUI rects at the top left, so y
		// is flipped before testing.
		Vector2 convertedPos = new Vector2(position.x, Screen.height - position.y);
		
		return steeringRect2.Contains(convertedPos);
	}
	
	
	void OnDown(Vector2 touch) { 
	
		isMouseUp = false;
		p1 = touch;
		// The wheel centre is converted back to bottom-left screen coordinates to match the touch
		// position.
		angle1 = GetAngleOfLineBetweenTwoPoints(new Vector2(stx+steeringRect.width/2,Screen.height - sty-steeringRect.height/2), p1);
		
	}
	
	void OnDrag(Vector2 touch)
	{
		
		angle2 = GetAngleOfLineBetweenTwoPoints(new Vector2(stx+steeringRect.width/2,Screen.height - sty-steeringRect.height/2), touch);
		if(total > 270) {
			total = 270;
		}
		else if(total < -270) {
			total = -270;
		}
		
		int cAngle1 = (int) angle1;
		int cAngle2 = (int) angle2;
		// Angles are truncated to whole degrees, and a change counts only when both angles share a
		// sign. For example, -30 to -40 or 30 to 20 each add 10, while a step across 0 or ±180
		// adds nothing.
		if(cAngle1 != cAngle2) 
		{
			
			if(cAngle1 < 0 && cAngle2 < 0) {
				total += Mathf.Abs(cAngle2) - Mathf.Abs(cAngle1);
				carScript.steer = total / carScript.divider;
			}
			
			if(cAngle1 > 0 && cAngle2 > 0) {
				total += Mathf.Abs(cAngle1) - Mathf.Abs(cAngle2);
				carScript.steer = total / carScript.divider;
			}
			
			
			if(total >= prevtotal) {
				isClockwise = true;
			}
			else if(total <= prevtotal) {
				isClockwise = false;
			}

			prevtotal = total;
		}
		angle1 = angle2;
		p1 = touch;
		
	}
	
	void OnUp() {
		angle1 = angle2;
		isMouseUp = true;
	}
	
	float GetAngleOfLineBetweenTwoPoints(Vector2 p1, Vector2 p2) {
		float xDiff = p2.x - p1.x;
		float yDiff = p2.y - p1.y;
		return Mathf.Atan2(yDiff, xDiff) * (180 / Mathf.PI);
	}
		
	void OnGUI()
	{
		if (transform != null)
		{
			if(total > 270) {
				total = 270;
			}
			else if(total < -270) {
				total = -270;
			}
			GUI.color = new Color32(255, 255, 255, 150);
			GUI.depth = 2;
				GUI.color = new Color32(255, 255, 255, 255);
				// Rotating the GUI matrix around the wheel centre by total makes the drawn wheel
				// match the steering value.
				GUIUtility.RotateAroundPivot(total, new Vector2(stx + steeringRect.width / 2, sty + steeringRect.height / 2));
				if(stopsteer==true)
				{
				if(TimeController.isTimeOver==false && TimeController.isGamePaused==false)
				GUI.DrawTexture(steeringRect, texture_steering);
				}
		}

	}


}
