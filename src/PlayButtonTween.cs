/*
 * Pulses the object by scaling x and y 0.06 above their start and back, half a second each way.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(gameObject.transform.localScale.x+0.06f,gameObject.transform.localScale.y+0.06f,0f),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
}
