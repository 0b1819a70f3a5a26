/*
 * Adds one to the shared coin score on start, tweens to the object named coin_position, and spawns
 * optional particles. On arrival it plays its sound, saves the score under "coin" and destroys
 * itself a second later.
 */
using UnityEngine;

public class Coins_Script : MonoBehaviour {
	public GameObject particles1;
	public AudioSource coin_sounds;


	// Use this for initialization
	void Start () {

		GameManager.Instance.coin_score++;
		 iTween.MoveTo (gameObject, iTween.Hash ("Position", GameObject.Find ("coin_position").transform.position, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "Complete_Process", "oncompletetarget", gameObject));

		if (particles1) {
			Instantiate (particles1, gameObject.transform.position, Quaternion.identity);
		}

		
	}

	void Complete_Process(){
		if (coin_sounds) {

			coin_sounds.Play ();
		}
		PlayerPrefs.SetInt ("coin", GameManager.Instance.coin_score);
		Destroy (gameObject, 1f);
	}
}
