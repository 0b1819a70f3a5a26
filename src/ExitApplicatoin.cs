/*
 * Drives an exit confirmation popup. ApplicationQuit bounces Exit_Pop_up up to full scale over one
 * second, ApplicationQuit2 shrinks it back to zero, and ApplicationQuit1 quits the application.
 */
using UnityEngine;

public class ExitApplicatoin : MonoBehaviour
{
	public GameObject Exit_Pop_up;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void ApplicationQuit()
	{
		iTween.ScaleTo(Exit_Pop_up,iTween.Hash("scale",Vector3.one,"delay",0f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));

	}
	void ApplicationQuit1()
	{
		Application.Quit();
	}
	void ApplicationQuit2()
	{
		iTween.ScaleTo(Exit_Pop_up,iTween.Hash("scale",Vector3.zero,"delay",0f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));

	}

}
