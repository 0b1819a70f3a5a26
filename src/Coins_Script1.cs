/*
 * Adds one to the shared coin score, tweens to coin_position, then saves the score under "coin"
 * and destroys itself at once.
 */
using UnityEngine;

public class Coins_Script1 : MonoBehaviour {



	// Use this for initialization
	void Start () {
		GameManager.Instance.coin_score++;
		iTween.MoveTo (gameObject, iTween.Hash ("Position", GameObject.Find ("coin_position").transform.position, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "Complete_Process", "oncompletetarget", gameObject));
	
	}

	void Complete_Process(){

		PlayerPrefs.SetInt ("coin", GameManager.Instance.coin_score);
		Destroy (gameObject);
	}
}
