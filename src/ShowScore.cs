using UnityEngine;

public class ShowScore : MonoBehaviour {



private tk2dTextMesh text;
	private int stars;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Writes the score to prefs every frame. The label only updates once the score is above
		// zero.
		PlayerPrefs.SetInt ("coin", GameManager.Instance.coin_score);

		if (PlayerPrefs.GetInt ("coin") <= 0) {

			PlayerPrefs.GetInt ("coin", 0);
		} 

		else {

			gameObject.GetComponent<tk2dTextMesh> ().text = GameManager.Instance.coin_score.ToString ();
		}
	
	
	}
}
