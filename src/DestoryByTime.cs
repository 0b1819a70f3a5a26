using UnityEngine;

public class DestoryByTime : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Destroys the whole object two seconds after Start, whatever its state.
		Destroy (gameObject, 2);
	}
}
