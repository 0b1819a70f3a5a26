/*
 * Shows an on or off sprite that matches the shared volume flag. SoundMute flips that flag, sets
 * the global listener volume to 0 or 1 and swaps the sprite to match.
 */
using UnityEngine;

public class MuteSounds : MonoBehaviour {

	bool soundMute = false;
	public GameObject[] Sounds;

	// Use this for initialization
	void Start () {

		Sounds = GameObject.FindGameObjectsWithTag ("Sounds");

		// Start reads the flag only to choose the sprite; only SoundMute changes
		// AudioListener.volume.
		if (GameManager.Instance.volume) {
		
			gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load("on",typeof(Sprite)) as Sprite;
		}
		else {
		
			gameObject.GetComponent<SpriteRenderer> ().sprite =Resources.Load("off",typeof(Sprite)) as Sprite;
		}
	
	}

	// Update is called once per frame
	void Update () {
	
	}
		

	void SoundMute(){

		if (GameManager.Instance.volume) {
			GameManager.Instance.volume = false;
			AudioListener.volume = 0;
			gameObject.GetComponent<SpriteRenderer> ().sprite =Resources.Load("off",typeof(Sprite)) as Sprite;
		} else {
			GameManager.Instance.volume = true;
			AudioListener.volume = 1;
			gameObject.GetComponent<SpriteRenderer> ().sprite =Resources.Load("on",typeof(Sprite)) as Sprite;
		}






	}

		
}
