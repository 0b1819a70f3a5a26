using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate (new Vector3(0f,0f,5f));
		// Linear spin to -15000 degrees, about 41.7 turns, with no loop.
		iTween.RotateTo (gameObject, iTween.Hash ("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
}
