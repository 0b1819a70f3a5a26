/*
 * Sets up the selection scene. Start loads the lens and hair sprites from the numbers on
 * GameManager.Instance and slides tool_panels to tool_panels_position over two seconds.
 * Store_GameManager_Values writes a chosen index into the hair or lens number, depending on
 * help_store_value. Next_Button moves the scene objects under MakeUp_Girl, records 9 in
 * load_scene_number and loads scene 0. Check_Scroll_Bar also reads the panels array to place
 * Tool_Panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class Scene_8 : MonoBehaviour 
{
	public GameObject Eye_Lense1;
	public GameObject Eye_Lense2;
	
	public GameObject Hair_Head;
	public GameObject scroller_panel;
	public SetActiveAndDeAective object_test;
	public GameObject[] panels;
	public GameObject tool_panels;
	public Transform tool_panels_position;
	// Use this for initialization
	void Start ()
	{
		
		Eye_Lense1.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Lenses/"+GameManager.Instance.Eye_Lense_Number);
		Eye_Lense2.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Lenses/"+GameManager.Instance.Eye_Lense_Number);
		
		Hair_Head.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("hairs/"+GameManager.Instance.Head_Hair_Number);

		iTween.MoveTo(tool_panels,iTween.Hash("position",tool_panels_position.position,"time",2f));
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// A help_store_value of 0 stores the index in Head_Hair_Number and 1 stores it in
	/// Eye_Lense_Number. Any other value changes neither; for example, 2 with index 5 leaves both
	/// as they were.
	/// </summary>
	public void Store_GameManager_Values(int index_number)
	{
		
		if(GameManager.Instance.help_store_value==0)
		{
			GameManager.Instance.Head_Hair_Number=index_number;
		}
		if(GameManager.Instance.help_store_value==1)
		{
			GameManager.Instance.Eye_Lense_Number=index_number;
		}
		
		Debug.Log(GameManager.Instance.Head_Hair_Number);
		Debug.Log(GameManager.Instance.Eye_Lense_Number);
	
	}
	public void Eye_Shimmer_Func()
	{
		
		GameObject.Find("eye_shimmer").GetComponent<SpriteRenderer>().enabled=true;
	}
	void Next_Button()
	{
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		// Each named object must exist in the scene, because Find returns null otherwise and the
		// transform access throws.
		GameObject.Find("Scene_9_Object").transform.parent=GameObject.Find("MakeUp_Girl").transform;
		GameObject.Find("Scene_10_Object").transform.parent=GameObject.Find("MakeUp_Girl").transform;
		GameObject.Find("Scene_10.5_Object").transform.parent=GameObject.Find("MakeUp_Girl").transform;
		GameObject.Find("Scene_11_Object").transform.parent=GameObject.Find("MakeUp_Girl").transform;
		GameObject.Find("Scene_12_Object").transform.parent=GameObject.Find("MakeUp_Girl").transform;
		GameObject.Find("Girl").transform.parent=GameObject.Find("MakeUp_Girl").transform;
		// The value is written before LoadLevel, so it is already set when scene 0 starts.
		GameManager.Instance.load_scene_number=9;
		Application.LoadLevel(0);
	}
}
