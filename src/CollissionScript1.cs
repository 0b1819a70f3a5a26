/*
 * Tracks a cleaning task. Each trigger hit from a collider under check_component fades that
 * object, spawns particles, removes the hit collider and grows a fill bar. The last hit fades
 * object_for_cleaning_drag and schedules Process_Complete, which fades to black, drops a coin and
 * loads scene_number. Drag_Cleaning resets the counter, limit and step on this component.
 */
using UnityEngine;
using UnityEngine.UI;


public class CollissionScript1 : MonoBehaviour {

	public GameObject OtherGameObject;
	public GameObject Particles;




 public float Alpha_Value;
	public float itween_time = 2f;
	public float itween_delay;
	public int CollisionCounterLimit ;
	public int collisionCounter;
	public int ScriptNumber = 1;

	public GameObject check_component;
	public GameObject remove_drag;
	public GameObject object_for_cleaning_drag;
	public int scene_number;
	public GameObject coin;
	public float call_to_fucntion_time = 3f;
	public float green_image_value; 
	public float green_image_value_temp; 
	public Image green_img;
	// Use this for initialization
	void Start () {
		// The limit is the number of active 2D colliders under check_component, including its own.
		CollisionCounterLimit = check_component.GetComponentsInChildren<Collider2D> ().Length;
		collisionCounter = 0;
		// Each hit adds this step to the fill, so 4 colliders give 0.25, 0.5, 0.75 and 1; no
		// colliders give an infinite step.
		green_image_value_temp = 1f / CollisionCounterLimit;
	}

	void Update(){
		// The fill is changed only by hits and by Drag_Cleaning; this copies it to the image every
		// frame.
		green_img.fillAmount = green_image_value;
	}
		
	void OnTriggerEnter2D(Collider2D other) {
		Debug.Log ("test to collision");
		if (check_component) {

			if (other.gameObject.transform.IsChildOf (check_component.transform)) {
				Debug.Log("test to collision...............");
				iTween.ColorTo (other.gameObject, iTween.Hash ("a", Alpha_Value, "time", itween_time, "delay", itween_delay, "oncomplete", "not", "oncompletetarget", gameObject));
				if (Particles) {

					Instantiate (Particles,other.gameObject.transform.position, Quaternion.identity);
				}

				// Removing the hit collider stops that piece from triggering and counting again.
				Destroy (other);
				collisionCounter++;  
				green_image_value = green_image_value + green_image_value_temp;

				// Equality makes completion start once, on exactly the last hit.
				if (collisionCounter == CollisionCounterLimit) {


					if (object_for_cleaning_drag) {
						iTween.ColorTo (object_for_cleaning_drag, iTween.Hash ("a", Alpha_Value, "time", itween_time, "delay", itween_delay, "oncomplete", "not", "oncompletetarget", gameObject));
						Destroy (object_for_cleaning_drag.GetComponent<Collider2D> ());

					}
					
					// Process_Complete runs call_to_fucntion_time seconds later, 3 by default.
					Invoke ("Process_Complete", call_to_fucntion_time);
					
				}
				
			}
			
		}
		Debug.Log (collisionCounter);
		
	}

	void Process_Complete(){

		// Only ScriptNumber 0 completes; any other value just logs.
		switch (ScriptNumber) {
		case 0:
			Debug.Log ("why?");

			// With no Drag_Cleaning left on remove_drag, nothing happens.
			if (remove_drag.GetComponent<Drag_Cleaning> ()) {
				Destroy (remove_drag.GetComponent<Drag_Cleaning> ());

				// Fades black_Image to full alpha over 2 seconds; its oncomplete calls Next_Scene
				// here.
				iTween.ColorTo (GameObject.Find ("black_Image"), iTween.Hash ("a", 1f, "time", 2f, "delay", 0f, "oncomplete", "Next_Scene", "oncompletetarget", gameObject));


				if (coin) {

					Instantiate (coin,gameObject.transform.position, Quaternion.identity);
				}




			}

			break;
			
		default:
			
			
			Debug.Log ("Script Number is out Of Range............");
			break;
		}


	}

	 

	void Next_Scene(){
		Application.LoadLevel(scene_number);

	}


}
