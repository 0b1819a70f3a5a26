/*
 * Lets a tool object be dragged with the pointer through Unity's EventSystem callbacks.
 * OnBeginDrag stores the grab offset and the start position, then starts this tool's sound,
 * particles and pressed sprite. OnDrag moves the object each frame. When the cursor is inside the
 * first Rects renderer and the GameManager flag is false, it snaps the object onto fixed_position
 * and removes this handler. OnEndDrag puts the object back at the start position and stops what
 * OnBeginDrag started.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Drag handler for a tool sprite: follows the pointer, snaps into place inside the first Rects
/// bounds, removing this handler, and counts completed snaps on the shared GameManager.
/// </summary>
public class test_drag : EventTrigger {

	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Static, so every test_drag instance shares one start position and each OnBeginDrag
	/// overwrites it.
	/// </summary>
	public static Vector2 setPosOnUP;
	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	public GameObject[] Rects;
	public GameObject toolPick_Particles;
	public GameObject fixed_Particles;
	public GameObject fixed_position;
	public AudioClip tool_voice_sound;
	public AudioClip tool_fix_sound;
	public AudioSource tool_working_sound;
	public GameObject Where_To_Tool_Work;
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;
	public ParticleSystem shower_particles;
	public ParticleSystem mobility_particles;
	public GameObject sprite_change;
	public GameObject target_object;
	public GameObject fixed_object_parent;
	public string folder_name = string.Empty;
	public string onMouseDownSprite = string.Empty;
	public string onMouseUpSprite = string.Empty;

	public string function_Name = string.Empty;

	public int drag_counting;
	public int drag_couting_limit = 1000;

	public override void OnBeginDrag(PointerEventData data){


		Debug.Log ("OnBeginDrag called.");
		// screenPoint is never assigned here, so its z stays 0. The offset keeps the grab point
		// under the cursor: object at (2,1) and pointer at (1.5,1) give an offset of (0.5,0), so a
		// later pointer at (3,2) puts the object at (3.5,2).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;

		if (tool_working_sound) {

			tool_working_sound.Play ();
		}

		if (shower_particles) {
			shower_particles.Play ();
		}

		if (mobility_particles) {
			mobility_particles.Play ();
		}

		if (toolPick_Particles) {
			Instantiate (toolPick_Particles ,gameObject.transform.position,Quaternion.identity);
		}

		if (arrowNext_position) {
		}

		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive(true);
		}

		if (sprite_change) {
			// Resources.Load returns null when no sprite exists at folder_name/onMouseDownSprite,
			// which leaves the renderer with no sprite.
			sprite_change.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (folder_name +"/"+ onMouseDownSprite);
		}
	}

	/// <summary>
	/// These overrides do not call the base EventTrigger methods, so any entries set for these
	/// events in the EventTrigger inspector list are not run.
	/// </summary>
	public override void OnCancel(BaseEventData data){
		Debug.Log ("OnCancel called.call heree.......................yes");
	}

	public override void OnDeselect(BaseEventData data){
		Debug.Log ("OnDeselect called.");
	}

	public override void OnDrag(PointerEventData data){

		Debug.Log ("OnDrag called.");
		Vector3 cursorPoint =  new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint (cursorPoint) + offset;
		gameObject.transform.position = cursorPosition;

		// Needs a scene object named cow, because Find returns null otherwise and GetComponent
		// then throws. Alpha 0 hides that object on every drag frame.
		GameObject.Find("cow").GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);

		Debug.Log ("testtttt");
		// Only Rects[0] is tested; further elements are ignored.
		if (Rects.Length != 0) {
				
				// The comparisons are strict, so a cursor exactly on an edge of the bounds does
				// not count as inside.
				if (cursorPosition.x > Rects [0].GetComponent<Renderer> ().bounds.min.x) {
					if (cursorPosition.x < Rects [0].GetComponent<Renderer> ().bounds.max.x) {
						if (cursorPosition.y > Rects [0].GetComponent<Renderer> ().bounds.min.y) {
							if (cursorPosition.y < Rects [0].GetComponent<Renderer> ().bounds.max.y) {
								// Snapping can only happen while this GameManager flag is false.
								if (GameManager.Instance.depthMaskObjectNotInstansited == false) {

									Debug.Log ("testtttt");

					
									GameObject.Find ("cow").GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);

									if (tool_fix_sound) {
										// An AudioSource is added only when the tool has none;
										// PlayOneShot goes through the first one GetComponent finds.
										if (GetComponent<AudioSource> () == null) {
											AudioSource m_AudioSource = gameObject.AddComponent<AudioSource> ();
											m_AudioSource.playOnAwake = false;
										}
										GetComponent<AudioSource> ().PlayOneShot (tool_fix_sound);
									}

									if (Arrow) {
										Arrow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
									}

									if (fixed_position) {
										gameObject.transform.position = fixed_position.transform.position;
										gameObject.transform.localRotation = fixed_position.transform.localRotation;
										gameObject.transform.localScale = fixed_position.transform.localScale;
										// Copying sortingOrder makes the snapped tool draw at the
										// same layer as its target spot.
										gameObject.GetComponent<SpriteRenderer> ().sortingOrder = fixed_position.GetComponent<SpriteRenderer> ().sortingOrder;
										// Destroy takes effect at the end of the frame, so the
										// rest of this block still runs. The tool stops reacting
										// to further drags once the handler is gone.
										Destroy (gameObject.GetComponent<test_drag> ());

										if (gameObject.GetComponent<Oil_Rotate_Latest> ()) {
											gameObject.GetComponent<Oil_Rotate_Latest> ().enabled = true;
										}

										if (fixed_Particles) {
											Instantiate (fixed_Particles, gameObject.transform.position, Quaternion.identity);
										}

										if (fixed_object_parent) {
											// Setting transform.parent keeps the world position,
											// so the snap already applied stays in place.
											gameObject.transform.parent = fixed_object_parent.transform;
										}

										if (target_object) {
											// The count lives on the shared GameManager, so snaps
											// from all tools that have a target_object add to it.
											GameManager.Instance.drag_couting++;
											// The test is for equality, so the message is sent
											// once. For example, with a limit of 3 the third snap
											// triggers function_Name, and later snaps pass the
											// limit without sending it again.
											if (GameManager.Instance.drag_couting == drag_couting_limit) {

												target_object.SendMessage (function_Name);
											}
										}

									}
							
						}
					}
				}
			}
		}
	}

		if (Application.loadedLevel == 3) {
		}

		if (Application.loadedLevel == 4) {

		}
	}

	public override void OnDrop(PointerEventData data){
		Debug.Log ("OnDrop called.");
	}

	public override void OnEndDrag(PointerEventData data){

		Debug.Log ("OnEndDrag called.");
		Cursor.visible = true;
		// The object always returns to the start position stored by OnBeginDrag.
		gameObject.transform.position = setPosOnUP;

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
		}

		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive (false);
		}
			
		if (sprite_change) {
			// This restores the released sprite from folder_name/onMouseUpSprite, mirroring the
			// swap in OnBeginDrag.
			sprite_change.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (folder_name +"/"+ onMouseUpSprite);
		}
	}

	public override void OnInitializePotentialDrag(PointerEventData data){
		Debug.Log ("OnInitializePotentialDrag called.");
	}

	public override void OnMove(AxisEventData data){
		Debug.Log ("OnMove called.");
	}

	/// <summary>
	/// An empty override here still stops EventTrigger from running entries configured for this
	/// event.
	/// </summary>
	public override void OnPointerClick(PointerEventData data){
	}

	public override void OnPointerDown(PointerEventData data){
	}

	public override void OnPointerEnter(PointerEventData data){
	}

	public override void OnPointerExit(PointerEventData data){
	}

	public override void OnPointerUp(PointerEventData data){
	}

	public override void OnScroll(PointerEventData data){
		Debug.Log ("OnScroll called.");
	}

	public override void OnSelect(BaseEventData data){
		Debug.Log ("OnSelect called.");
	}

	public override void OnSubmit(BaseEventData data){
		Debug.Log ("OnSubmit called.");
	}

	public override void OnUpdateSelected(BaseEventData data){
	}
}
