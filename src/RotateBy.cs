using UnityEngine;

public class RotateBy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// iTween's RotateBy counts whole turns, so this is -400 × 360 degrees, then back.
		iTween.RotateBy (gameObject, iTween.Hash ("z", -400.0f, "speed", 45f, "delay", 0f, "looptype", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
