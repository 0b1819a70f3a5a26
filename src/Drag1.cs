/*
 * Lets the player drag a 2D tool sprite with the mouse, dropping paint or snapping the tool into
 * place. OnMouseDown saves the start position in the static setPosOnUP, which every Drag1 shares,
 * and the sorting order in GameManager.Instance.Old_Layer, then starts sounds, particles and the
 * arrow. OnMouseDrag moves the tool each frame. Inside the first Rects bounds it spawns paint and
 * may snap the tool and advance GameManager's shared drag counter. OnMouseUp sends the tool back
 * and undoes the effects. The four events let other scripts react to each phase.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider2D))]
public class Drag1 : MonoBehaviour {

	private Vector3 screenPoint;
	private Vector3 offset;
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
	public int drag_counting;
	public GameObject[] color_paint_child;
	public GameObject paint_object;
	public string folder_name = "";
	public string onMouseDownSprite = "";
	public string onMouseUpSprite = "";
	public string function_Name = "";
	public int drag_couting_limit = 1000;

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	public event Action actionpointevetn;

	void Start () {
		if (tool_voice_sound) {
			AudioSource source = gameObject.AddComponent<AudioSource>();
			source.playOnAwake = false;
			GetComponent<AudioSource>().PlayOneShot(tool_voice_sound);
		}
		if (arrowSelf_position) {
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
		// Setting a down-sprite name makes this object itself the sprite-swap target, replacing
		// any sprite_change set in the Inspector.
		if (onMouseDownSprite != "") {
			sprite_change = gameObject;
		}
		// Copies the shared counter once at start; later increments go only to GameManager, not to
		// this field.
		drag_counting = GameManager.Instance.drag_couting;
	}

	public void OnPointerEnter () {
		Debug.Log("OnPointerEnter called.");
		if (actionpointevetn != null) {
			actionpointevetn();
		}
	}

	public void OnMouseDown () {
		// The offset keeps the grab point under the pointer, so the tool follows the pointer's
		// movement instead of its pivot jumping to the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		// Old_Layer is one shared slot, so OnMouseUp restores whatever sortingOrder the most
		// recent OnMouseDown saved.
		GameManager.Instance.Old_Layer = gameObject.GetComponent<SpriteRenderer>().sortingOrder;
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = 100;
		if (tool_working_sound) {
			tool_working_sound.Play();
		}
		if (shower_particles) {
			shower_particles.Play();
		}
		if (mobility_particles) {
			mobility_particles.Play();
		}
		if (toolPick_Particles) {
			Instantiate(toolPick_Particles, gameObject.transform.position, Quaternion.identity);
		}
		if (arrowNext_position) {
			downArrow(arrowNext_position.position.x, arrowNext_position.position.y);
		}
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive(true);
		}
		if (sprite_change) {
			sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseDownSprite);
		}
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}

	public void OnMouseDrag () {
		Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 dragPosition = Camera.main.ScreenToWorldPoint(mousePoint) + offset;
		gameObject.transform.position = dragPosition;
		// Only the first Rects entry is tested, on x and y with strict inequalities, so a point
		// exactly on an edge counts as outside and z is ignored.
		if (Rects.Length != 0) {
			Bounds rectBounds = Rects[0].GetComponent<Renderer>().bounds;
			if (dragPosition.x > rectBounds.min.x && dragPosition.x < rectBounds.max.x
				&& dragPosition.y > rectBounds.min.y && dragPosition.y < rectBounds.max.y
				&& !GameManager.Instance.depthMaskObjectNotInstansited) {
				// OnMouseDrag runs every frame while the button is held, so a new paint instance
				// is spawned at z 0 on each frame inside the rect. color_paint_child[0] needs a
				// child to act as its parent.
				GameObject paint = Instantiate(paint_object, new Vector3(dragPosition.x, dragPosition.y, 0f), Quaternion.identity);
				paint.transform.parent = color_paint_child[0].transform.GetChild(0).transform;
				if (tool_fix_sound) {
					// Adds an AudioSource on first use when Start added none because
					// tool_voice_sound was empty.
					if (GetComponent<AudioSource>() == null) {
						AudioSource source = gameObject.AddComponent<AudioSource>();
						source.playOnAwake = false;
					}
					GetComponent<AudioSource>().PlayOneShot(tool_fix_sound);
				}
				if (Arrow) {
					Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
				}
				// Snapping copies position, rotation, scale and sorting order from fixed_position,
				// removes Drag_Latest and enables Oil_Rotate_Latest if present.
				if (fixed_position) {
					gameObject.transform.position = fixed_position.transform.position;
					gameObject.transform.localRotation = fixed_position.transform.localRotation;
					gameObject.transform.localScale = fixed_position.transform.localScale;
					gameObject.GetComponent<SpriteRenderer>().sortingOrder = fixed_position.GetComponent<SpriteRenderer>().sortingOrder;
					Destroy(gameObject.GetComponent<Drag_Latest>());
					if (gameObject.GetComponent<Oil_Rotate_Latest>()) {
						gameObject.GetComponent<Oil_Rotate_Latest>().enabled = true;
					}
					if (fixed_Particles) {
						Instantiate(fixed_Particles, gameObject.transform.position, Quaternion.identity);
					}
					if (fixed_object_parent) {
						gameObject.transform.parent = fixed_object_parent.transform;
					}
					if (target_object) {
						GameManager.Instance.drag_couting++;
						// The message is sent only when the shared count equals drag_couting_limit
						// exactly. With a limit of 3 it fires on the third increment, counted
						// across all tools.
						if (GameManager.Instance.drag_couting == drag_couting_limit) {
							target_object.SendMessage(function_Name);
						}
					}
				}
			}
		}
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}

	public void OnMouseUp () {
		Cursor.visible = true;
		// setPosOnUP is a Vector2, so the restored position always has z 0.
		gameObject.transform.position = setPosOnUP;
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = GameManager.Instance.Old_Layer;
		if (tool_working_sound) {
			tool_working_sound.Stop();
		}
		if (shower_particles) {
			shower_particles.Stop();
		}
		if (mobility_particles) {
			mobility_particles.Stop();
		}
		if (arrowSelf_position) {
			downArrow(arrowSelf_position.position.x, arrowSelf_position.position.y);
		}
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive(false);
		}
		if (sprite_change) {
			sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseUpSprite);
		}
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}

	/// <summary>
	/// Resets the arrow: hides it, stops its iTween animations, removes any arrow effect
	/// components, moves it to (pX, pY), adds a fresh DownArrowEffect and makes it opaque.
	/// </summary>
	public void downArrow (float pX, float pY) {
		if (Arrow) {
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			iTween.Stop(Arrow);
			if (Arrow.GetComponent<DownArrowEffect>() != null) {
				Destroy(Arrow.GetComponent<DownArrowEffect>());
			}
			if (Arrow.GetComponent<LeftArrowEffect>() != null) {
				Destroy(Arrow.GetComponent<LeftArrowEffect>());
			}
			Arrow.transform.position = new Vector2(pX, pY);
			Arrow.AddComponent<DownArrowEffect>();
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Stops the working sound and particles and hides the arrow and the work area, without moving
	/// the tool or restoring its sorting order.
	/// </summary>
	public void Functionality_Off () {
		if (tool_working_sound) {
			tool_working_sound.Stop();
		}
		if (shower_particles) {
			shower_particles.Stop();
		}
		if (mobility_particles) {
			mobility_particles.Stop();
		}
		if (Arrow) {
			Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		}
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive(false);
		}
	}
}
