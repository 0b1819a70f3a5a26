using UnityEngine;

public class Scene2 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	  iTween.MoveTo(gameObject,iTween.Hash("path",iTweenPath.GetPath("girl1")));
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
