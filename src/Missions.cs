using UnityEngine;

/// <summary>
/// Types the mission briefing out a letter at a time while enabled, until the whole text shows.
/// Btn_Play turns it off and sets isMissionTyping.
/// </summary>
public class Missions : MonoBehaviour {

	public bool isMissionTyping = false;
	public TextMesh missionText;
	public float letterTime = 0.05f;
	string message;
	int shown = 0;
	float timer = 0;

	void Start () {
		message = missionText.text;
		missionText.text = "";
	}

	void Update () {
		if(!isMissionTyping)
		{
			timer += Time.deltaTime;
			if(timer >= letterTime && shown < message.Length)
			{
				timer = 0;
				shown++;
				missionText.text = message.Substring(0, shown);
			}
			isMissionTyping = shown == message.Length;
		}
	}
}
