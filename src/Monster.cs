/*
 * While enabled, tapping any pickable object destroys it and spawns a new enemy at a random x
 * along the top edge of the screen.
 */
using UnityEngine;

public class Monster : MonoBehaviour {
	public GameObject enemy;
	void OnEnable()
	{
		EasyTouch.On_TouchStart += On_TouchStart;
	}
	void OnDisable()
	{
		EasyTouch.On_TouchStart -= On_TouchStart;
	}

	private void On_TouchStart(Gesture gesture)
	{
		if(gesture.pickObject !=null){
			Destroy(gesture.pickObject);
			CreateMonster();
		}
	}

	private void CreateMonster()
	{
		if(enemy!=null){
			// The z of twice the near clip distance places the spawn just in front of the camera.
			Instantiate(enemy, Camera.main.ScreenToWorldPoint( new Vector3(Random.Range(0, Screen.width), Screen.height, Camera.main.nearClipPlane*2)), Quaternion.identity);
		}
	}
}
