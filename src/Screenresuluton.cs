/*
 * Narrows cube's x scale by the screen's height-to-width ratio minus 0.75, damped by 20 percent
 * when beyond 0.1.
 */
using UnityEngine;

public class Screenresuluton : MonoBehaviour {

    public GameObject cube;

	// Use this for initialization
	void Start () {

        float yAxisValue=(float)Screen.height/Screen.width -0.75f;

        if(Mathf.Abs(yAxisValue)>0.1f)
        {
            yAxisValue*=0.8f;
        }

        cube.transform.localScale-=new Vector3(yAxisValue,0,0);
	}
	
	
}
