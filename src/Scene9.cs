/*
 * On start, loads the eye lens and hair sprites whose numbers are stored on GameManager.Instance,
 * using each number as the resource name under Lenses or hairs. Change_Color tints the image named
 * paint_image with colors[index].
 */
using UnityEngine;

public class Scene9 : MonoBehaviour
{
	public Color32[] colors;
	public Sprite[] Eye_Brow_Styles;
	public GameObject Eye_Lense1;
	public GameObject Eye_Lense2;

	public GameObject Hair_Head;


	// Use this for initialization
	void Start ()
	{
		Eye_Lense1.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Lenses/"+GameManager.Instance.Eye_Lense_Number);
		Eye_Lense2.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Lenses/"+GameManager.Instance.Eye_Lense_Number);

		Hair_Head.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("hairs/"+GameManager.Instance.Head_Hair_Number);

		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void Change_Color(int index)
	{
		// index must lie within colors, or the array lookup throws.
		GameObject.Find("paint_image").GetComponent<UnityEngine.UI.Image>().color=colors[index];
	}
}
