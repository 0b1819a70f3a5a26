/*
 * Looks up scene objects by name on every call: the Set_Layer methods reorder the girl sprites'
 * draw order, the Round methods start Animator states on "Girls", and the named methods show a
 * sprite and play its sound. Nothing is cached, so a missing object throws on each call.
 */
using UnityEngine;
using UnityEngine.UI;
public class event_call : MonoBehaviour {
	public GameObject[] names;

	/// <summary>
	/// Within one sorting layer a higher sortingOrder draws in front, so girl_4 at 5 ends up over
	/// girl_2 at 3.
	/// </summary>
	void Set_Layer_Func(){
		GameObject.Find("girl_2").GetComponent<SpriteRenderer> ().sortingOrder = 3;
		GameObject.Find("girl_4").GetComponent<SpriteRenderer> ().sortingOrder = 5;
	}

	void Set_Layer_Func2(){
		GameObject.Find("girl_3").GetComponent<SpriteRenderer> ().sortingOrder = 5;
		GameObject.Find("girl_4").GetComponent<SpriteRenderer> ().sortingOrder = 4;
		GameObject.Find("girl_1").GetComponent<SpriteRenderer> ().sortingOrder = 3;
	}

	/// <summary>
	/// Example: girl_1 at 5 draws over girl_2 and girl_4 at 4, which draw over girl_3 at 3.
	/// </summary>
	void Set_Layer_Func3(){
		GameObject.Find("girl_3").GetComponent<SpriteRenderer> ().sortingOrder = 3;
		GameObject.Find("girl_4").GetComponent<SpriteRenderer> ().sortingOrder = 4;
		GameObject.Find("girl_1").GetComponent<SpriteRenderer> ().sortingOrder = 5;
		GameObject.Find("girl_2").GetComponent<SpriteRenderer> ().sortingOrder = 4;
	}

	void Set_Layer_Func4(){
		GameObject.Find("girl_3").GetComponent<SpriteRenderer> ().sortingOrder = 4;
		GameObject.Find("girl_4").GetComponent<SpriteRenderer> ().sortingOrder = 3;
		GameObject.Find("girl_1").GetComponent<SpriteRenderer> ().sortingOrder = 4;
		GameObject.Find("girl_2").GetComponent<SpriteRenderer> ().sortingOrder = 5;
	}

	void Anime_2_Play(){
		// Play jumps straight to the named state on the base layer, restarting it even if it is
		// already playing.
		GameObject.Find("Girls").GetComponent<Animator>().Play("girl_2_anime");
	}

	void Change_Layer(int g1,int g2, int g3, int g4){

	}


	void Round_2(){
		GameObject.Find("Girls").GetComponent<Animator>().Play("round2");
	}

	void Bella(){
		Debug.Log ("bella is calling");
		GameObject.Find("Bella (1)").GetComponent<AudioSource>().Play();
	}

	void Round_3(){
		GameObject.Find("Girls").GetComponent<Animator>().Play("round3");
	}

	void lilly(){
		// GameObject.Find returns only active objects, so "lilly" must stay active, with just its
		// renderer hidden, to be found.
		GameObject.Find("lilly").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("lilly (1)").GetComponent<AudioSource>().Play();

	}

	void Round_4(){
		GameObject.Find("Girls").GetComponent<Animator>().Play("round4");
	}

	void ella(){
		GameObject.Find("ella").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("Ella (1)").GetComponent<AudioSource>().Play();
	}

	void Round_1(){
		GameObject.Find("Girls").GetComponent<Animator>().Play("Girls_Selection_Anime");
	}

	void jenny(){
		GameObject.Find("jenny").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("jenny (1)").GetComponent<AudioSource>().Play();
	}
}
