/*
 * Fades objects that enter this 2D trigger and belong to the check_component hierarchy, using
 * iTween, and counts them. When the count reaches CollisionCounterLimit, Process_Complete is
 * scheduled with Invoke after call_to_fucntion_time seconds. It only logs, and only for
 * ScriptNumber values other than 4 and 5.
 */
using UnityEngine;

public class Collition_Tube : MonoBehaviour {

	public GameObject OtherGameObject;
	public GameObject Particles;
	public float itween_time=2.0f;
	public int ScriptNumber =1;
	
	public float Alpha_Value;
    public float itween_delay;
    public int CollisionCounterLimit;
    public float call_to_fucntion_time = 3.0f;
	
	int collisionCounter;
    public GameObject check_component;
    public GameObject remove_drag;
	void Start () {
		collisionCounter = 0;
	}

	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter2D(Collider2D other) {
		
		if (check_component)
        {
            // IsChildOf also accepts check_component itself, not only its descendants.
            if (other.gameObject.transform.IsChildOf(check_component.transform))
            {
                // ColorTo tweens only the alpha, to Alpha_Value. When it finishes, iTween sends
                // the message named by oncomplete to this object.
                iTween.ColorTo(other.gameObject, iTween.Hash("a", Alpha_Value, "time", itween_time, "delay", itween_delay, "oncomplete", "not", "oncompletetarget", gameObject));
                // A single child is treated as an overlay: its SpriteRenderer is switched on and
                // faded with a fixed 2-second tween and no delay.
                if (other.gameObject.transform.childCount == 1)
                {
                    other.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
                    iTween.ColorTo(other.gameObject.transform.GetChild(0).gameObject, iTween.Hash("a", Alpha_Value, "time", 2.0f, "delay", 0.0f, "oncomplete", "not", "oncompletetarget", gameObject));
                }
                if (Particles)
                {
                    GameObject Particle = Instantiate(Particles, other.gameObject.transform.position, Quaternion.identity);
                    Particle.GetComponent<Renderer>().sortingOrder = 100;
                }
                // Only the entering Collider2D is destroyed, not its object, so that collider
                // cannot trigger or count again.
                Destroy(other);
                collisionCounter++;
                // Because this tests equality, the Invoke is scheduled once, on exactly the
                // limit-th hit.
                if (collisionCounter == CollisionCounterLimit)
                {
                    Invoke("Process_Complete", call_to_fucntion_time);
                }
            }
        }
	}
	void Process_Complete(){
		switch (ScriptNumber)
				{
					case 4:
						break;
					case 5:
						break;
					 default:
						Debug.Log("Script Number is out Of Range............");
						break;
				
				}
		
	}
}
