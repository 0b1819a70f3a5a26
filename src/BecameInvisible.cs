/*
 * Hides the sprite by setting its alpha to zero when no camera sees the object, and sets it back
 * to full opacity when it becomes visible again.
 */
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
		gameObject.GetComponent<SpriteRenderer>().color=new Color(1.0f,1.0f,1.0f,0.0f);
	
	}
	void OnBecameVisible()
	{
		Debug.Log("calling...");
		gameObject.GetComponent<SpriteRenderer>().color=new Color(1.0f,1.0f,1.0f,1.0f);
	}
}
