using UnityEngine;

public class Set_Camera_Aspect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Width over height: 2/3 ≈ 0.667 gives a portrait view on any screen.
		Camera.main.aspect = 2.0f/3.0f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
