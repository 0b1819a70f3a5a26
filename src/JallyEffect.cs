/*
 * Wobbles the object in a ping-pong loop. Scale moves from its start by ScaleEffectX and
 * ScaleEffectY (1,1 to 0.85,1.2 with defaults), and z rotation moves by RotateEffectZ, each over
 * time seconds. RotateEffectZ defaults to 0, so rotation stays still unless it is set.
 */
using UnityEngine;

public class JallyEffect : MonoBehaviour {
	public  float RotateEffectZ;
	public float ScaleEffectX = -0.15f;
	public float ScaleEffectY = 0.2f;
	public float time=3f;

    // Use this for initialization
    void Start()
    {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", gameObject.transform.localScale.x + ScaleEffectX, "y", gameObject.transform.localScale.y + ScaleEffectY, "time",time, "easeType", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));
			iTween.RotateTo (gameObject, iTween.Hash ("z", gameObject.transform.eulerAngles.z + RotateEffectZ, "time",time, "easeType", iTween.EaseType.easeInOutBack, "looptype", iTween.LoopType.pingPong));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
