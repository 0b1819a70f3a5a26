/*
 * Loads coin_score from the saved coin key on start. Each frame it saves the score back and, while
 * the score is above zero, shows it in the tk2dTextMesh.
 */
using UnityEngine;

public class ShowScore1 : MonoBehaviour
{

	tk2dTextMesh text;
	int stars;
	
	void Start ()
	{
		GameManager.Instance .coin_score=PlayerPrefs .GetInt("coin");
		
	}
	void Update ()
	{
		
		PlayerPrefs .SetInt("coin",GameManager.Instance.coin_score);
		if(PlayerPrefs .GetInt("coin")<=0)
		{
			PlayerPrefs.GetInt("coin",0);
		}
		else 
		{
			gameObject.GetComponent<tk2dTextMesh>().text=GameManager.Instance .coin_score.ToString();
		}
	
	}
	

}
