/*
 * A draggable tool. Pressing it copies its chosen item numbers into GameManager, starts sounds,
 * particles, animation and sprite swaps, and moves the arrow onward. While dragged it follows the
 * pointer, and inside Rects[1] it spawns a depth_mask clone under instaniate_objet on each drag
 * frame. Releasing snaps it back and undoes the press effects. A grid of limit objects is tiled
 * over Rects[0] in Awake. When another tool was released last, pressing this one destroys the
 * clones and the grid, rebuilds the grid and resets the CollissionScript1 progress on this object.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;



[RequireComponent(typeof( PolygonCollider2D))]
public class Drag_Cleaning : MonoBehaviour{
	
	/// <summary>
	/// Only its z is read, as the depth for ScreenToWorldPoint; nothing here assigns it, so that
	/// depth is 0.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	/// <summary>
	/// Rects[0] is the area tiled in OnMouseDown1 and Rects[1] the drag spawn area, so a non-empty
	/// array needs at least two entries.
	/// </summary>
	public GameObject[] Rects;
	public GameObject Particles;
	public GameObject fixed_position;

	public AudioSource tool_voice_sound;
	public AudioSource tool_fix_sound;
	public AudioSource tool_working_sound;


	public GameObject Where_To_Tool_Work;
	public AudioSource sound_isplay;
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;


	public ParticleSystem shower_particles ;
	public ParticleSystem mobility_particles ;
	public GameObject sprite_change;
	public string folder_name = string.Empty;
	public string onMouseDownSprite = string.Empty;
	public string onMouseUpSprite = string.Empty;


	public string folder_name1 = string.Empty;
	public string onMouseDownSprite1 = string.Empty;
	public string onMouseUpSprite1 = string.Empty;
	public GameObject sprite_change1;



	public GameObject depth_mask;

	/// <summary>
	/// This prefab is cloned once per whole world unit over Rects[0], with each clone parented
	/// under empty.
	/// </summary>
	public GameObject limit_object_instantiate;
   public GameObject empty;
	public GameObject instaniate_position;
	bool grid_built;
	bool mouse_down;
	/// <summary>
	/// Turns on the reset branch on press and records this tool's name as old_name on release.
	/// </summary>
	public bool reset_on_off ;
	public GameObject instaniate_objet;
	public string multi_tool_name = "multi_tool";
	public GameObject power1;
	public GameObject power2;
	public GameObject power3;
	public GameObject power4;

	//stuffs
	public int face_powder = 1;
	public int eyes_brow = 1;
	public int eye_shadow;
	public int eyeliner = 1;
	public int maskara = 1;
	public int blushes = 1;
	public int lipstick = 1;

	/// <summary>
	/// Each of on_off1 to on_off7 lets OnMouseDown copy one item number into GameManager, in the
	/// order face_powder, eyes_brow, eye_shadow, eyeliner, maskara, blushes, lipstick.
	/// </summary>
	public bool on_off1;
	public bool on_off2;
	public bool on_off3;
	public bool on_off4;
	public bool on_off5;
	public bool on_off6;
	public bool on_off7;


	/// <summary>
	/// The down event fires at the end of a press and of OnMouseDown1, the move event on every drag
	/// frame, and the up event on release; each is null with no subscriber.
	/// </summary>
	public event System.Action ActionDownEvent;

	public event System.Action ActionMoveEvent;

	public event System.Action ActionUpEvent;
	/// <summary>
	/// Counts grid cells spawned and is never reset, so it keeps growing across rebuilds.
	/// </summary>
	public int coutner;






	/// <summary>
	/// Records this tool as the last one used and builds the grid before any press.
	/// </summary>
	void Awake(){

		GameManager.Instance.old_name = multi_tool_name;
		OnMouseDown1 ();
	}



	void Start(){

		if (tool_voice_sound) {
			tool_voice_sound.Play ();
		}

		if (arrowSelf_position) {
			// The arrow starts at this tool's own position.
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}


	}

	/// <summary>
	/// Unity runs OnMouseDown as a coroutine when it returns IEnumerator, which lets the reset path
	/// wait between steps.
	/// </summary>
	IEnumerator OnMouseDown(){
		
		mouse_down = true;
		// The pointer-to-object offset keeps the tool from jumping onto the pointer when dragging
		// starts.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		// setPosOnUP is a static Vector2, so it drops z and is shared by every tool; OnMouseUp
		// puts the tool back there.
		setPosOnUP = gameObject.transform.position;

		if (on_off1) {
			GameManager.Instance.face_powder = face_powder;
		}

		if (on_off2) {
			GameManager.Instance.eyes_brow = eyes_brow;
		}

		if (on_off3) {
			GameManager.Instance.eye_shadow = eye_shadow;
		}

		if (on_off4) {
			GameManager.Instance.eyeliner = eyeliner;
		}

		if (on_off5) {
			GameManager.Instance.maskara = maskara;
		}

		if (on_off6) {
			GameManager.Instance.blushes = blushes;
		}

		if (on_off7) {
			GameManager.Instance.lipstick = lipstick;
		}



		// The reset runs only when another tool was released last; the very first press just
		// clears old_names, and pressing the same tool again keeps the work.
		if (reset_on_off) {
			power1.SetActive (true);
			power2.SetActive (false);
			power3.SetActive (false);


			if (GameManager.Instance.old_names ) {
				print ("first time");
				GameManager.Instance.old_names = false;
			}


			else if (gameObject.name == GameManager.Instance.old_name) {

				print ("nothing to say");
			}


			else {

				
				print ("nothing to say.....................");
				// Destroy is deferred to the end of the frame, so childCount and the child indices
				// stay fixed and the loop reaches every child.
				for (int i = 0; i < instaniate_objet.transform.childCount; i++) {


					Destroy (instaniate_objet.transform.GetChild (i).gameObject);


				}





				for (int i = 0; i < empty.transform.childCount; i++) {


					Destroy (empty.transform.GetChild (i).gameObject);


				}



				// Clearing grid_built lets OnMouseDown1 build the grid again.
				grid_built = false;

				OnMouseDown1 ();


				// After this wait the destroys above have taken effect, so GetComponentsInChildren
				// below no longer counts objects they removed.
				yield return new WaitForSeconds (0.1f);

				power1.SetActive (true);
				power2.SetActive (false);
				power3.SetActive (false);


				// With fill and step at zero, the bar is empty and hits add nothing while the
				// limit is recounted.
				GetComponent<CollissionScript1> ().green_image_value = 0;
				GetComponent<CollissionScript1> ().green_image_value_temp = 0;



				GetComponent<CollissionScript1> ().CollisionCounterLimit = GetComponent<CollissionScript1> ().check_component.GetComponentsInChildren<Collider2D> ().Length;

				GetComponent<CollissionScript1> ().collisionCounter = 0;


				yield return new WaitForSeconds (0.1f);

				// The step comes from the new limit; for example, 5 colliders give 0.2 per hit.
				GetComponent<CollissionScript1> ().green_image_value_temp = 1f / GetComponent<CollissionScript1> ().CollisionCounterLimit;

				// A release during the waits has already undone the press, so its effects don't start.
				if (!mouse_down) {
					yield break;
				}





			}


		}











		// These press effects run on every press, after the reset branch if it ran and the button
		// is still held.
		if (tool_working_sound) {
			tool_working_sound.Play ();
		}


		if (shower_particles) {
			shower_particles.Play ();
		}
		if (mobility_particles) {
			mobility_particles.Play ();
		}

		if (Particles) {
		
			Instantiate (Particles, gameObject.transform.position, Quaternion.identity);


		}


		// While the tool is in use, the arrow moves to the next target.
		if (arrowNext_position) {
			downArrow (arrowNext_position.position.x, arrowNext_position.position.y);
		}






		if (gameObject.GetComponent<tk2dSpriteAnimator> ()) {

			gameObject.GetComponent<tk2dSpriteAnimator> ().Play ();
		}

		if (Where_To_Tool_Work) {

			Where_To_Tool_Work.SetActive (true);
		}

		// The path is folder_name + "/" + onMouseDownSprite, so folder "tools" with name
		// "brush_on" loads "tools/brush_on"; a missing asset loads null.
		if (sprite_change) {
			
			if (sprite_change.GetComponent<Image> ()) {

				sprite_change.GetComponent<Image> ().sprite = Resources.Load<Sprite> (folder_name + "/" + onMouseDownSprite);

			}


			if (sprite_change.GetComponent<SpriteRenderer> ()) {

				sprite_change.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (folder_name + "/" + onMouseDownSprite);

			}





		}

		// sprite_change1 is also made visible here and hidden again on release.
		if (sprite_change1) {

			if (sprite_change1.GetComponent<Image> ()) {

				sprite_change1.GetComponent<Image> ().sprite = Resources.Load<Sprite> (folder_name1 + "/" + onMouseDownSprite1);
				sprite_change1.GetComponent<Image> ().enabled = true;

			}


			if (sprite_change1.GetComponent<SpriteRenderer> ()) {

				sprite_change1.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (folder_name1 + "/" + onMouseDownSprite1);
				sprite_change1.GetComponent<SpriteRenderer> ().enabled = true;
			}





		}



		if (ActionDownEvent != null) {

			ActionDownEvent();
		}

	
	}

	 

	void OnMouseDrag(){


		// The same depth and offset as on press keep the grab point under the pointer.
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;

		transform.position = curPosition;







		// The strict comparisons make the spawn area the open interior of Rects[1]'s renderer
		// bounds, and leaving it on any side stops the loop sound.
		if (Rects.Length > 0) {

			if (curPosition.x > Rects [1].GetComponent<Renderer> ().bounds.min.x) {
				if(curPosition.x < Rects [1].GetComponent<Renderer> ().bounds.max.x){
					if(curPosition.y > Rects [1].GetComponent<Renderer> ().bounds.min.y) {
						if(curPosition.y < Rects [1].GetComponent<Renderer> ().bounds.max.y) {

							// While GameManager's depthMaskObjectNotInstansited is set, the area
							// stays silent and spawns nothing. Otherwise each drag frame inside it
							// plays the sound, hides the arrow and spawns one depth_mask.
							if (GameManager.Instance.depthMaskObjectNotInstansited) {

								if (sound_isplay) {

									if (sound_isplay.isPlaying) {
										sound_isplay.Stop ();
									}

								}

							} else {

								if (sound_isplay) {

									if (!sound_isplay.isPlaying) {

										sound_isplay.Play ();
									}

								}


								if (Arrow) {

									Arrow.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								}


								//instantiate


								if (instaniate_position) {




									// When instaniate_position is set, every clone appears at that
									// fixed point; without it, a clone appears at the pointer
									// position with z 0.
									GameObject clone_another = Instantiate (depth_mask, instaniate_position.transform.position, Quaternion.identity);


									if (instaniate_objet) {

										clone_another.transform.parent = instaniate_objet.transform;
									}







								} else {

									GameObject clone_another = Instantiate (depth_mask, new Vector3 (curPosition.x, curPosition.y, 0f), Quaternion.identity);


									if (instaniate_objet) {

										clone_another.transform.parent = instaniate_objet.transform;
									}



								}

							}
						}

						else {



							if (sound_isplay) {

								if (sound_isplay.isPlaying) {

									sound_isplay.Stop ();
								}

							}


						}
					} else {



						if (sound_isplay) {

							if (sound_isplay.isPlaying) {
								sound_isplay.Stop ();
							}

						}


					}




				} else {



					if (sound_isplay) {

						if (sound_isplay.isPlaying) {
							sound_isplay.Stop ();
						}

					}


				}





			} else {

				if (sound_isplay) {

					if (sound_isplay.isPlaying) {
						sound_isplay.Stop ();
					}

				}


			}



		













		}






		if (ActionMoveEvent != null) {

			ActionMoveEvent();
		}



		
	}

	/// <summary>
	/// Undoes the press by reversing each effect OnMouseDown started, and returns the tool to where
	/// it was pressed.
	/// </summary>
	void OnMouseUp(){

		mouse_down = false;
		Cursor.visible = true;

		// Converting the Vector2 back sets z to 0.
		gameObject.transform.position = setPosOnUP;

		if (reset_on_off) {
			// Recording the released tool lets the next press of a different tool detect the
			// switch.
			GameManager.Instance.old_name = gameObject.name;
		}





		if (tool_working_sound) {
			tool_working_sound.Stop ();
		}

		if (shower_particles) {
			shower_particles.Stop ();
		}
		if (mobility_particles) {
			mobility_particles.Stop ();
		}
		if (arrowSelf_position) {
			// The arrow returns to this tool's own position, as in Start.
			downArrow (arrowSelf_position.position.x, arrowSelf_position.position.y);
		}

		if (GetComponent<tk2dSpriteAnimator> ()) {

			GetComponent<tk2dSpriteAnimator> ().Stop ();
		}

		if (Where_To_Tool_Work) {

			Where_To_Tool_Work.SetActive (false);
		}

		if (tool_working_sound) {
			tool_working_sound.Stop ();
		}


		if (sprite_change) {			

			if (sprite_change.GetComponent<SpriteRenderer> ()) {


				sprite_change.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (folder_name + "/" + onMouseUpSprite);

			}



			if (sprite_change.GetComponent<Image> ()) {

				sprite_change.GetComponent<Image> ().sprite = Resources.Load<Sprite> (folder_name + "/" + onMouseUpSprite);
			}


		}

		// sprite_change1 is only hidden, not given another sprite.
		if (sprite_change1) {

			if (sprite_change1.GetComponent<Image> ()) {

				sprite_change1.GetComponent<Image> ().enabled = false;

			}


			if (sprite_change1.GetComponent<SpriteRenderer> ()) {

				sprite_change1.GetComponent<SpriteRenderer> ().enabled = false;
			}





		}

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}





	}

	/// <summary>
	/// Builds the grid over Rects[0] in steps of one world unit from min to max inclusive: bounds
	/// from x 0 to 3.5 and y 0 to 2 give x 0, 1, 2, 3 and y 0, 1, 2, for 12 clones. It updates
	/// offset and raises ActionDownEvent even when the grid already exists.
	/// </summary>
	void OnMouseDown1(){

		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

// grid_built keeps the grid from being built twice until the reset branch clears it.
if (!grid_built) {
			
	grid_built = true;
	for (float i = Rects [0].GetComponent<Renderer> ().bounds.min.x; i <= Rects [0].GetComponent<Renderer> ().bounds.max.x; i = i + 1) {



					
		for (float j = Rects [0].GetComponent<Renderer> ().bounds.min.y; j <=  Rects [0].GetComponent<Renderer> ().bounds.max.y; j = j + 1) {

		coutner++;



GameObject clone_another = Instantiate (limit_object_instantiate, new Vector3 (i, j, 0f), Quaternion.identity);

						clone_another.transform.parent = empty.transform;


		}



	}


}


		if (ActionDownEvent != null) {

			ActionDownEvent();
		}



	
	}

	public static Vector2  setPosOnUP;



	/// <summary>
	/// Hides the arrow, stops its tweens and removes both effect components. It then moves the
	/// arrow to (pX, pY), adds a fresh DownArrowEffect and makes it visible.
	/// </summary>
	public void downArrow(float pX, float pY) {
		if (Arrow) {

			Arrow.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
			iTween.Stop (Arrow);

			if (Arrow.GetComponent<DownArrowEffect> () != null) {

				Destroy (Arrow.GetComponent<DownArrowEffect> ());

			}


			if (Arrow.GetComponent<LeftArrowEffect> () != null) {

				Destroy (Arrow.GetComponent<LeftArrowEffect> ());

			}



			Arrow.transform.position = new Vector2 (pX, pY);
			Arrow.AddComponent<DownArrowEffect> ();
			Arrow.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
			
		}
	}



	/// <summary>
	/// Stops the running effects and hides the arrow, like part of OnMouseUp, but leaves position,
	/// sprites and events alone.
	/// </summary>
	public void Functionality_Off(){
	
		if (tool_working_sound) {
			tool_working_sound.Stop ();
		}

		if (shower_particles) {
			shower_particles.Stop ();
		}
		if (mobility_particles) {
			mobility_particles.Stop ();
		}
		if (Arrow) {


			Arrow.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

		}

		if (GetComponent<tk2dSpriteAnimator> ()) {

			GetComponent<tk2dSpriteAnimator> ().Stop ();
		}

		if (Where_To_Tool_Work) {

			Where_To_Tool_Work.SetActive (false);
		}

	}



}
