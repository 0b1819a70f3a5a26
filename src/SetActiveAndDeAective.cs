/*
 * Treats this object's children as panels of which only one is shown. Start fills deactive_list
 * from the children in hierarchy order. Active_Deactive turns on the child at the given index,
 * turns off all the others, and spawns Particles at Particles_position or, failing that, at this
 * object.
 */
using UnityEngine;

public class SetActiveAndDeAective : MonoBehaviour {

    public GameObject[] deactive_list;
    public GameObject[] active_list;
    public GameObject auto_array_fill;

    public GameObject Particles;
    public GameObject Particles_position;


    // Use this for initialization
    void Start () {

        auto_array_fill = this.gameObject;
        if(auto_array_fill)
        {
            deactive_list=new GameObject[auto_array_fill.transform.childCount];
            for(int a=0;a<auto_array_fill.transform.childCount;a++)
            {
                deactive_list[a] = auto_array_fill.transform.GetChild(a).gameObject;
            }
        }
	}

    // Update is called once per frame
    void Update () {



	}

    public void Active_Deactive(int index_activate)
     {
        // The chosen index is also stored in GameManager.Instance.help_store_value. An index
        // outside the list leaves every child switched off.
        GameManager.Instance.help_store_value = index_activate;

        for(int a=0;a<deactive_list.Length;a++)
        {
            if(a==index_activate)
            {
                deactive_list[a].SetActive(true);
            }
            else
            {
                deactive_list[a].SetActive(false);
            }
        }





         if(Particles_position && Particles)
         {
             Instantiate(Particles,Particles_position.transform.position,Quaternion.identity);
         }
         else if(Particles)
         {
             Instantiate(Particles,this.gameObject.transform.position,Quaternion.identity);
         }
    }
}
