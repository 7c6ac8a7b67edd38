using UnityEngine;

public class Bullet : MonoBehaviour {
	private float startTime;
	// Use this for initialization
	void Start () {
		startTime = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {
	// This uses real time, so the 2-second lifetime still runs out while timeScale is 0, even
	// though movement stops then.
	if(Time.realtimeSinceStartup - startTime < 2.0f)
	{
		transform.Translate(new Vector3(0, 0, 1) * 0.8f * Time.deltaTime);
	}
	else
	{
		Destroy(gameObject);
	}
	}
}
