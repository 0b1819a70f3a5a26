/*
 * Function1 switches on the Result_img component of the object named Bowl.
 */
using UnityEngine;

public class Scene_Fry : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    public void Function1()
    {
        GameObject.Find("Bowl").GetComponent<Result_img>().enabled = true;
    }
}
