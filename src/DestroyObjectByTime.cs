using UnityEngine;

public class DestroyObjectByTime : MonoBehaviour {
	/// <summary>
	/// Seconds counted from Start until the whole object is destroyed.
	/// </summary>
	public float destory_object_by_time = 5.0f;
	
	// Use this for initialization
	void Start () {
		Destroy (gameObject,destory_object_by_time);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
