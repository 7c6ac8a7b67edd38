/*
 * Reacts to what the player's CharacterController bumps into, using collider tags and names to
 * open doors, move the camera target and step through a level's chain of destinations. Reaching
 * destination1, or destination2 on levels 4 and 6, starts a coroutine that pauses joystick input,
 * swaps the active joystick, animals and markers, moves the player and then resumes input.
 * Reaching the last destination of a level turns input off and starts LevelComplete, which shows
 * the success dialog and freezes time.
 */
using UnityEngine;
using System.Collections;

	public class CollisionDetection : MonoBehaviour {
	
	public GameObject controls;
	public GameObject joystick1;
	public GameObject joystick2;
	public GameObject joystick3;
	public GameObject lion;
	public GameObject place1;
	public GameObject dest1;
	public GameObject place2;
	public GameObject dest2;
	public GameObject zebra;
	public GameObject cheetah;
	public GameObject dest3;
	public GameObject sp;
	public GameObject[] cashAnim;
	public TextMesh tmCash;

	public TextMesh score;

	int first_level=25;
	int fourth_level=50;
	int seventh_level =75;
	
	/// <summary>
	/// Static, so it keeps its value across scene loads, and Start resets it for each new instance.
	/// </summary>
	static bool val=false;
	// Use this for initialization
	void Start () {
		val=false;

	}
	
	// Update is called once per frame
	void Update () {

		}


	/// <summary>
	/// Unity calls this when this object's CharacterController touches a collider while moving. The
	/// checks are separate ifs, so one hit can trigger more than one of them.
	/// </summary>
	void OnControllerColliderHit(ControllerColliderHit hit) {
		Debug.Log(hit.collider.name);
		if(hit.collider.tag=="cage1")
		{
			Debug.Log(hit.collider.name);
			GameObject.Find("door1").GetComponent<movemwnt>().enabled =true;
		}

		if (hit.collider.name == "heli_gate")
		{
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
		}

		if (hit.collider.name == "destination1")
		{
			GameObject.Find("door1").GetComponent<movemwnt>().enabled =true;	
			StartCoroutine("Change_Target");

		}


		if (hit.collider.name == "destination2")
		{
			GameObject.Find("door3").GetComponent<movemwnt>().enabled =true;	
			// Only level 2 ends here. On levels 4 and 6 the player goes on to a third target, and
			// on other levels only the door opens.
			if(Application.loadedLevel==2)
			{
				GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent>().enabled = false;
				joystick2.SetActive(false);
				zebra.SetActive(true);

				StartCoroutine("LevelComplete");
			}
			else if(Application.loadedLevel==4 || Application.loadedLevel==6)
			{

				StartCoroutine("Change_Target2");
			}
		}
		if (hit.collider.name == "bar")
		{
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar4");
			hit.gameObject.SetActive(false);
		}


		if (hit.collider.name == "destination3")
		{
			GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent>().enabled = false;
			joystick3.SetActive(false);
			StartCoroutine("LevelComplete");
		}

	}

	/// <summary>
	/// Plays the cash animations in stages 0.1, 0.3, 0.6 and 0.5 seconds apart, 1.5 s in all. It
	/// needs cashAnim to hold at least three entries.
	/// </summary>
	IEnumerator levComplete() {

		yield return new WaitForSeconds(0.1f);
		cashAnim[1].SetActive(true);
		cashAnim[1].animation.Play();
		
		yield return new WaitForSeconds(0.3f);
		cashAnim[2].SetActive(true);
		cashAnim[2].animation.Play();
		
		yield return new WaitForSeconds(0.6f);
		cashAnim[1].SetActive(false);
		cashAnim[2].SetActive(false);
		cashAnim[0].SetActive(false);
		
		yield return new WaitForSeconds(0.5f);
		controls.SetActive(false);

	} 

	/// <summary>
	/// Input is switched off before the one-second wait, so the joystick cannot move the player
	/// while the scene is rearranged, and it is switched back on last.
	/// </summary>
	private IEnumerator Change_Target()
	{
		yield return new WaitForSeconds(0.0f);
		GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent>().enabled = false;
		joystick1.SetActive(false);
		yield return new WaitForSeconds(1);
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
		joystick2.SetActive(true);
		dest1.SetActive(false);
		// Takes only place1's x and z and keeps the player's current height.
		transform.position =new Vector3(place1.transform.position.x,transform.position.y,place1.transform.position.z);
		if(Application.loadedLevel==2)
		{
			animation.Play("idleLookAround");
		}
		else if(Application.loadedLevel==4)
		{
			animation.Play("idle4Legs");
		}
		lion.SetActive(true);
		dest2.SetActive(true);
		place2.SetActive(true);
		Debug.Log("Something");
		zebra.SetActive(false);
		GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent>().enabled = true;

	}

	private IEnumerator Change_Target2()
	{
		yield return new WaitForSeconds(0.0f);
		GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent>().enabled = false;
		joystick2.SetActive(false);
		yield return new WaitForSeconds(1);
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar5");
		joystick3.SetActive(true);
		dest2.SetActive(false);
		transform.position =new Vector3(place2.transform.position.x,transform.position.y,place2.transform.position.z);
		cheetah.SetActive(true);
		dest3.SetActive(true);

		GameObject.FindWithTag("MainCamera").GetComponent<JoystickEvent>().enabled = true;
		
	}


	IEnumerator LevelComplete()
	{
		// The wait runs before timeScale is set to 0, because a scaled-time wait started after
		// that would never finish.
		yield return new WaitForSeconds(0.5f);
		Debug.Log("Level Completed");
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
		Time.timeScale=0;

	}

}
