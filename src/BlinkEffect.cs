/*
 * Makes the sprite blink. A coroutine hides the sprite and waits a random 0 to 1 second. It then
 * shows the sprite, waits again, and starts a fresh copy of itself, so blinking repeats while the
 * object stays active.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour
{
	private float time;

    // Use this for initialization
	void Start ()
	{
	
		StartCoroutine (blinkEffect ());
	
	}

    // Update is called once per frame
	void Update ()
	{
	
	}

	IEnumerator blinkEffect ()
	{
	
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
	
		time = Random.Range (0.0f, 1.0f);
		yield return new WaitForSeconds (time);		
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 1.0f);			
		time = Random.Range (0.0f, 1.0f);
		yield return new WaitForSeconds (time);
		StartCoroutine (blinkEffect ());
	
	
	}

	
}
