/*
 * Runs the in-level dialogs for success, failure, time-up, game-over and pause, plus the buttons
 * that leave them. Each Dia_ method acts only while the pause button object is active, and each
 * leaves it inactive, either directly or through ShowAdd. So once one fires, the others do nothing
 * until Btn_Play or Btn_Resume shows it again. They also set the shared
 * TimeController.isGamePaused flag, hide the joysticks and show MoPub ads. Scenes 3, 5 and 7 use
 * two joysticks and spinning fans, which get extra handling.
 */
using UnityEngine; 
 

public class GameDialogs:MonoBehaviour
{
	public GameObject success;
	public GameObject failed; 
	public GameObject timesup;
	public GameObject gameover;
	public GameObject paused;
	public GameObject allBG;
	public GameObject gearpad;
	public GameObject breakpad;
	public GameObject racepad;
	public GameObject siren;
	
	public TextMesh timesuccess;
	public TextMesh timefail;
	public TextMesh tmcash;
	public int[] timeToCompleteLevels = {0,0,0,10,160,140,120,100,120,130,145,150,165};
	int cash;	
	public GameObject btn_Paused;
	public GameObject time;

	public GameObject joystick1;
	public GameObject mission;
	public GameObject joystick2;
	public GameObject lion;
	public GameObject zebra;
	public GameObject joystick3;
	public GameObject fan1;
	public GameObject fan2;
	
	public AudioClip comp;
	public AudioClip fail;
	public GameObject joystickcontrols;
	public GameObject loading;
	public static bool ads=false;


	void Awake()
	{	    			
		// Loads the end-of-game interstitial early so ShowAdd and Btn_Restart can display it; the
		// banner stays hidden until the pause dialog shows it.
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
		MoPubAds.hideBanner();

	}

	void Start ()
	{
		
		// Time.timeScale is global and survives scene loads, so it is reset to normal speed here.
		Time.timeScale=1;
		// The pause button is looked up by hierarchy path, replacing whatever was assigned in the
		// inspector; every Dia_ method depends on it being found.
		btn_Paused = GameObject.Find("excavatorcontrollers/pause");
		// Shows the saved cash total, which is 0 when the key has never been written.
		tmcash.text=PlayerPrefs.GetInt("Cash").ToString();
	
	}
	void Update ()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			Dia_Paused(true);
		}
	}
	public void ShowAdd()
	{		
		
		btn_Paused.SetActive(false);
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		
	
	}
	public void  Dia_Success ( )
	{
		if(btn_Paused.activeSelf)
		{
			
			TimeController.isGamePaused=true;
			audio.PlayOneShot(comp);
			joystick1.SetActive(false);
			joystick2.SetActive(false);
			joystick3.SetActive(false);
			success.SetActive ( true );
			allBG.SetActive ( true );
			time.SetActive(false);
			btn_Paused.SetActive(false);
			
			if(lion.activeSelf)
			{
				joystick2.SetActive(false);
			}

			else if(zebra.activeSelf)
			{
				joystick1.SetActive(false);
			}
			// Fan rotors are stopped only on the two-joystick scenes.
			if(Application.loadedLevel == 3 || Application.loadedLevel == 5 || Application.loadedLevel == 7)
			{
				fan1.GetComponent<MoveRotor>().enabled = false;
				fan2.GetComponent<MoveRotor>().enabled = false;
			
			}
			ShowAdd();
			// Progress only moves forward: at scene 5 with LevelOpen 3 it becomes 5, but finishing
			// scene 2 with LevelOpen 5 leaves it at 5.
			int getLvl=PlayerPrefs.GetInt("LevelOpen");
			if(getLvl<Application.loadedLevel)
			{
				PlayerPrefs.SetInt("LevelOpen",Application.loadedLevel);
			}
		
		}
		
	
	}
	
	  
	

	public void  Dia_Failed ( )
	{
		if(btn_Paused.activeSelf)
		{
	audio.PlayOneShot(fail);
			joystick1.SetActive(false);
			joystick2.SetActive(false);
			joystick3.SetActive(false);
			TimeController.isGamePaused=true;
		if(Application.loadedLevel == 3 || Application.loadedLevel == 5 || Application.loadedLevel == 7)
			{
				joystick1.SetActive(false);
				joystick2.SetActive(false);
			
			}
			failed .SetActive ( true );
			allBG .SetActive ( true );
			// Hides the gear, brake and race pads while the dialog is shown.
			DisableVehControls (false);
		ShowAdd();
		}
	}
	

	public void  Dia_Paused ( bool a )
	{
		if(btn_Paused.activeSelf)
		{
			MoPubAds.showBanner();
			joystick1.SetActive(false);
			joystick2.SetActive(false);
			joystick3.SetActive(false);
			paused.SetActive ( true );
			btn_Paused.SetActive(false);
			time.SetActive(false);
			if(lion.activeSelf)
			{
				joystick2.SetActive(false);
			}
			
			else if(zebra.activeSelf)
			{
				joystick1.SetActive(false);
			}
			if(Application.loadedLevel == 3 || Application.loadedLevel == 5 || Application.loadedLevel == 7)
			{
				joystick1.SetActive(false);
				joystick2.SetActive(false);
			}

			// Sets the shared pause flag, which Rotation.OnGUI also reads to stop drawing the
			// steering wheel.
			TimeController.isGamePaused=true;
	
		}
		
	}
	
	public void  Dia_GameOver ( )
	{
		if(btn_Paused.activeSelf)
		{
			audio.PlayOneShot(fail);
			joystick1.SetActive(false);
			joystick2.SetActive(false);
			joystick3.SetActive(false);
			TimeController.isGamePaused=true;
		if(Application.loadedLevel == 3 || Application.loadedLevel == 5 || Application.loadedLevel == 7)
			{
				joystick1.SetActive(false);
				joystick2.SetActive(false);
			}
			time.SetActive(false);
			gameover .SetActive ( true );
			allBG .SetActive ( true );
			DisableVehControls (false);

			ShowAdd();	
		}
	}
	public void  Dia_TimesUp ( )
	{
		if(btn_Paused.activeSelf)
		{
			audio.PlayOneShot(fail);
			TimeController.isGamePaused=true;
			joystick1.SetActive(false);
			joystick2.SetActive(false);
			joystick3.SetActive(false);
			if(Application.loadedLevel == 3 || Application.loadedLevel == 5 || Application.loadedLevel == 7)
			{
				joystick1.SetActive(false);
				joystick2.SetActive(false);
			}

			time.SetActive(false);
			timesup .SetActive ( true );
			allBG .SetActive ( true );
			DisableVehControls (false);
			ShowAdd();
		}
	}
	/// <summary>
	/// Passing false hides all three vehicle pads and true shows them.
	/// </summary>
	public void DisableVehControls (bool active )
	{				
		
		gearpad.SetActive(active);
		breakpad.SetActive(active);
		racepad.SetActive(active);
		
	}
	

	
	public void Btn_Main ()
	{
		Application.LoadLevel (0);
	}
	
	

	public void Btn_Restart ()
	{
		// Shows the interstitial, then reloads the current scene by its build index.
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		Application.LoadLevel (Application.loadedLevel);
		loading.SetActive(true);
	}

	public void Btn_Next ()
	{
		// Advances to the next build index, so level scenes must be ordered consecutively in the
		// build settings.
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	public void Btn_Play ()
	{
		// Stops the mission script and flags it as typing, then swaps the mission panel for the
		// timer, starts TimeController on the main camera and shows the controls.
		GameObject.FindWithTag("controllsCamera").GetComponent<Missions>().enabled=false;
		GameObject.FindWithTag("controllsCamera").GetComponent<Missions>().isMissionTyping=true;
		mission .SetActive ( false );
		time .SetActive ( true );
		GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled=true;
		btn_Paused.SetActive(true);
		joystick1.SetActive(true);
		if(Application.loadedLevel == 3 || Application.loadedLevel == 5 || Application.loadedLevel == 7)
		{
			joystick2.SetActive(true);
		}
	}
	public void Btn_Resume ()
	{
		MoPubAds.hideBanner();
		paused .SetActive ( false );
		btn_Paused.SetActive(true);
		// Gameplay joysticks come back by vehicle: lion uses joystick2, zebra uses joystick1,
		// anything else uses joystick3 outside the fan levels. Fan levels use both 1 and 2.
		btn_Paused.GetComponent<BoxCollider>().enabled=true;
		if(lion.activeSelf)
		{
			joystick2.SetActive(true);
		}
		
		else if(zebra.activeSelf)
		{
			joystick1.SetActive(true);
		}
		else if(Application.loadedLevel != 3 && Application.loadedLevel != 5 && Application.loadedLevel != 7)
		{
			joystick3.SetActive(true);
		}
		if(Application.loadedLevel == 3 || Application.loadedLevel == 5 || Application.loadedLevel == 7)
		{
			joystick1.SetActive(true);
			joystick2.SetActive(true);
		}
		time.SetActive(true);
		// Clears the shared pause flag and restores normal time so play continues.
		TimeController.isGamePaused=false;
		Time.timeScale=1;
	}
	
	
	
	
}
