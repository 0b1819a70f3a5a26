/*
 * Sets the alpha of this object's SpriteRenderer, at once when direct1_itween0 is 1 or through an
 * iTween fade otherwise, and then removes this component so the change runs only once.
 */
using UnityEngine;

public class Color0_Color1 : MonoBehaviour {

	public float Itween_time ;
	public float Itween_delay ;
	public float alpha ;
	public int direct1_itween0 = 1 ;

	void Start () {
		if(direct1_itween0 == 1)
		{
			this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,alpha);
			Destory_Complete();
		}
		else
		{
			iTween.ColorTo(this.gameObject, iTween.Hash("a", alpha, "time", Itween_time ,"delay" , Itween_delay , "oncomplete", "Destory_Complete", "oncompletetarget", this.gameObject));

		}
	}

	void Destory_Complete ()
	{
		Destroy(this.gameObject.GetComponent<Color0_Color1>());
	}



	// Update is called once per frame
	void Update () {

	}



}
