/*
 * Runs the main-menu intro as a chain of iTween callbacks. Start drops a marker copy of
 * tempObjectUse at each button's scene position, pushes buttons 0, 1 and 2 twenty units up, left
 * and right, and scales the title. Each completion callback spawns particles and bounces the next
 * button back onto its marker, and the chain ends at Coming_Buttons4.
 */
using UnityEngine;

public class Main_Manue : MonoBehaviour {
    public GameObject Particles1;
    public GameObject Particles2;
    public GameObject Particles3;
    public GameObject Particles4;
    public GameObject[] Arrays;
    GameObject[] ArrayPosition;
    public GameObject tempObjectUse;
    public GameObject title_name;

    void Start () {
        // The markers are created before the offsets below move the buttons, so they keep each
        // button's starting position for the later MoveTo calls to return to.
        ArrayPosition=new GameObject[Arrays.Length];
        for (int a=0;a<Arrays.Length;a++)
        {
            ArrayPosition[a]=Instantiate(tempObjectUse,Arrays[a].transform.position,Quaternion.identity);
        }

        // Arrays needs at least three entries. World x and y are written into localPosition, so a
        // button at (2, 1) under an untransformed parent lands at (2, 21).
        Arrays[0].transform.localPosition=new Vector2(Arrays[0].transform.position.x,Arrays[0].transform.position.y+20);
        Arrays[1].transform.localPosition=new Vector2(Arrays[1].transform.position.x+-20,Arrays[1].transform.position.y);
        Arrays[2].transform.localPosition=new Vector2(Arrays[2].transform.position.x+20,Arrays[2].transform.position.y);


          // After a 0.5-second wait the title scales to 1 over 3 seconds. iTween then calls
          // Coming_Buttons1 on this object by its name, so renaming that method breaks the chain.
          iTween.ScaleTo(title_name,iTween.Hash("x",1,"y",1,"time",3.0f,"delay",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","Coming_Buttons1","oncompletetarget",this.gameObject));
    }


    void Coming_Buttons1()
    {
        title_name.AddComponent<JallyEffect>();


        GameObject obj=Instantiate(Particles4,title_name.transform.position,Quaternion.identity);
        obj.GetComponent<Renderer>().sortingOrder=100;


        GameObject obj1=Instantiate(Particles1,title_name.transform.position,Quaternion.identity);
        obj1.GetComponent<Renderer>().sortingOrder=100;
        // Each link waits 1 second and then bounces for 2 seconds. The method named in OnComplete
        // is the next step of the chain.
        iTween.MoveTo(Arrays[0],iTween.Hash("Position",ArrayPosition[0].transform.position,"time",2,"delay",1,"easeType",iTween.EaseType.easeOutBounce,"OnComplete","Coming_Buttons2","OnCompleteTarget",this.gameObject));
    }

    void Coming_Buttons2()
    {
        GameObject obj=Instantiate(Particles3,Arrays[0].transform.position,Quaternion.identity);
        obj.GetComponent<Renderer>().sortingOrder=100;
        iTween.MoveTo(Arrays[1],iTween.Hash("Position",ArrayPosition[1].transform.position,"time",2,"delay",1,"easeType",iTween.EaseType.easeOutBounce,"OnComplete","Coming_Buttons3","OnCompleteTarget",this.gameObject));
    }
    void Coming_Buttons3()
    {
        GameObject obj=Instantiate(Particles3,Arrays[1].transform.position,Quaternion.identity);
        obj.GetComponent<Renderer>().sortingOrder=100;
        iTween.MoveTo(Arrays[2],iTween.Hash("Position",ArrayPosition[2].transform.position,"time",2,"delay",1,"easeType",iTween.EaseType.easeOutBounce,"OnComplete","Coming_Buttons4","OnCompleteTarget",this.gameObject));
    }

    void Coming_Buttons4()
    {
        GameObject obj=Instantiate(Particles3,Arrays[2].transform.position,Quaternion.identity);
        obj.GetComponent<Renderer>().sortingOrder=100;
    }


    /// <summary>
    /// Spawns Particles2 over the first button and destroys it after 2 seconds. After the same
    /// 2-second delay, Invoke runs NextScene by name, which loads build index 1.
    /// </summary>
    void PlayGame()
    {
        GameObject obj=Instantiate(Particles2,Arrays[0].transform.position,Quaternion.identity);

        Destroy(obj,2);


        Invoke("NextScene",2);
    }

    void NextScene()
    {
        Application.LoadLevel(1);
    }

    void MoreGame()
    {
        Application.OpenURL("https://apps.example/us/developer/sample-studio/id0000000000");
    }

    void RateGame()
    {
        Application.OpenURL("https://apps.example/us/app/sample-game/id0000000001?ls=1&mt=8");

        Debug.Log("test");


    }
}
