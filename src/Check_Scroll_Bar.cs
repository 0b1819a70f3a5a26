/*
 * Turns a horizontal pointer drag into a step through Scene_8's panels array. When a drag starts,
 * the object named testuse takes Tool_Panel's local position as a saved spot. During the drag or
 * scroll, values is clamped to within 2 world units of the pointer's x. When the drag ends, a
 * swing of 2 or more moves Tool_Panel to the previous or next panel, with counter kept in 0 to 7;
 * otherwise Tool_Panel returns to the saved spot.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Check_Scroll_Bar : EventTrigger 
{
	Vector3 screenPoint;
	Vector3 offset;
	public static Vector2 setPosOnUP;

	public GameObject Scrollder;
	Vector3 curScreenPoint;
	Vector3 curPosition;

	float currentPositionValues;
	float valuetest;
	[Range(0f,4f)]
	public float values;
	public int counter=1;

	// Use this for initialization
	void Start ()
	{
		counter=1;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public override void OnBeginDrag(PointerEventData data)
	{
		// offset holds the world-space gap between the object and the pointer, so later pointer
		// positions plus offset follow where the object would be.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		setPosOnUP=gameObject.transform.position;
		GameObject.Find("testuse").transform.localPosition=GameObject.Find("Tool_Panel").transform.localPosition;
		
	}
	 public override void OnDrag(PointerEventData data)
	 {

		 Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		
		// Clamp pulls values into [x-2, x+2]. For example, values 0 with curPosition.x 5 gives 3,
		// so values trails the pointer by at most 2 units.
		values=Mathf.Clamp(values,curPosition.x-2f,curPosition.x+2f);
		
	 }
	 public override void OnEndDrag(PointerEventData data)
	 {
		// currentPositionValues is only read and never assigned, so it stays 0 and the tests
		// become values >= 2 and values <= -2.
		if(values>=currentPositionValues+2f)
		{
			Debug.Log("this maxmimum values....."+counter);

			counter--;
			if(counter<0)
			{
				counter=0;
			}
			// counter indexes Scene_8.panels, so that array needs at least 8 entries to reach
			// index 7.
			GameObject.Find("Tool_Panel").transform.localPosition=GameObject.Find("Scene1").GetComponent<Scene_8>().panels[counter].transform.localPosition;
			GameObject.Find("scroll_drag_sound").GetComponent<AudioSource>().Play();
		}
		else if(values<=currentPositionValues-2f)
		{
				Debug.Log("this minimum values....."+counter);

			counter++;
			if(counter>7)
			{
				counter=7;
			}
			GameObject.Find("Tool_Panel").transform.localPosition=GameObject.Find("Scene1").GetComponent<Scene_8>().panels[counter].transform.localPosition;
			GameObject.Find("scroll_drag_sound").GetComponent<AudioSource>().Play();

		}
		else{
				Debug.Log("this is between values....."+counter);
				GameObject.Find("Tool_Panel").transform.localPosition=GameObject.Find("testuse").transform.localPosition;

		}
		
	 }
	 public override void OnScroll(PointerEventData data)
	 {
		 Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		
		values=Mathf.Clamp(values,curPosition.x-2f,curPosition.x+2f);

	 }
	 public override void OnMove(AxisEventData data)
	 {
	 	Debug.Log("OnMove called.");
		
	 }
}
