/*
 * Makes one item at a time draggable. Awake records each item's starting position in a marker copy
 * of tempObjectUse. Start moves the four LeftRighUpDown objects 10 units off-centre and enables
 * dragging on the item at starting_index. Common_function tweens the item at
 * GameManager.Instance.index_array back to its marker. Complete_Scene plays the optional audio and
 * bounces item 0 home, then spawns Particles3 there.
 */
using UnityEngine;
public class Scene_Latest : MonoBehaviour
{
    public GameObject Particles1;
    public GameObject Particles2;
    public GameObject Particles3;
    public GameObject Particles4;
    public GameObject[] Arrays;
    public GameObject[] ImageArray;
    public GameObject[] LeftRighUpDown;
    GameObject[] ArrayPosition;
    public GameObject tempObjectUse;
    public int starting_index = 2;
    int imgNumber = 2;

    void Awake()
    {

        // The markers are made in Awake, before Start shifts Arrays[0] to x 10, so they hold the
        // layout position that the tweens later return to.
        ArrayPosition = new GameObject[Arrays.Length];

        for (int a = 0; a < Arrays.Length; a++)
        {
            ArrayPosition[a] = Instantiate(tempObjectUse, Arrays[a].transform.position, Quaternion.identity);
        }

        imgNumber = 2;


        Invoke("AdsShow", 4);
    }

    void AdsShow()
    {

    }

    void Start()
    {

        LeftRighUpDown[0].transform.position = new Vector3(-10f, 0f, 0);
        LeftRighUpDown[1].transform.position = new Vector3(10f, 0f, 0);
        LeftRighUpDown[2].transform.position = new Vector3(0f, 10f, 0);
        LeftRighUpDown[3].transform.position = new Vector3(0f, -10f, 0);


        Arrays[0].transform.position = new Vector3(+10, Arrays[0].transform.position.y, 0);




        //For draggable array
        GameManager.Instance.Enable_Drag_Index = starting_index;
        Common_Drag_Enable();
    }



    void Common_Drag_Enable()
    {
        // The index comes from the shared GameManager, so any script that changes
        // Enable_Drag_Index before this call picks which item gets enabled. That item must carry
        // both a Drag_Latest component and a 2D collider.
        Arrays[GameManager.Instance.Enable_Drag_Index].GetComponent<Drag_Latest>().enabled = true;
        Arrays[GameManager.Instance.Enable_Drag_Index].GetComponent<Collider2D>().enabled = true;

    }


    public void Common_function()
    {

        // Sends the item at GameManager's index_array back to its marker; iTween then calls the
        // method that Oil_Rotate_Latest stored as oil_rotate_function2 on this object.
        iTween.MoveTo(Arrays[GameManager.Instance.index_array], iTween.Hash("Position", ArrayPosition[GameManager.Instance.index_array].transform.position, "time", 1.5f, "delay", 0, "easetype", iTween.EaseType.easeInBack, "oncomplete", GameManager.Instance.oil_rotate_function2, "oncompletetarget", this.gameObject));

    }




    //Complete function
    void Complete_Scene()
    {



        if (this.gameObject.GetComponent<AudioSource>())
        {
            this.gameObject.GetComponent<AudioSource>().Play();
        }




        iTween.MoveTo(Arrays[0], iTween.Hash("Position", ArrayPosition[0].transform.position, "time", 1f, "delay", 0, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Complete_Scene1", "oncompletetarget", this.gameObject));
    }

    void Complete_Scene1()
    {
        GameObject obj = Instantiate(Particles3, ArrayPosition[0].transform.position, Quaternion.identity);
        obj.GetComponent<Renderer>().sortingOrder = 100;

    }
}
