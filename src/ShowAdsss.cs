/*
 * Picks which ads to show from inspector flags. Start invokes ShowAdssss at once and shows a
 * banner. ShowAdssss shows each enabled full-screen ad and then requests a new interstitial two
 * seconds later.
 */
using UnityEngine;

public class ShowAdsss : MonoBehaviour
{
	public bool left_top;
	public bool left_bottom;
	public bool top_center;
	public bool bottom_center;
	public bool right_top;
	public bool right_bottom;
	public bool hide;
	public bool android;
	public bool unity;
	public bool chartbosst;
	// Use this for initialization
	void Start ()
	{
		Invoke("ShowAdssss",0);
		// A left_top banner is shown before the flags are checked, so it appears even when no flag
		// is set; a later flag may then show the banner elsewhere or hide it.
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.left_top);
		// Only the first true flag in this chain acts; for example, with left_bottom and hide both
		// true, the banner is shown at left_bottom.
		if(left_top)
		{
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.left_top);
		}else if(left_bottom)
		{
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.left_bottom);
	
		}else if(top_center)
		{
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.top_center);
	
		}else if(bottom_center)
		{
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.bottom_center);
	
		}else if(right_top)
		{
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.right_top);
	
		}else if(right_bottom)
		{
			DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.right_bottom);

		}else if(hide)
		{
			DorbeVan.HideAddBanner();
		}

	
	
	}
	void ShowAdssss()
	{
		// Unlike the banner flags, these checks are independent, so several full-screen ads can be
		// triggered in one call.
		if(unity)
		{
		DorbeVan.ShowUnityAd();
		}
		if(android)
		{
			AdmobScript.instance.showInterstitial();
		}
		if(chartbosst)
		{
			DorbeVan.ShowChartboost();
		}
		Invoke("ShowAdssss1",2);

	}
	void ShowAdssss1()
	{
		AdmobScript.instance.RequestInterstitial();
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
