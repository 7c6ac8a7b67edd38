/*
 * Btn_Play loads build index 1; Start and Update are empty.
 */
using UnityEngine;
public class MainButtons : MonoBehaviour
{
	void Start ()
	{
	
	}
	void Update ()
	{
	
	}
	public void Btn_Play ()
	{
		Application.LoadLevel (1);

	}
}
