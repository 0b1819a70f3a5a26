/*
 * Keeps the first instance alive across scene loads as a static singleton; any later duplicate
 * destroys its own GameObject in Awake.
 */
using UnityEngine;

public class Dont_Destroy_Script : MonoBehaviour {

	private static Dont_Destroy_Script instance = null;

	public static Dont_Destroy_Script Instance {
		get { return instance; }
	}

	void Awake () {
		if (instance != null && instance != this) {
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}
}
