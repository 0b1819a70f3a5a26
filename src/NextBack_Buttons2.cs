/*
 * Makes its object a tk2dButton, adding one if it is absent, and its press-down opens the address
 * held in sceneNumber through Application.OpenURL.
 */
using UnityEngine;

public class NextBack_Buttons2 : MonoBehaviour
{
	public string sceneNumber="https://play.google.com/store/search?q=examplegamestudio&c=apps&hl=en";
	// Use this for initialization
	void Start ()
	{
		if(!GetComponent<tk2dButton>())
		{
			gameObject.AddComponent<tk2dButton>();
		}
		GetComponent<tk2dButton>().viewCamera= Camera.main;
		GetComponent<tk2dButton>().targetObject=gameObject;
		GetComponent<tk2dButton>().ActionDown="Press_Button";
	}
	public void Press_Button()
	{
		
		Application.OpenURL(sceneNumber);
		
	}
	void Next_Scene()
	{
		
	}
}
