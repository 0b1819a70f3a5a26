/*
 * Holds game-wide state in a plain C# object rather than a component. It is created on first
 * access to Instance and kept for the life of the app, so its values survive scene loads. Scripts
 * read and write its public fields directly. In the drag code, drag_couting sums placements from
 * every tool, and depthMaskObjectNotInstansited blocks snapping while true.
 */
using UnityEngine;

public class GameManager 
{

	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedTyre = 1;
	
	public int selection_number=1;
	public int sprite_change_index=1;
	
	public bool b_FirstTimeGame=false;
	public bool b_IsFirstTime=false;
	public bool b_ratingDialogShown;
	
	//Game logic variables
	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;	
	
	//Dialogue Flags
	public string s_DialogObjectName=string.Empty;
	public string Enable_Drag_function=string.Empty;
	public int Old_Layer;
	public int Eye_Lense_Number=0;
	public int Head_Hair_Number;
	public int help_store_value=0;
	
	public string old_name=string.Empty;
	public string new_name=string.Empty;
	public bool old_names=true;
	public int maskara=1;
	public int lipstick=1;
	public int blushes=1;
	public int eyeliner=1;
	public int eyes_brow=1;
	public int face_powder=1;
	public int eye_shadow=1;
	public bool volume=true;
	public string oil_rotate_function1=string.Empty;
	public string oil_rotate_function2=string.Empty;
	public string oil_rotate_function3=string.Empty;
	public int Enable_Drag_Index=2;
	public int germs_home_value=20;
	public int germs_home1_value=30;
	public int germs_home2_value=15;
	
	

	public bool b_DirstCompleted;
	
	public bool b_SecondTyreDone=false;
	public bool b_ThirdTyreDone=false;
	public bool b_FirstTyreDone=false;
	public bool b_AllTyreDone=false;

	//Soap dialog flags
	public bool b_SoapFirstPos=false;
	public bool b_SoapCompleted=false;
	public bool b_SoapUpdateStopper=false;										
	
	
	
	//Dialogue flags ended here
		
	
	
	
	
	public bool b_OneDirtDone;
	public bool b_TwoDirtDone;
	public bool b_ThreeDirtDone;
	public bool b_FourDirtDone;
	public bool b_FiveDirtDone;
	public bool b_SixDirtDone;
	
	//Water Puzzle Done
	
	public bool b_WaterShowerDone=false;
	public bool b_WaterShowerFirst=false;
	public float f_SoapDummyValue=0f;
	public float f_ShowerDummyValue=0f;
	public float green_img_value=0f;
	public bool b_WaterCompleted=false;
	
	//Towel Puzzle Done
	
	public bool b_TowelDone=false;
	public bool b_TowelCompleted=false;
	
	//Shoe Shining Done
	
	public bool b_ShinerDone=false;
	public bool b_ShinerCompleted=false;
	
	//Carrot Game Started
	
	public bool isCarrotEnabled=false; 
		
	public bool b_CrackFirstDone=false;
	public bool b_CrackSecondDone=false;
	public bool b_AllCrackDone=false;

	//for stickers
	public int i_SelectedSticker;
	public int i_SelectedAddon;
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	public int i_SelectedBg;	
	
	public float f_StickerX;
    public float f_StickerY;
    public float f_SmileyX;
    public float f_SmileyY;
    public float f_AddonX;
    public float f_AddonY;
	public bool b_ExitDialogEnable;
	public bool b_BtnEnabled;
	
	
	/// <summary>
	/// Null until Instance is first read; nothing here resets it, so the same object and field
	/// values persist.
	/// </summary>
	private static GameManager instance;
	
	
	//puzzeles
	
	public bool isBlackWire=false;
	public bool isBlackWireDone=false;
	public bool isBlueWire=false;
	public bool isBlueWireDone=false;
	public bool isGreenWire=false;
	public bool isGreenwireDone=false;
	public bool isRedWire=false;
	public bool isRedWireDone=false;
	
	public bool isYellowWire=false;
	public bool isYellowWireDone=false;
	
	
	/// <summary>
	/// Read by EventTriggerExample.OnDrag, where true stops a tool from being placed in its drop
	/// zone.
	/// </summary>
	public bool depthMaskObjectNotInstansited=false;
	
	
	public int holeNumber=0;
	public int imageNumber=0;
	public int index_array=0;
	
	/// <summary>
	/// Starts at 0; each placed tool adds one and compares the total with its own
	/// drag_couting_limit.
	/// </summary>
	public int drag_couting=0;
	
	public GameObject HandObject;
	public int target_score=0;
	public int coin_score=0;
	
	public int load_scene_number=1;
	
	
	
	
	
	/// <summary>
	/// Creates the instance on first read and returns that same object on every later read.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			if (instance == null) {
					instance = new GameManager ();
				}
				return instance;
		}
	}
	
	/// <summary>
	/// Private, so Instance is the only way to obtain a GameManager.
	/// </summary>
	private GameManager()
	{
	
	}
}
