using UnityEngine;

public class selection_scene : MonoBehaviour 
{
   
	// Use this for initialization
	void Start () 
    {
        DorbeVan.ShowChartboost();
    }
	
	// Update is called once per frame
	void Update () 
    {
       
	}
}
