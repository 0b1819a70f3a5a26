/*
 * On a UI Button click, disables the BoxCollider on the first child of the currently selected UI
 * object. When no camera sees this object any longer, it re-enables the BoxCollider on its own
 * first child.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class NextBack_Buttons1 : MonoBehaviour
{
	public int sceneNumber=1;
	public float press_Delay;
	public GameObject Particles;
	public int counter_test;
	public GameObject Scroll_Tool;
	// Use this for initialization
	void Start ()
	{
		// A click calls Next_Scene directly, so press_Delay and Particles take effect only when
		// Press_Button is called some other way.
		gameObject.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(Next_Scene);
		// A Scroll_Tool that is already set is replaced by this object; an empty one is looked up
		// by the name Tool_Scroll_Panel.
		if(Scroll_Tool)
		{
			Scroll_Tool=gameObject;
		}
		else
		{
			Scroll_Tool=GameObject.Find("Tool_Scroll_Panel");
		}
	
	}
	public void Press_Button()
	{
		if(Particles)
			{
				Instantiate(Particles,gameObject.transform.position,Quaternion.identity);
			}
		Invoke("Next_Scene",press_Delay);
		
	}
	public void Next_Scene()
	{
		// Works on the current EventSystem selection rather than this object, so the selected
		// object must have a first child with a BoxCollider.
		EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.transform.GetComponent<BoxCollider>().enabled=false;
		Debug.Log(gameObject.name+" invisible");
		
		
	}
	void OnBecameInvisible()
	{
		
		Debug.Log("calling...");
		gameObject.transform.GetChild(0).GetComponent<BoxCollider>().enabled=true;
		
	}
	
	void OnBecameVisible()
	{
	}
}
