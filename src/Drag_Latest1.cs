/*
 * Lets the player drag a tool sprite sideways only and drop it onto a target area. Pressing
 * records the grab offset and starts the tool's sound, particles, animator, work-area object and
 * pressed sprite. Dragging moves the object along x and, inside the first Rects bounds, snaps it
 * to fixed_position, removes this component and counts the placement in GameManager. Releasing
 * stops the effects and restores the released sprite, but unlike Drag_Latest the object stays
 * where it is released and there is no second sprite target.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(BoxCollider2D))]
public class Drag_Latest1 : MonoBehaviour {

	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Static and separate from Drag_Latest's field; written on press but never read on release.
	/// </summary>
	public static Vector2 setPosOnUP;

	public GameObject[] Indication;
	public GameObject[] IndicationPosition;
	public GameObject[] Rects;

	public GameObject toolPick_Particles ;
	public GameObject fixed_Particles ;
	public GameObject fixed_position ;

	public AudioClip tool_voice_sound ;
	public AudioClip tool_fix_sound ;
	public AudioSource tool_working_sound ;

	public GameObject Where_To_Tool_Work;
	public GameObject Arrow ;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;

	public ParticleSystem shower_particles ;
	public ParticleSystem mobility_particles ;

	public string folder_name = string.Empty ;
	public string onMouseDownSprite = string.Empty ;
	public string onMouseUpSprite = string.Empty ;
	public GameObject sprite_change ;

	public GameObject target_object ;
	public string function_Name = string.Empty ;
	public int drag_counting ;
	/// <summary>
	/// Only an exact match with GameManager.drag_couting sends function_Name, so a limit of 2 fires
	/// on the second counted placement only.
	/// </summary>
	public int drag_couting_limit = 1000 ;
	public GameObject fixed_object_parent ;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	public event System.Action actionpointevetn;

	void Start () {
		
		if(tool_voice_sound)
		{
			AudioSource Toolvoice = this.gameObject.AddComponent<AudioSource>();
			Toolvoice.playOnAwake = false ;
			this.GetComponent<AudioSource>().PlayOneShot(tool_voice_sound);
		}
		if(arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x , arrowSelf_position.position.y);
		}
		// A non-empty pressed sprite name makes this object the sprite_change target.
		if(onMouseDownSprite != string.Empty)
		{
			sprite_change = this.gameObject ;
		}
		drag_counting = GameManager.Instance.drag_couting;
	}

	public void OnPointerEnter()
	{
		Debug.Log("OnPointerEnter called." );

		if(actionpointevetn != null)
			actionpointevetn();
	}

	public void OnMouseDown () {
		
		// Pointer z comes from screenPoint, which is never assigned, so it is 0; the offset keeps
		// the grab point under the pointer.
		offset = this.gameObject.transform.position-Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		setPosOnUP = this.gameObject.transform.position ;	
		if(tool_working_sound)
		{
			tool_working_sound.Play();
		}
		if(shower_particles)
		{
			shower_particles.Play();
		}
		if(mobility_particles)
		{
			mobility_particles.Play();
		}

		if(toolPick_Particles)
		{
			Instantiate(toolPick_Particles ,this.gameObject.transform.position,Quaternion.identity) ;
		}
		if(arrowNext_position)
		{
			downArrow(arrowNext_position.position.x , arrowNext_position.position.y);
		}

		if(this.GetComponent<Animator>())
		{
			this.GetComponent<Animator>().enabled = true ;
		}
		if(Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(true);
		}

		if(sprite_change)
		{
			sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseDownSprite);
		}
		if(ActionDownEvent != null)
			ActionDownEvent();
			
	}


	public void OnMouseDrag () {

		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// Only x follows the pointer; y stays where the object is and z is forced to 0, so pointer
		// world x 5 with offset x 0.5 and the object at y 1 gives (5.5, 1, 0).
		transform.position = new Vector3(curPosition.x , this.gameObject.transform.position.y , 0f) ;

		// The drop test uses the unconstrained curPosition, whose y follows the pointer, not the
		// object's actual y.
		if(Rects.Length != 0)
		{
			if(curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y )
						{
							// A true GameManager flag stops the tool from being placed.
							if(!GameManager.Instance.depthMaskObjectNotInstansited)
							{
								Debug.Log("testtttt");
								if(tool_fix_sound)
								{
									// An AudioSource is added only if Start did not already add
									// one.
									if(this.GetComponent<AudioSource>() == null)
									{
										AudioSource Toolvoice = this.gameObject.AddComponent<AudioSource>();
										Toolvoice.playOnAwake = false ;
									}
									this.GetComponent<AudioSource>().PlayOneShot(tool_fix_sound);
								}
								if(Arrow)
								{
									Arrow.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0f);
								}
								if(fixed_position)
								{
									this.gameObject.transform.position = fixed_position.transform.position;
									this.gameObject.transform.localRotation = fixed_position.transform.localRotation ;
									this.gameObject.transform.localScale = fixed_position.transform.localScale ;
									this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = fixed_position.GetComponent<SpriteRenderer>().sortingOrder ;
									// Once this component is destroyed, later drags and releases
									// of this object no longer reach this script.
									Destroy(this.gameObject.GetComponent<Drag_Latest1>());

									if(this.gameObject.GetComponent<Oil_Rotate_Latest>())
									{
										this.gameObject.GetComponent<Oil_Rotate_Latest>().enabled = true ;
									}

									if(fixed_Particles)
									{
										Instantiate(fixed_Particles ,this.gameObject.transform.position,Quaternion.identity) ;
									}
									if(fixed_object_parent)
									{
										this.gameObject.transform.parent = fixed_object_parent.transform;
									}
									// Placements are counted only when target_object is set; the
									// counter lives in GameManager and Drag_Latest increments the
									// same one.
									if(target_object)
									{
										GameManager.Instance.drag_couting++ ;
										if(GameManager.Instance.drag_couting == drag_couting_limit)
										{
											target_object.SendMessage(function_Name);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		if(ActionMoveEvent != null)
			ActionMoveEvent();

	}

	public void  OnMouseUp (){
		
		// The object is not moved back to setPosOnUP, so it remains where released.
		Cursor.visible = true ;

		if(tool_working_sound)
		{
			tool_working_sound.Stop();
		}
		if(shower_particles)
		{
			shower_particles.Stop();
		}
		if(mobility_particles)
		{
			mobility_particles.Stop();
		}

		if(arrowSelf_position)
		{
			downArrow(arrowSelf_position.position.x , arrowSelf_position.position.y);
		}

		if(this.GetComponent<Animator>())
		{
			this.GetComponent<Animator>().enabled = false ;
		}
		if(Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(false);
		}

		if(sprite_change)
		{
			// Loads the released sprite from Resources at folder_name/onMouseUpSprite.
			sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseUpSprite);
		}

		if(ActionUpEvent != null)
			ActionUpEvent();
	}






	/// <summary>
	/// Hides the arrow while resetting it: tweens stop, any down or left effect is removed, then it
	/// moves to (pX, pY) with a new DownArrowEffect and is shown.
	/// </summary>
	public void downArrow (float pX , float pY)
	{
		if(Arrow)
		{
			Arrow.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0f);
			iTween.Stop(Arrow);
			if(Arrow.GetComponent<DownArrowEffect>() != null)
			{
				Destroy(Arrow.GetComponent<DownArrowEffect>());
			}
			if(Arrow.GetComponent<LeftArrowEffect>() != null)
			{
				Destroy(Arrow.GetComponent<LeftArrowEffect>());
			}
			Arrow.transform.position = new Vector2(pX ,  pY);
			Arrow.AddComponent<DownArrowEffect>();
			Arrow.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
		}
	}


	/// <summary>
	/// Stops sound, particles and animator and hides the arrow and the work area, without changing
	/// position or sprite.
	/// </summary>
	public void Functionality_Off ()
	{
		if(tool_working_sound)
		{
			tool_working_sound.Stop();
		}
		if(shower_particles)
		{
			shower_particles.Stop();
		}
		if(mobility_particles)
		{
			mobility_particles.Stop();
		}

		if(Arrow)
		{
			Arrow.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0f);
		}

		if(this.GetComponent<Animator>())
		{
			this.GetComponent<Animator>().enabled = false ;
		}
		if(Where_To_Tool_Work)
		{
			Where_To_Tool_Work.SetActive(false);
		}
	}



}
