/*
 * Dresses the result scene. Each makeup slot gets a sprite loaded from Resources, using a folder
 * for that slot and the number the tools stored in GameManager; for example, lipstick 3 loads
 * "lipstick_dragon/3".
 */
using UnityEngine;

public class Scene_01 : MonoBehaviour {

public GameObject maskara;
public GameObject lipstick;
public GameObject blushes;
public GameObject eyeliner;
public GameObject eyes_brow;
public GameObject face_powder;
public GameObject eyes_shadow;
public GameObject head_hair;


public GameObject dust_face;


	// Use this for initialization
	void Start () {

	maskara.GetComponent<SpriteRenderer> ().sprite =  Resources.Load<Sprite> ("maskera_dragon/" +GameManager.Instance.maskara);
	lipstick.GetComponent<SpriteRenderer> ().sprite =  Resources.Load<Sprite> ("lipstick_dragon/" +GameManager.Instance.lipstick);
	blushes.GetComponent<SpriteRenderer> ().sprite =  Resources.Load<Sprite> ("blush_dragon/" +GameManager.Instance.blushes);
	eyeliner.GetComponent<SpriteRenderer> ().sprite =  Resources.Load<Sprite> ("eyes_liner_dragon/" +GameManager.Instance.eyeliner);
	eyes_brow.GetComponent<SpriteRenderer> ().sprite =  Resources.Load<Sprite> ("dragon_eyes_brow1/" +GameManager.Instance.eyes_brow);
	face_powder.GetComponent<SpriteRenderer> ().sprite =  Resources.Load<Sprite> ("dragon_facepoweder/" +GameManager.Instance.face_powder);
	 eyes_shadow.GetComponent<SpriteRenderer> ().sprite =  Resources.Load<Sprite> ("shades_dragon/" +GameManager.Instance.eye_shadow);


		// Hair and the dust layer are optional, while the slots above are used without null
		// checks.
		if (head_hair) {
			head_hair.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("hairs/" + GameManager.Instance.Head_Hair_Number);
		}




		if (dust_face) {
			// dust_face uses the same folder and number as face_powder, so both show the same
			// sprite.
			dust_face.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("dragon_facepoweder/" + GameManager.Instance.face_powder);
		}
	
	
	}
	


	// Update is called once per frame
	void Update () {
	
	}
}
