using UnityEngine;

/// <summary>
/// Holds no behaviour, so adding it changes nothing at runtime.
/// </summary>
public class Button_Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
