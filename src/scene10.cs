/*
 * Start moves "Final_Girl" to x = -7; the next_button coroutine shows Loading_Bar, shifts buttons
 * and bars to far-off positions, reparents two girl objects under "Canvas", resizes three buttons
 * and shows an ad, then after five seconds hides the bar and places "Male" and both girls.
 */
using UnityEngine;
using System.Collections;
 
public class scene10 : MonoBehaviour {
 
    public GameObject Loading_Bar;
    void Start ()
    {
	
		// GameObject.Find returns null for a missing or inactive object, so this line then throws
		// a NullReferenceException.
		GameObject.Find("Final_Girl").transform.position=new Vector3(-7.0f,0,0);
		
		
	}
	
	void Update ()
    {
 
	}
    IEnumerator  next_button()
    {
        Loading_Bar.SetActive(true);
        GameObject.Find("Button_Grid").transform.position = new Vector3(874, -450,0);
        GameObject.Find("next_button (1)").transform.position = new Vector3(5.16f, 4.58f, 0);
        GameObject.Find("back_button (2)").transform.position = new Vector3(5.16f, 4.58f, 0);
        GameObject.Find("back_button (1)").transform.position = new Vector3(5.16f, 4.58f, 0);
        GameObject.Find("back_button (2)").transform.position = new Vector3(5.16f, 4.58f, 0);
        GameObject.Find("bottom-bar").transform.position = new Vector3(15.16f, 4.58f, 0);
        GameObject.Find("Active_Deactive").transform.position = new Vector3(435.16f, 4.58f, 0);
        GameObject.Find("next_button").transform.position = new Vector3(15.16f, 4.58f, 0);
        GameObject.Find("back_button").transform.position = new Vector3(15.16f, 4.58f, 0);



        // Reparenting under Canvas here makes the localPosition values set after the wait relative
        // to Canvas.
        GameObject.Find("MakeUp_Girl").transform.parent = GameObject.Find("Canvas").transform;
        GameObject.Find("Girl_9").transform.parent = GameObject.Find("Canvas").transform;

        GameObject.Find("Home").transform.localScale = Vector2.one;
        GameObject.Find("Replay").transform.localScale = Vector2.one;
         GameObject.Find("more_game").transform.localScale = new Vector2(0.7f, 0.7f);
        DorbeVan.ShowUnityAd();
        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 the bar stays shown.
        yield return new WaitForSeconds(5);
        Loading_Bar.SetActive(false);
        GameObject.Find("Male").transform.position = new Vector3(1.4f, 0.32f, 0);
        GameObject.Find("MakeUp_Girl").transform.localPosition = new Vector3(-127f, 380.5f, 0.0f);
        GameObject.Find("Girl_9").transform.localPosition = new Vector3(-110f,32.768f, 0);
    }
}
