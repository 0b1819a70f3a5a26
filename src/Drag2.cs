/*
 * Drags a tool sprite with the mouse, paints or snaps it inside a target rect, and adds
 * paint-panel and scroll handling. OnMouseDown saves the start position in setPosOnUP1 when
 * assigned, otherwise in the static setPosOnUP. It also stores the sorting order and name in
 * GameManager, activates the panel chosen by active_paint_style and locks horizontal scrolling of
 * scroll_stop_start. OnMouseDrag moves the tool, spawns paint at its first child inside the first
 * Rects bounds, and may snap it and advance GameManager's shared counter. OnMouseUp restores
 * position, sorting and sprite, passes the paint style to the paint_remove tool and unlocks
 * scrolling.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour {

	private Vector3 screenPoint;
	private Vector3 offset;
	public static Vector2 setPosOnUP;
	public GameObject setPosOnUP1;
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
	public GameObject paint_Object_Panels;
	public GameObject paint_object;
	public GameObject paint_remove;
	public GameObject scroll_stop_start;
	public string folder_name = "";
	public string onMouseDownSprite = "";
	public string onMouseUpSprite = "";
	public string function_Name = "";
	public int drag_couting_limit = 1000;
	public int active_paint_style = -1;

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
		drag_counting = GameManager.Instance.drag_couting;
	}

	public void OnPointerEnter () {
		Debug.Log("OnPointerEnter called.");
		if (actionpointevetn != null) {
			actionpointevetn();
		}
	}

	public void OnMouseDown () {
		// The offset keeps the grab point under the pointer, so the tool moves with the pointer
		// instead of jumping its pivot to the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// A per-object marker avoids the static field that every Drag2 shares; the marker object
		// itself is moved to record the start.
		if (setPosOnUP1) {
			setPosOnUP1.transform.position = gameObject.transform.position;
		} else {
			setPosOnUP = gameObject.transform.position;
		}
		GameManager.Instance.Old_Layer = gameObject.GetComponent<SpriteRenderer>().sortingOrder;
		// 1001 lifts the dragged tool above other sprites; OnMouseUp puts back the value saved in
		// the shared Old_Layer slot, which the latest OnMouseDown wrote.
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1001;
		GameManager.Instance.old_name = gameObject.name;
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
			// The sprite may sit on a UI Image or a SpriteRenderer, so both are checked and each
			// one present is updated.
			if (sprite_change.GetComponent<Image>()) {
				sprite_change.GetComponent<Image>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseDownSprite);
			}
			if (sprite_change.GetComponent<SpriteRenderer>()) {
				sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseDownSprite);
			}
		}
		// active_paint_style must be a valid child index of paint_Object_Panels here, because the
		// default -1 makes GetChild throw. The selected panel becomes color_paint_child[0], under
		// whose first child paint is parented.
		if (paint_Object_Panels) {
			paint_Object_Panels.GetComponent<SetActiveAndDeAective>().Active_Deactive(active_paint_style);
			color_paint_child[0] = paint_Object_Panels.transform.GetChild(active_paint_style).gameObject;
		}
		// Turning off horizontal scrolling keeps the ScrollRect still while the tool is dragged;
		// OnMouseUp turns it back on.
		if (scroll_stop_start) {
			scroll_stop_start.GetComponent<ScrollRect>().horizontal = false;
		}
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}

	public void OnMouseDrag () {
		Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 dragPosition = Camera.main.ScreenToWorldPoint(mousePoint) + offset;
		gameObject.transform.position = dragPosition;
		// Only the first Rects entry is tested, on x and y with strict inequalities, so edge
		// points count as outside and z is ignored.
		if (Rects.Length != 0) {
			Bounds rectBounds = Rects[0].GetComponent<Renderer>().bounds;
			if (dragPosition.x > rectBounds.min.x && dragPosition.x < rectBounds.max.x
				&& dragPosition.y > rectBounds.min.y && dragPosition.y < rectBounds.max.y
				&& !GameManager.Instance.depthMaskObjectNotInstansited) {
				if (paint_object) {
					// Paint appears at the tool's first child, so the tool needs at least one
					// child. One instance is spawned on every drag frame inside the rect.
					GameObject paint = Instantiate(paint_object, gameObject.transform.GetChild(0).gameObject.transform.position, Quaternion.identity);
					paint.transform.parent = color_paint_child[0].transform.GetChild(0).transform;
				}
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
						// The message fires only when the count shared by all tools equals
						// drag_couting_limit exactly. With a limit of 2, the second increment from
						// any tool sends it.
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
		if (setPosOnUP1) {
			// Without a marker, the static Vector2 is used and the restored z becomes 0.
			gameObject.transform.position = setPosOnUP1.transform.position;
		} else {
			gameObject.transform.position = setPosOnUP;
		}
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
			if (sprite_change.GetComponent<SpriteRenderer>()) {
				sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseUpSprite);
			}
			if (sprite_change.GetComponent<Image>()) {
				sprite_change.GetComponent<Image>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseUpSprite);
			}
		}
		// Hands the chosen style to the paint_remove tool's Drag2. When that tool has exactly two
		// children, the CollissionScript on the second child is pointed at the same panel, so it
		// removes objects from that panel's hierarchy.
		if (paint_remove) {
			paint_remove.GetComponent<Drag2>().active_paint_style = active_paint_style;
			if (paint_remove.transform.childCount == 2) {
				paint_remove.transform.GetChild(1).GetComponent<CollissionScript>().check_component = paint_Object_Panels.transform.GetChild(active_paint_style).gameObject;
			}
		}
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
		if (scroll_stop_start) {
			scroll_stop_start.GetComponent<ScrollRect>().horizontal = true;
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
	/// Stops the working sound and particles and hides the arrow and the work area, leaving
	/// position, sorting and scrolling unchanged.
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
