/*
 * The slideEffect coroutine clears isSlideEffectDone and waits half a second. It then rotates the
 * object on the given axis to the given angle with iTween, and removes this component after time
 * more seconds. rotateDone sets the shared flag back to true.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	private float angle;
	private float time;
	/// <summary>
	/// Static, so one flag is shared by every SlideEffect; it starts true and is false while a
	/// slide runs.
	/// </summary>
	static public bool  isSlideEffectDone=true;
	private float speed;
	private string axis;

	public SlideEffect(float angle,float time,float speed,string axis)
	{
		this.angle=angle;
		this.time=time;
		this.axis=axis;
		this.speed=speed;	
	}
	

	// Use this for initialization
	void Start () {

	}

	IEnumerator slideEffect(float angle,float time,float speed,string axis)
	{
		isSlideEffectDone=false;
		yield return new WaitForSeconds (0.5f);
	    iTween.RotateTo (gameObject, iTween.Hash (axis, angle, "time", time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(time);
		
		// Runs after the time-second wait, so the component is removed once the rotation's
		// duration has passed.
		Destroy (gameObject.GetComponent<SlideEffect>());

	}
	public static void rotateDone()
	{
		isSlideEffectDone=true;
	}

	~SlideEffect()
	{

		angle = 0.0f;
		speed=0.0f;
		time=0.0f;
		axis=null;

	}

	// Update is called once per frame
	void Update () {

	

	
	}
}
