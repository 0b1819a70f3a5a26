using UnityEngine;

public class Rotation1 : MonoBehaviour {
	public int time=2;
	public float zRotation=2880f;

	// Use this for initialization
	void Start () {
		iTween.RotateTo (gameObject, iTween.Hash ("z", zRotation, "time",time,"delay",0f, "easeType", iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.none));
		
		// Removes only this component after 2 s, the default time. The object remains.
		Destroy(gameObject.GetComponent<Rotation1>(),2);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
}
