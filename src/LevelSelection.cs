/*
 * Runs the level-select screen. It normalizes the saved LevelOpen count and unlocks the first
 * levelOpen entries of levels every frame. Taps are raycast to load a level by its object name, to
 * page between sections or to go back.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection : MonoBehaviour
{
	public bool check;
	public GameObject backBtn;
	public GameObject loading;
	public GameObject left;
	public GameObject rite;
	public GameObject secpart1;
	public GameObject secpart2;
	public GameObject lev;
	RaycastHit hit;
	public GameObject[] levels;
	public int levelOpen;
	public AudioClip bsound;
	void Awake()
	{
		Debug.Log(PlayerPrefs.GetInt("LevelOpen"));
		MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
		// An unset key reads 0, so a first run unlocks one level; a stored 7 is clamped to 6.
		if(PlayerPrefs.GetInt("LevelOpen")==0)
		{
			PlayerPrefs.SetInt("LevelOpen",1);
		}
		
		
		if(PlayerPrefs.GetInt("LevelOpen")==7)
		{
			PlayerPrefs.SetInt("LevelOpen",6);
		}
		levelOpen=PlayerPrefs.GetInt("LevelOpen");
	}
	
	void Start ()
	{
		MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
	}
	void Update ()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			Application.LoadLevel(Application.loadedLevel-1);
		}

		// levels must hold at least levelOpen entries; unlocking enables the collider and hides
		// the SpriteRenderer.
		for( int a=0;a<levelOpen;a++)
		{

			levels[a].GetComponent<BoxCollider>().enabled = true;
			
			levels[a].GetComponent<SpriteRenderer>().enabled = false;
		}
    	

	
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);

		if (check && Input.GetMouseButtonDown(0))
		{
			audio.PlayOneShot(bsound);
			if (hit.collider != null && hit.collider.gameObject != backBtn && hit.collider.gameObject != left && hit.collider.gameObject != rite)
			{
				loading.SetActive(true);
				// The hit object's name is passed as a scene name, so each level button must be
				// named after its scene.
				Application.LoadLevel(hit.collider.name);
			}		
			if (hit.collider.gameObject == backBtn)
			{
				Application.LoadLevel(Application.loadedLevel-1);
			}		
			if ( hit.collider.gameObject == left)
			{
				secpart1.SetActive (false);
				lev.SetActive (true);
			}
			if ( hit.collider.gameObject == rite)
			{
				secpart1.SetActive(true);
				secpart1.animation.Play();
				lev.SetActive(false);
				// del hides lev again one second later.
				StartCoroutine("del");
				
			}

		}

	}
	IEnumerator del()
	{
		yield return new WaitForSeconds(1f);
		lev.SetActive ( false );
	}
}
