/*
 * On start, spawns the optional Particles at Particles_Position and moves coming_out_obj over one
 * second after Itween_delay, then calls Process on this object when the move is done.
 */
using UnityEngine;

public class Up : MonoBehaviour
{
	public float itween_x;
	public float itween_y;
	public float Itween_time=2f;
	public float Itween_delay=1f;
	public Transform Tools_Position;
	public GameObject coming_out_obj;
	public GameObject Particles;
	public GameObject Particles_Position;
	public float time_complete=5f;
	// Use this for initialization
	void Start ()
	{
		
		if(Particles)
		{
			Instantiate(Particles,Particles_Position.transform.position,Quaternion.identity);
		}
		// With Tools_Position set, the target is that transform's position. Otherwise x is offset
		// from coming_out_obj and y from this object; for example, itween_y 2 with this object at
		// y 1 gives a target y of 3.
		if(Tools_Position)
		{
			iTween.MoveTo(coming_out_obj,iTween.Hash("position",Tools_Position.position,"time",1f,"delay",Itween_delay,"easetype",iTween.EaseType.easeInBack,"oncomplete","Process","oncompletetarget",gameObject));
		}
		else{
			iTween.MoveTo(coming_out_obj,iTween.Hash("x",coming_out_obj.transform.position.x+itween_x,"y",gameObject.transform.position.y+itween_y,"time",1f,"delay",Itween_delay,"easetype",iTween.EaseType.easeInBack,"oncomplete","Process","oncompletetarget",gameObject));}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
