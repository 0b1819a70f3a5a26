using UnityEngine;

public class BecameInvisible : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnBecameInvisible()
	{
		Debug.Log("calling...");
		gameObject.GetComponent<SpriteRenderer>().enabled=false;
	
	}
	void OnBecameVisible()
	{
		Debug.Log("calling...");
		gameObject.GetComponent<SpriteRenderer>().enabled=true;
	}
}
