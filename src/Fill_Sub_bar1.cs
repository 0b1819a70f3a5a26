/*
 * Sets each child's Image from Resources with one-based names: j is incremented before use, so
 * child 0 gets folder_Name/1 and child 2 gets folder_Name/3.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fill_Sub_bar1 : MonoBehaviour {

	public string folder_Name;
	int j;

	void Awake () {
		j = 0;
		for (int i = 0; i < gameObject.transform.childCount; i++) {
			if (folder_Name != null) {
				j++;
				gameObject.transform.GetChild(i).GetComponent<Image>().sprite = Resources.Load<Sprite>(folder_Name + "/" + j);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
