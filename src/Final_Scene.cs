/*
 * Runs the closing celebration. Start shows Old_Process and hides Ui_Process. Final_Scene_Process,
 * run as a coroutine, swaps the two, snaps the character to character_position1 and then bounces
 * it to character_position2. It then plays the cheering and praise audio while spawning optional
 * particle effects. After a sequence of Particles4 spawns, it calls DorbeVan.ShowChartboost and
 * bounces rate_us_popup into view; Not_Rate_Me shrinks that popup away.
 */
using UnityEngine;
using System.Collections;

public class Final_Scene : MonoBehaviour
{
	public GameObject Ui_Process;
	public GameObject Old_Process;
	public GameObject character;
	public GameObject character_position1;
	public GameObject character_position2;
	public GameObject rate_us_popup;
	public AudioSource yahwithclapping;
	public AudioSource goodjob;
	public GameObject Particles1;
	public GameObject Particles2;
	public GameObject Particles3;

	public GameObject Particles4;
	public GameObject Particles4_position1;
	public GameObject Particles4_position2;
	public GameObject Particles4_position3;
	public GameObject Particles4_position4;
	public GameObject Particles4_position5;
	public GameObject Particles4_position6;
	public GameObject Particles4_position7;




	// Use this for initialization
	void Start ()
	{
		Old_Process.SetActive(true);
		Ui_Process.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	IEnumerator Final_Scene_Process()
	{
		Old_Process.SetActive(false);
		Ui_Process.SetActive(true);

		// A time of 0 places the character at character_position1 at once, and the 0.1 second wait
		// separates that move from the animated one that follows.
		iTween.MoveTo(character,iTween.Hash("Position",character_position1.transform.position,"time",0f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","not","oncompletetarget",gameObject));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(character,iTween.Hash("Position",character_position2.transform.position,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","not","oncompletetarget",gameObject));
		// The one-second wait matches the tween length, so the cheer and the first particles start
		// as the character arrives.
		yield return new WaitForSeconds(1f);
		yahwithclapping.Play();
		// Each particle prefab is optional: a null field skips its spawn, but the waits still run,
		// so the timing of the sequence does not change.
		if(Particles1)
		{
			Instantiate(Particles1,character_position2.transform.position,Quaternion.identity);
		}
		if(Particles2)
		{
			Instantiate(Particles2,character_position2.transform.position,Quaternion.identity);
		}
		yield return new WaitForSeconds(1f);
		goodjob.Play();
		if(Particles3)
		{
			Instantiate(Particles3,character_position2.transform.position,Quaternion.identity);
		}
		yield return new WaitForSeconds(0.2f);
		// The same Particles4 prefab is spawned at positions 1 through 7, each 0.2 seconds apart,
		// so the last spawn comes 1.2 seconds after the first.
		if(Particles4)
		{
			Instantiate(Particles4,Particles4_position1.transform.position,Quaternion.identity);
		}
		yield return new WaitForSeconds(0.2f);
		if(Particles4)
		{
			Instantiate(Particles4,Particles4_position2.transform.position,Quaternion.identity);
		}
		yield return new WaitForSeconds(0.2f);
		if(Particles4)
		{
			Instantiate(Particles4,Particles4_position3.transform.position,Quaternion.identity);
		}
		yield return new WaitForSeconds(0.2f);
		if(Particles4)
		{
			Instantiate(Particles4,Particles4_position4.transform.position,Quaternion.identity);
		}
		yield return new WaitForSeconds(0.2f);
		if(Particles4)
		{
			Instantiate(Particles4,Particles4_position5.transform.position,Quaternion.identity);
		}
		yield return new WaitForSeconds(0.2f);
		if(Particles4)
		{
			Instantiate(Particles4,Particles4_position6.transform.position,Quaternion.identity);
		}
		yield return new WaitForSeconds(0.2f);
		if(Particles4)
		{
			Instantiate(Particles4,Particles4_position7.transform.position,Quaternion.identity);
		}




		DorbeVan.ShowChartboost();
		if(rate_us_popup)
		{
			// The popup begins scaling one second after this call and takes two more seconds to
			// reach full size.
			iTween.ScaleTo(rate_us_popup,iTween.Hash("scale",Vector3.one,"time",2f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","not","oncompletetarget",gameObject));
		}
	}

	void Not_Rate_Me()
	{
		// Unlike the coroutine, this has no null check, so rate_us_popup must be assigned before
		// this is called.
		iTween.ScaleTo(rate_us_popup,iTween.Hash("scale",Vector3.zero,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","not","oncompletetarget",gameObject));

	}
}
