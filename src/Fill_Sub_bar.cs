/*
 * Sets each child's Image to the sprite loaded from Resources at folder_Name/index, so child 0
 * gets folder_Name/0; a null folder_Name loads nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fill_Sub_bar : MonoBehaviour {

	public string folder_Name;
	int j;

	void Awake () {
		j = 0;
		for (int i = 0; i < gameObject.transform.childCount; i++) {
			if (folder_Name != null) {
				j++;
				gameObject.transform.GetChild(i).GetComponent<Image>().sprite = Resources.Load<Sprite>(folder_Name + "/" + i);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
