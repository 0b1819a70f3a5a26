/*
 * Runs a timed tool animation as a chain of iTween oncomplete callbacks on this object. Start
 * rotates it to zRotation, then Oil_Fucntion1 starts oil particles, sound and the dropping image
 * and scales things_scale up. Oil_Function2 stops those, plays the voice, swaps the sprite and
 * rotates to zRotation1, and Oil_Function3 spawns completion particles before Process_Complete
 * sends the finishing message. Start also copies this instance's settings into the GameManager
 * singleton, overwriting what another instance stored there, and both drag scripts enable this
 * component when a tool is placed.
 */
using UnityEngine;
using System.Collections;

public class Oil_Rotate_Latest : MonoBehaviour {

	public GameObject[] things_scale ;
	public float itween_delay_rotation ;
	public float zRotation1 ;

	public float time_rotation = 2f;
	public float Itween_time = 3f ;
	public float Itween_delay = 0.5f ;
	public float zRotation = 90f;
	public GameObject targetObject ;
	public string oil_rotate_function1 = "Common_function" ;

	public GameObject oil_particles ;
	public GameObject action_complete_particles ;
	public AudioClip sound_tool ;
	public AudioClip voice_Sound ;
	public GameObject droping_oil_image ;

	public GameObject sprite_change ;
	public string folder_name = string.Empty ;
	public string sprite_name = string.Empty ;

	public int direct_itween = 1;

	public int index_array ;
	public int Enable_Drag_Index ;
	public int ScriptNumber ;
	public string oil_rotate_function2 = "Common_Drag_Enable" ;
	public string oil_rotate_function3 = "anyotherfunction" ;
	public int sprite_change_index = 1 ;

	void Start () {

		// The callback names are strings, so renaming Oil_Fucntion1, Oil_Function2 or
		// Oil_Function3 breaks the chain without a compile error.
		iTween.RotateTo(this.gameObject, iTween.Hash("z", zRotation, "time", time_rotation, "delay", itween_delay_rotation, "easeType", iTween.EaseType.easeInBack ,  "looptype" , iTween.LoopType.none ,"oncomplete"  ,"Oil_Fucntion1" , "oncompletetarget" , this.gameObject));

		// An AudioSource is ensured here because Oil_Fucntion1 and Oil_Function2 call
		// GetComponent<AudioSource>() whenever a clip is set.
		if(sound_tool != null || voice_Sound != null)
		{
			if(this.GetComponent<AudioSource>() == null)
			{
				AudioSource soundTool = this.gameObject.AddComponent<AudioSource>();
				soundTool.playOnAwake = false ;
			}
		}

		GameManager.Instance.index_array = index_array ;
		GameManager.Instance.oil_rotate_function1 = oil_rotate_function1 ;
		GameManager.Instance.oil_rotate_function2 = oil_rotate_function2 ;
		GameManager.Instance.oil_rotate_function3 = oil_rotate_function3 ;
		GameManager.Instance.Enable_Drag_Index = Enable_Drag_Index ;
		GameManager.Instance.sprite_change_index = sprite_change_index ;
	}


	void Oil_Fucntion1 ()
	{

		if(oil_particles)
		{
			oil_particles.GetComponent<ParticleSystem>().Play();
		}
		if(sound_tool)
		{
			this.GetComponent<AudioSource>().PlayOneShot(sound_tool);
		}
		if(droping_oil_image)
		{
			droping_oil_image.SetActive(true);
		}

		// A value of 1 shows things_scale at full size immediately and shrinks this object's
		// children to zero; any other value tweens things_scale up and leaves the children as they
		// are.
		if(direct_itween == 1)
		{
			for(int i = 0 ; i < things_scale.Length ; i++)
			{
				things_scale[i].transform.localScale = Vector3.one ;
			}
			for(int j = 0 ; j < this.gameObject.transform.childCount ; j++)
			{
				this.gameObject.transform.GetChild(j).transform.localScale = Vector3.zero ;
			}
			Oil_Function2();
		}
		else
		{
			// With an empty things_scale array no tween is started, so Oil_Function2 is never
			// called and the chain stops here.
			for(int i = 0 ; i < things_scale.Length ; i++)
			{
				Hashtable scale_hash = iTween.Hash("scale", Vector3.one, "time", Itween_time , "delay" , Itween_delay);
				// The tweens end together, so only the first one calls Oil_Function2.
				if(i == 0)
				{
					scale_hash.Add("oncomplete", "Oil_Function2");
					scale_hash.Add("oncompletetarget", this.gameObject);
				}
				iTween.ScaleTo(things_scale[i],scale_hash);

			}
		}
	}

	void Oil_Function2 ()
	{
		if(oil_particles)
		{
			oil_particles.GetComponent<ParticleSystem>().Stop();
		}
		if(sound_tool)
		{
			this.GetComponent<AudioSource>().Stop();
		}
		if(voice_Sound)
		{
			this.GetComponent<AudioSource>().PlayOneShot(voice_Sound);
		}
		if(droping_oil_image)
		{
			droping_oil_image.SetActive(false);
		}
		if(sprite_change)
		{
			sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + sprite_name);
		}

		// The return rotation eases out with easeOutBack, matching the easeInBack of the first
		// turn.
		iTween.RotateTo(this.gameObject, iTween.Hash("z", zRotation1, "time", time_rotation, "delay", itween_delay_rotation , "easeType", iTween.EaseType.easeOutBack ,  "looptype" , iTween.LoopType.none ,"oncomplete" , "Oil_Function3"  , "oncompletetarget" , this.gameObject));

	}

	void Oil_Function3 ()
	{
		if(action_complete_particles)
		{
			Instantiate(action_complete_particles ,this.gameObject.transform.position,Quaternion.identity) ;
		}
		Process_Complete();

	}


	void Process_Complete()
	{

		// Only ScriptNumber 0 sends a message, and it requires targetObject to be assigned.
		switch(ScriptNumber)
		{
		case 0:
			targetObject.SendMessage(oil_rotate_function1);
			break;

		default:
			Debug.Log("Script Number is out Of Range............");
			break;
		}
	}




}
