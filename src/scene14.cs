/*
 * Starts by placing MakeUp_Girl under Canvas at a fixed local position and scale. Hair_Change
 * swaps the girl_hair sprite for the hairs resource at the given index. back_button detaches
 * MakeUp_Girl and loads Scene8, while next_button puts MakeUp_Girl and Girl_9 under Final_Girl,
 * stores 10 in load_scene_number and loads scene 0.
 */
using UnityEngine;

public class scene14 : MonoBehaviour
{
	public GameObject Loading_Panel;
	// Use this for initialization
	void Start ()
	{
		GameObject.Find("MakeUp_Girl").transform.parent=GameObject.Find("Canvas").transform;
		GameObject.Find("MakeUp_Girl").transform.localPosition=new Vector3(-16.8f,380.5f,0f);
		GameObject.Find("MakeUp_Girl").transform.localScale=new Vector3(19.83399f,20.08506f,1f);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	public void Hair_Change(int index)
	{
		GameObject.Find("girl_hair").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("hairs/"+index);
	}
	
	void back_button()
	{
		
		// The back button's tk2dButton is disabled before the load begins, so it stops responding
		// to presses while Scene8 loads.
		GameObject.Find("back_button").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("MakeUp_Girl").transform.parent=null;
		Application.LoadLevel("Scene8");
	}
	void next_button()
	{
		
		GameObject.Find("MakeUp_Girl").transform.parent=GameObject.Find("Final_Girl").transform;
		GameObject.Find("Girl_9").transform.parent=GameObject.Find("Final_Girl").transform;
		GameManager.Instance.load_scene_number=10;
		Application.LoadLevel(0);
	}
}
