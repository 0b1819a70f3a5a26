/*
 * A tk2dButton press on this object toggles its children. The first press hides the banner through
 * DorbeVan.HideAddBanner and activates every child, the next press deactivates them, and the
 * pattern repeats. Open_Url opens sceneNumber and Home_Button loads scene 0.
 */
using UnityEngine;

public class Setting : MonoBehaviour
{
	public string sceneNumber = "https://play.google.com/store/search?q=examplegamestudio&c=apps&hl=en";
	bool on_off=true;
	void Start ()
	{
	if(!GetComponent<tk2dButton>())
		{
			gameObject.AddComponent<tk2dButton>();
		}
		GetComponent<tk2dButton>().viewCamera= Camera.main;
		GetComponent<tk2dButton>().targetObject=gameObject;
		GetComponent<tk2dButton>().ActionDown="Setting_Button";
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void Setting_Button()
	{
		// on_off starts true, so the first press shows the children; hiding them again does not
		// bring the banner back.
		if(on_off)
		{
			on_off=false;
			DorbeVan.HideAddBanner();
			for(int i=0;i<this.gameObject.transform.childCount;i++)
			{
				this.gameObject.transform.GetChild(i).gameObject.SetActive(true);
			}
		}
		else
		{
			on_off=true;
			for(int i=0;i<this.gameObject.transform.childCount;i++)
			{
				this.gameObject.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
	
	}
	public void Open_Url()
	{
		Application.OpenURL(sceneNumber);
	}
	public void Home_Button()
	{
		Application.LoadLevel(0);
	}

}
