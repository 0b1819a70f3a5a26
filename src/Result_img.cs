/*
 * Turns on the Color0_Color1 alpha changes of every object in color0 and color1, plays
 * tool_fix_sound once, and, when targetObject is set, later sends final_Function to it and spawns
 * Particles.
 */
using UnityEngine;

public class Result_img : MonoBehaviour {

	public GameObject[] color1 ;
	public GameObject[] color0 ;
	public GameObject Particles ;
	public GameObject targetObject ;
	public string final_Function = string.Empty ;
	public float time_to_Call_function ;

	public AudioClip tool_fix_sound ;
	
	void Start () {
	
		for(int i = 0 ; i < color0.Length ; i++)
		{
			// Each listed object must have a Color0_Color1 component; enabling it lets its Start
			// apply the alpha change if it began disabled.
			color0[i].GetComponent<Color0_Color1>().enabled = true ;
		}
		for(int i = 0 ; i < color1.Length ; i++)
		{
			color1[i].GetComponent<Color0_Color1>().enabled = true ;
		}

		if(tool_fix_sound)
		{
			AudioSource Toolvoice = this.gameObject.AddComponent<AudioSource>();
			Toolvoice.playOnAwake = false ;
			this.GetComponent<AudioSource>().PlayOneShot(tool_fix_sound);
		}
		if(targetObject)
		{
			// Color_Process runs after time_to_Call_function seconds; it is invoked by name, so
			// the string must match the method.
			Invoke("Color_Process" , time_to_Call_function);
		}
	}

	void Color_Process ()
	{
		if(targetObject)
		{
			targetObject.SendMessage(final_Function);
		}
		if(Particles)
		{
			Instantiate(Particles ,this.gameObject.transform.position,Quaternion.identity) ;
		}

		if(tool_fix_sound)
		{
			AudioSource Toolvoice = this.gameObject.AddComponent<AudioSource>();
			Toolvoice.playOnAwake = false ;
			this.GetComponent<AudioSource>().Stop();
		}
	}
	void Update () 
	{
	
	}



}
