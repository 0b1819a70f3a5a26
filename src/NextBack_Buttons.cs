/*
 * Makes its object a tk2dButton, adding one if it is absent, and wires Press_Button to the
 * press-down action. A press spawns the optional Particles effect at the button and loads the
 * scene at index sceneNumber after press_Delay seconds.
 */
using UnityEngine;

public class NextBack_Buttons : MonoBehaviour
{
	public int sceneNumber;
	public float press_Delay;
	public GameObject Particles;
	public int one_use_0notuse;
	public int load_scene_number = -1;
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
		if(Particles)
			{
				Instantiate(Particles,gameObject.transform.position,Quaternion.identity);
			}
		// Loading through Invoke lets the particle effect play for press_Delay seconds before the
		// scene is replaced.
		Invoke("Next_Scene",press_Delay);
		
	}
	void Next_Scene()
	{
		Application.LoadLevel(sceneNumber);
	}
}
