using UnityEngine;

/// <summary>
/// The level clock, on MainCamera beside GameDialogs. Btn_Play enables it; it counts the level's
/// time down while the game is not paused and opens the time's-up dialog at zero. A scene whose
/// entry is 0, as the menus' are, has no time limit.
/// </summary>
public class TimeController : MonoBehaviour {

	public static bool isGamePaused = false;
	public static bool isTimeOver = false;
	GameDialogs dialogs;
	float timeLeft;

	void Start () {
		isGamePaused = false;
		isTimeOver = false;
		dialogs = GetComponent<GameDialogs>();
		timeLeft = dialogs.timeToCompleteLevels[Application.loadedLevel];
	}

	void Update () {
		if(timeLeft > 0 && !isGamePaused)
		{
			timeLeft -= Time.deltaTime;
			if(timeLeft <= 0)
			{
				timeLeft = 0;
				isTimeOver = true;
				dialogs.Dia_TimesUp();
			}
			dialogs.time.GetComponent<TextMesh>().text = Mathf.CeilToInt(timeLeft).ToString();
		}
	}
}
