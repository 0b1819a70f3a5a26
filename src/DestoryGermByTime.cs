/*
 * Destroys its object after destory_object_by_time seconds, 15 by default, and schedules
 * DecreaseTagerScore to run at 14 seconds.
 */
using UnityEngine;

public class DestoryGermByTime : MonoBehaviour
{
	public float destory_object_by_time=15f;
	
	// Use this for initialization
	void Start ()
	{
		Destroy(gameObject,destory_object_by_time);
		Invoke("DecreaseTagerScore",14f);
	}
	void DecreaseTagerScore()
	{
	}
	
}
