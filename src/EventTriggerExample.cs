/*
 * Each drag is one gesture traced through these handlers. OnBeginDrag records the grab offset and
 * start position, and starts the sound, particles, hint object and pressed sprite. OnDrag moves
 * the tool on every event and tests it against the drop zone. OnEndDrag stops those effects and
 * sends the tool back. A successful placement removes this component, so later pointer events and
 * the send-back no longer reach that tool. State shared across tools is the static start position
 * and GameManager's placement counter and blocking flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Drag handler for a tool sprite. The tool follows the pointer, snaps onto fixed_position once the
/// pointer is inside Rects[0], removing this handler, and an unplaced tool goes back to its drag
/// start on release.
/// </summary>
public class EventTriggerExample : EventTrigger
{
	/// <summary>
	/// Only its z is read, as the depth for pointer-to-world conversion; nothing here assigns it,
	/// so that depth stays 0.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// Distance from the pointer to the tool at drag start; OnDrag adds it back so the grabbed
	/// point stays under the pointer instead of the tool's centre jumping to it.
	/// </summary>
	Vector3 offset;
	/// <summary>
	/// Static, so it holds the start position of whichever tool began dragging last.
	/// </summary>
	public static Vector2 setPosOnUP;
	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	/// <summary>
	/// Only Rects[0] is used, and its Renderer bounds act as the drop zone.
	/// </summary>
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
	public string folder_name=string.Empty;
	public string onMouseDownSprite=string.Empty;
	public string onMouseUpSprite=string.Empty;
	public GameObject sprite_change;
	public GameObject target_object;
	public string function_Name=string.Empty;
	/// <summary>
	/// A placement sends function_Name once GameManager's shared count, summed over all tools,
	/// reaches this value.
	/// </summary>
	public int drag_couting_limit=1000;
	public int drag_counting;
	public GameObject fixed_object_parent;
	

	public override void OnBeginDrag(PointerEventData data)
	{
		Debug.Log("OnBeginDrag called.");
		
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		
		if (tool_working_sound) {
			tool_working_sound.Play ();		
		}
		
		if(shower_particles)
		{
			shower_particles.Play();
		}
		
		if(mobility_particles)
		{
			mobility_particles.Play();
		}
		
		if (toolPick_Particles) {
					Instantiate (toolPick_Particles, gameObject.transform.position, Quaternion.identity);		
		
		}	
		if (arrowNext_position) {
		}
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive (true);		
		}
		
		if (sprite_change) {
			// Loads the pressed sprite from Resources at folder_name/onMouseDownSprite, e.g.
			// "Tools" and "brush_down" give "Tools/brush_down".
			sprite_change.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (folder_name + "/" + onMouseDownSprite);
		}
	}

	/// <summary>
	/// This handler and those below it only write a log line.
	/// </summary>
	public override void OnCancel(BaseEventData data)
	{
		Debug.Log("OnCancel called.call heree.......................yes");
	}

	public override void OnDeselect(BaseEventData data)
	{
		Debug.Log("OnDeselect called.");
	}

	public override void OnDrag(PointerEventData data)
	{
		Debug.Log ("OnDrag called.");
		
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		gameObject.transform.position = curPosition;
		
		// Fades the object named cow to full transparency on every drag event, whether or not the
		// tool is placed.
		GameObject.Find("cow").GetComponent<SpriteRenderer>().color=new Color(1.0f,1.0f,1.0f,0.0f);
		
		Debug.Log("testtttt");
		
		// Comparisons are strict, so a pointer exactly on the zone's edge does not count as
		// inside.
		if(Rects.Length!=0)
		
		{
		
			if (curPosition.x > Rects [0].GetComponent<Renderer> ().bounds.min.x) {	
				if (curPosition.x < Rects [0].GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > Rects [0].GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < Rects [0].GetComponent<Renderer> ().bounds.max.y) {
							// While this GameManager flag is true, entering the zone does nothing
							// and the tool keeps following the pointer.
							if(GameManager.Instance.depthMaskObjectNotInstansited)
							{}
							else
							{
							Debug.Log("testtttt");
							
							GameObject.Find("cow").GetComponent<SpriteRenderer>().color=new Color(1.0f,1.0f,1.0f,0.0f);
				
							if (tool_fix_sound) {
								
								// Adds an AudioSource the first time if the tool has none, so
								// PlayOneShot has a source; playOnAwake off keeps it from playing
								// by itself.
								if (GetComponent<AudioSource>() == null) {
								var source = gameObject.AddComponent<AudioSource> ();
								
								source.playOnAwake = false;										
								}
								GetComponent<AudioSource>().PlayOneShot(tool_fix_sound);			
							}	
							if (Arrow) {
								Arrow.GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, 0.0f);		
							}
							// Placement and everything after it up to the counter runs only when
							// fixed_position is set; the tool copies its position, local rotation,
							// local scale and sorting order.
							if (fixed_position) {
								gameObject.transform.position = fixed_position.transform.position;		
								gameObject.transform.localRotation=fixed_position.transform.localRotation;
								gameObject.transform.localScale=fixed_position.transform.localScale;
								gameObject.GetComponent<SpriteRenderer> ().sortingOrder = fixed_position.GetComponent<SpriteRenderer> ().sortingOrder;
								
								// Destroy takes effect at the end of the frame, so the rest of
								// this call still runs; after that this tool gets no more drag
								// events, and OnEndDrag will not move it back.
								Destroy (gameObject.GetComponent<EventTriggerExample>());
								if(gameObject.GetComponent<Oil_Rotate_Latest>())
								{
									gameObject.GetComponent<Oil_Rotate_Latest>().enabled=true;
								}
								
								if (fixed_Particles) {
									Instantiate (fixed_Particles, gameObject.transform.position, Quaternion.identity);		
		
		
								}
							
							if(fixed_object_parent)
							{
								// Parenting keeps the placed tool moving with fixed_object_parent.
								gameObject.transform.parent=fixed_object_parent.transform;
								
							}
							
							if (target_object) {
									// The counter lives in GameManager, so placements from every
									// tool add to one total. Example: three tools with a limit of
									// 3 each, and the third placement sends function_Name to
									// target_object. The equality test fires just once, when the
									// total hits the limit exactly.
									GameManager.Instance.drag_couting++;
									if (GameManager.Instance.drag_couting == drag_couting_limit) {
										target_object.SendMessage (function_Name);

									}
								}
							
							
			}	
								}}}}}}				
		
			
		
		
		if(Application.loadedLevel==3)
		{
		 }
	
		if(Application.loadedLevel==4)
		{
			}
		
	}

	public override void OnDrop(PointerEventData data)
	{
		Debug.Log("OnDrop called.");
	}

	public override void OnEndDrag(PointerEventData data)
	{
		Debug.Log("OnEndDrag called.");
		
		Cursor.visible = true;
		
			// Returns the tool to where this drag began; a tool that was placed has lost this
			// component and never reaches this line.
			gameObject.transform.position =setPosOnUP;	
		

		
		if (tool_working_sound) {
			tool_working_sound.Stop ();		
		}
		
		if(shower_particles)
		{
			shower_particles.Stop();
		}
		
		if(mobility_particles)
		{
			mobility_particles.Stop();
		}
		
		if (arrowSelf_position) {
		}
		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive (false);		
		}
		
		if (sprite_change) {
			// Restores the released sprite from folder_name/onMouseUpSprite.
			sprite_change.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (folder_name + "/" + onMouseUpSprite);
		}
	}

	public override void OnInitializePotentialDrag(PointerEventData data)
	{
		Debug.Log("OnInitializePotentialDrag called.");
	}

	public override void OnMove(AxisEventData data)
	{
		Debug.Log("OnMove called.");
	}

	public override void OnPointerClick(PointerEventData data)
	{
		Debug.Log("OnPointerClick called.");
	}

	public override void OnPointerDown(PointerEventData data)
	{
		Debug.Log("OnPointerDown called.");
	}

	public override void OnPointerEnter(PointerEventData data)
	{
		Debug.Log("OnPointerEnter called.");
		
		
	}

	public override void OnPointerExit(PointerEventData data)
	{
		Debug.Log("OnPointerExit called.");
	}

	public override void OnPointerUp(PointerEventData data)
	{
		Debug.Log("OnPointerUp called.");
	}

	public override void OnScroll(PointerEventData data)
	{
		Debug.Log("OnScroll called.");
	}

	public override void OnSelect(BaseEventData data)
	{
		Debug.Log("OnSelect called.");
	}

	public override void OnSubmit(BaseEventData data)
	{
		Debug.Log("OnSubmit called.");
	}

	public override void OnUpdateSelected(BaseEventData data)
	{
		Debug.Log("OnUpdateSelected called.");
	}

			
}
