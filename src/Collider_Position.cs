/*
 * When an object named center_object enters this trigger, tweens scroll_object_panels to
 * scroll_rect_position over one second. It then turns off horizontal scrolling on the parent
 * ScrollRect and disables every BoxCollider2D under collide_stop for two seconds, and afterwards
 * turns both back on.
 */
using UnityEngine;
using System.Collections;

public class Collider_Position : MonoBehaviour
{
	public Transform scroll_rect_position;
	public GameObject scroll_object_panels;

	IEnumerator OnTriggerEnter2D(Collider2D other)
	{

		if(other.gameObject.transform.name== "center_object")
		{
			iTween.MoveTo(scroll_object_panels,iTween.Hash("position",scroll_rect_position.position,"time",1,"easeType",iTween.EaseType.linear));
			scroll_object_panels.transform.parent.gameObject.GetComponent<UnityEngine.UI.ScrollRect>().horizontal=false;
			for(int i=0;i<GameObject.Find("collide_stop").transform.childCount ; i++ )
			{
				GameObject.Find("collide_stop").transform.GetChild(i).gameObject.GetComponent<BoxCollider2D>().enabled=false;
			}
			// The two-second wait is longer than the one-second tween, so scrolling and the
			// colliders come back only after the panels have reached their target.
			yield return new WaitForSeconds(2f);
			scroll_object_panels.transform.parent.gameObject.GetComponent<UnityEngine.UI.ScrollRect>().horizontal=true;
			for(int i=0;i<GameObject.Find("collide_stop").transform.childCount ; i++ )
			{
				GameObject.Find("collide_stop").transform.GetChild(i).gameObject.GetComponent<BoxCollider2D>().enabled=true;
			}
		}
	}
	
}
