/*
 * Four seconds after start, loads the scene at build index GameManager.Instance.load_scene_number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading_Scene : MonoBehaviour {





	// Use this for initialization
	void Start () {

		Invoke ("Scene_Call", 4f);
	
	}

	void Scene_Call(){

		SceneManager.LoadScene (GameManager.Instance.load_scene_number);
	}


}
