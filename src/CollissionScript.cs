/*
 * Removes objects that enter this 3D trigger when they belong to the check_component hierarchy,
 * spawning a particle burst for each removal and an extra burst at chosen counts. The running hit
 * count lives in collisionCounter, which Start resets. Drag2 can point check_component at a
 * different panel at runtime. Process_Complete uses ScriptNumber to decide whether to strip the
 * Drag component from this object.
 */
using UnityEngine;

public class CollissionScript : MonoBehaviour {

	public GameObject OtherGameObject;
	public GameObject Particles;
	//Particles
	public GameObject Particles1;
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

	void OnTriggerEnter(Collider other) {

        Debug.Log("test");
        if (check_component)
        {
            // IsChildOf is also true when the entering transform is check_component itself, not
            // only one of its descendants.
            if (other.gameObject.transform.IsChildOf(check_component.transform))
            {
                Destroy(other.gameObject);
                
                if (Particles)
                {
                    GameObject Particle = Instantiate(Particles, other.gameObject.transform.position, Quaternion.identity);
                    Particle.GetComponent<Renderer>().sortingOrder = 100;
                }
                Destroy(other);
                collisionCounter++;
                // With CollisionCounterLimit 50, the second burst fires on the 50th, 200th and
                // 300th hits. Each value matches once because the counter only grows.
                if (collisionCounter == CollisionCounterLimit || collisionCounter == 200 || collisionCounter == 300)
                {
                    if (Particles1)
                    {
                        // Unity defers Destroy to the end of the frame, so the position of the
                        // object destroyed above can still be read here.
                        GameObject Particle1 = Instantiate(Particles1, other.gameObject.transform.position, Quaternion.identity);
                        Particle1.GetComponent<Renderer>().sortingOrder = 100;
                    }
                }
            }
        }
        Debug.Log(collisionCounter);
	}
    void Process_Complete()
    {
        // Cases 0, 1 and 4 remove Drag, cases 2 and 3 leave it, and any other number only logs.
        switch (ScriptNumber)
        {
            case 0:
                Destroy(gameObject.GetComponent<Drag>());
                break;
            case 1:
                Destroy(gameObject.GetComponent<Drag>());
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                Destroy(gameObject.GetComponent<Drag>());
                break;
            default:
                Debug.Log("Script Number is out Of Range............");
                break;
        }
    }
}
