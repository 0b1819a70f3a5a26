using UnityEngine;

public class PaticlesMobility : MonoBehaviour {
 
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate ()
	 {
		 // Input.mousePosition has z 0, so the converted point is moved back to this object's depth.
		 Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);  
		 pos.z = transform.position.z;
		 Quaternion rotation = Quaternion.LookRotation(transform.position - pos, Vector3.forward);  
		 transform.rotation = rotation;  
		 transform.eulerAngles = new Vector3 (0, 0, transform.eulerAngles.z);
		gameObject.transform.position = pos;
		
	}
}
