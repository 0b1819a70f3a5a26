/*
 * Cycles sprites on UI Image components. The given number picks a Resources sprite from
 * folder_name for sprite_change and from floder_name1 for each child. Particles1 is spawned if
 * set, and the number is passed through SendMessage to function_name on targetObject. When parent
 * is set, Awake turns this object's 1-based sibling position into a start value and a limit one
 * higher.
 */
using UnityEngine;

public class Sprite_Change_Best1 : MonoBehaviour
{

    public GameObject parent;
    public GameObject sprite_change;
    public string folder_name;
    public GameObject Particles1;


    public GameObject targetObject;
    public string floder_name1 = string.Empty;//for extra children
    public int limit_sprite = 6;
    public int start_sprite_value = 1;
    int sprite_name = 1;


    public int call_start1_not2 = 2;

    public string function_name = "Common_function";




    void Awake()
    {

        if (parent)
        {
            for (int a = 1; a < parent.transform.childCount + 1; a++)
            {

                if (parent.transform.GetChild(a - 1).gameObject == this.gameObject)
                {
                    start_sprite_value = a;
                    limit_sprite = a + 1;
                }
            }

        }
        sprite_name = start_sprite_value;
    }



    void Start()
    {

        if (call_start1_not2 == 1)
        {
            Sprite_Change(0);
        }
        else
        {
            Debug.Log("not call on start");
        }






    }
    void Update()
    {
    }

    public void Sprite_Change(int index_sprite_change)
    {



        if (sprite_change.GetComponent<UnityEngine.UI.Image>())
        {
            sprite_change.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }




        // Every child must have an Image component, or the child's GetComponent result is null and
        // the assignment throws.
        sprite_change.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>(folder_name + "/" + index_sprite_change);
        for (int a = 0; a < sprite_change.transform.childCount; a++)
        {
            sprite_change.transform.GetChild(a).GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>(floder_name1 + "/" + index_sprite_change);
        }
        if (Particles1)
        {
            Instantiate(Particles1, sprite_change.transform.position, Quaternion.identity);
        }



        // sprite_name is advanced and wrapped here but never read for loading; the sprite shown
        // depends only on the argument.
        sprite_name++;
        if (sprite_name >= limit_sprite)
        {
            sprite_name = start_sprite_value;
        }
        if (targetObject)
        {
            targetObject.SendMessage(function_name, index_sprite_change);
        }
    }
}
