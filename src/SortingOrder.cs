using UnityEngine;

public class SortingOrder : MonoBehaviour 
{
	public int sorting_Order=100;
	// Use this for initialization
	void Start ()
	{
	    GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder=sorting_Order;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
