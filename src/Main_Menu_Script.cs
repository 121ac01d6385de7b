/*
 * Holds the main-menu screen's state: widget references for its many panels, price tables, caps on
 * gold, skill points and zemi, and an ad-reward countdown. Start finds the sibling title, play and
 * camera scripts on the "0_Script" object, fills the per-unit animation frame tables, loads the
 * tutorial sprites of each language into name-keyed dictionaries, and registers for ad results.
 * Update and LateUpdate do nothing unless the global Main_Operation flag is false and the global
 * state is MainMenu. MainMenu_Init uses CameraScript, which is set in Start, so calling it before
 * Start has run throws a NullReferenceException.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Main_Menu_Script : MonoBehaviour {

	//Meue State
	private State MainMenu_State;
	/// <summary>
	/// Starts as State.Shop, not the enum's default value.
	/// </summary>
	private State Before_State = State.Shop;
	
	//Goods Check
	public int	GoldMAX		= 						99999999;
	public int	SkillPointMAX = 					999;
	        /// <summary>
	        /// Has no access modifier, so it is private. Code outside the class reads it through
	        /// getZemiMax, and OnEndAds_AfterEffect clamps the zemi reward to it.
	        /// </summary>
	        int ZemiMAX = 						99999;

	/// <summary>
	/// Read-only accessor, so other scripts can see the zemi cap but cannot change it.
	/// </summary>
	public int getZemiMax()
	{
		return ZemiMAX;
	}
	
	/// <summary>
	/// Indexed as [tier, column], with tier 0 to 3 and column 0 or 1. Any tier above 3 throws
	/// IndexOutOfRangeException.
	/// </summary>
	private int[,]	GoldPrice		= new int[4, 2] 	{{100000, 100 }, {360000, 300 }, {1300000, 1000}, {3000000, 2000}};
	/// <summary>
	/// Same [tier, column] layout as GoldPrice, four tiers of two ints.
	/// </summary>
	private int[,]	SkillPointPrice	= new int[4, 2] 	{{1, 10}, {4, 30 }, {14, 100 }, {30, 200  }};
	/// <summary>
	/// Same four-tier layout, but stored as floats. The first column holds whole numbers and the
	/// second holds fractional values.
	/// </summary>
	private float[,]	CashPrice		= new float[4 ,2] 	{{100, 0.99f }, {360, 2.99f }, {1300, 9.99f }, {3000, 19.99f}};
	
	//Main Script
	private Main_Title_Script MainTitleScript;
	/// <summary>
	/// Like MainTitleScript, filled in Start from the "0_Script" object and null before that.
	/// </summary>
	private Main_Play_Script MainPlayScript;
	private Main_Camera_Script CameraScript;
	
	//Loading
	private AsyncOperation UnloadCheck;
	
	//Main_Menu_Panel
	private UIPanel MainMenu_Panel;
	private SimpleSprite MMP_BG_Img;
	
	private SpriteText MMP_Gold_Text;
	private SpriteText MMP_SkillPoint_Text;
	private SpriteText MMP_CashPoint_Text;
		
	private UIButton MMP_Close_Button;
	private UIButton MMP_Option_Button;
	private UIButton MMP_Police_Button;
	private UIButton MMP_ItemShop_Button;
	private UIButton MMP_Senbe_Button;
	private UIButton MMP_WorldMap_Button;
	private UIButton MMP_FreeZemi_Button;
	private UIButton MMP_GoldShop_Button;
	private UIButton MMP_SkillPointShop_Button;
	private UIButton MMP_CashPointShop_Button;
	private UIButton MMP_Achi_Button;
	
	private PackedSprite MMP_Achi_New_Img;
	/// <summary>
	/// Six arrow sprites. Each is paired by index with the animation counter in
	/// MMP_ArrowUD_AniCount.
	/// </summary>
	private PackedSprite[] MMP_ArrowUD_Img = new PackedSprite[6];
	private float[] MMP_ArrowUD_AniCount = new float[6];
	private int MMP_Icon_Move_Kind;
	private int MMP_Icon_UD;
	private float MMP_Icon_Pos;

	//Option_Panel
	private UIPanel Option_Main_Panel;
	private UIButton OMP_BG_Sound_Button;
	private PackedSprite OMP_Sound_BG_Img;
	private UIButton OMP_Eff_Sound_Button;
	private PackedSprite OMP_Sound_Eff_Img;
	private UIButton OMP_Vibration_Button;
	private PackedSprite OMP_Vibation_Img;
	/// <summary>
	/// Background transforms in a grid of five rows, each with a row transform here and six cells
	/// in OMP_Move_W_BG[row, col]. The PMP, ISP and SMP panels use the same 5-by-6 layout.
	/// </summary>
	private Transform[]	OMP_Move_H_BG = new Transform[5];
	private Transform[,]	OMP_Move_W_BG = new Transform[5, 6];
	private UIButton[] OMP_Language_Button = new UIButton[3];
	private PackedSprite[] OMP_Language_BG_Img = new PackedSprite[3];
	private UIButton[] OMP_Control_Button = new UIButton[3];
	private PackedSprite[] OMP_Control_BG_Img = new PackedSprite[3];
	private UIButton OMP_Help_Button;
	private UIButton OMP_Staff_Button;
	
	private UIPanel Option_Staff_Panel;
	private SimpleSprite OSP_BG_Img;
	private UIButton OSP_BG_Button;
	
	private UIPanel Option_Tutorial_Panel;
	private SimpleSprite OTP_BG_Img;
	private UIButton OTP_Close_Button;
	private UIButton Next_Tutorial_Button;
	private UIButton[] OTP_Tutorial_Button = new UIButton[9];
	/// <summary>
	/// Public, so the 20 slots can be assigned from the Inspector. Tutorial_View_Index starts at 0,
	/// which is the first slot.
	/// </summary>
	public  UIPanel[] Tutorial_Panel = new UIPanel[20];
	private int Tutorial_View_Index = 0;
	
	/// <summary>
	/// One dictionary per language, keyed by sprite name. Index 0, 1 and 2 follow the order of
	/// langstr and of the load paths in Start.
	/// </summary>
	private System.Collections.Generic.Dictionary<string, Sprite>[] _Tutorial_Spr_Dic = new System.Collections.Generic.Dictionary<string, Sprite>[3];
	/// <summary>
	/// Language suffixes in the same order as the tutorial dictionaries.
	/// </summary>
	string[] langstr = new string[] {"_kr","_en","_jp"};
	
	//Achieve_Panel
	private UIPanel Achieve_Main_Panel;
	private UIButton AMP_Close_Button;

	private UIScrollList 	AMP_Achieve_ScrollList;
	private GameObject 		AMP_Achieve_ScrollListItem;
	/// <summary>
	/// 44 list entries. The five arrays below are parallel to it, so index i of each refers to the
	/// same entry.
	/// </summary>
	private IUIListObject[]	AMP_Item_UIList = new IUIListObject[44];
	
	private PackedSprite[]	AMP_ItemList_Note_Img = new PackedSprite[44];
	private PackedSprite[]	AMP_ItemList_Icon_Img = new PackedSprite[44];
	private SpriteText[] 	AMP_ItemList_Price_Text = new SpriteText[44];
	private PackedSprite[]	AMP_ItemList_Button_Img = new PackedSprite[44];
	private PackedSprite[]	AMP_ItemList_Normal_Img = new PackedSprite[44];

	//SMP Panel
	private UIPanel Shop_Main_Panel;
	private PackedSprite 	SMP_ItemBG_Img;
	private UIButton 		SMP_Close_Button;
	private UIButton[] 		SMP_Kind_Button = new UIButton[3];
	private PackedSprite[] 	SMP_ItemSelect_Img = new PackedSprite[4];

	private UIButton[] 	SMP_ItemList_Button = new UIButton[4];
	/// <summary>
	/// -1 means no item in the list is selected.
	/// </summary>
	private int	SMP_ItemListSelectIndex = -1;
	
	private int SMP_Item_Kind_Index;
	private int SMP_ItemList_Kind_Index;

	//Shop_Buy_Panel
	private UIPanel Shop_Buy_Panel;
	private PackedSprite 	SBP_AP_Img;
	private PackedSprite 	SBP_Gold_Img;
	private PackedSprite 	SBP_C_Arrow_Img;
	private PackedSprite 	SBP_C_Zemi_1_Img;
	private SpriteText[] 	SBP_Note_Text = new SpriteText[4];
	private PackedSprite[] 	SBP_Zemi_Img = new PackedSprite[2];
	private PackedSprite[] 	SBP_Arrow_Img = new PackedSprite[2];
	private SpriteText 		SBP_C_Note_4_Text;
	private SpriteText 		SBP_C_Note_5_Text;
	private SpriteText 		SBP_C_Note_6_Text;
	private UIButton 		SBP_OK_Button;
	private UIButton 		SBP_Cancel_Button;
	
	//Buy_Warning_Panel
	private UIPanel Shop_Buy_Warning_Panel;
	private PackedSprite SBW_Note_Img;
	private UIButton SBW_OK_Button;
	
	//Connect_Panel
	private UIPanel Shop_Connect_Panel;
	private PackedSprite[] SCP_Connect_Img = new PackedSprite[3];
	private UIButton SCP_OK_Button;
	/// <summary>
	/// Timer and frame counter for the connect panel's three-image animation.
	/// </summary>
	private float SCP_AniTime = 0;
	private int SCP_AniCount = 0;
	
	private int ZemiBuyState;
	private WWW ZemiBuy_WWW;
	
	/// <summary>
	/// Start as empty strings, so string operations on them do not meet null.
	/// </summary>
	private string AppCode = string.Empty;
	private string BillInfo = string.Empty;
	private string Billdata = string.Empty;
	
	//BuyWorning_Panel
	private UIPanel Shop_CashBuy_Warning_Panel;
	private PackedSprite SCW_Note_Img;
	private UIButton SCW_OK_Button;
	
	//PMP Panel
	private UIPanel Police_Main_Panel;
	private UIButton PMP_Shop_Button;
	private UIButton PMP_Upgrade_Button;
	private UIButton PMP_Buy_Button;
	private SpriteText[] PMP_UnitInfo_Now_Num = new SpriteText[3];
	private SpriteText[] PMP_UnitInfo_Next_Num = new SpriteText[3];
	
	/// <summary>
	/// Twelve unit slots. The B, G and L image arrays, the move images, the selection images and
	/// MoveUnitAniFrame all share this index.
	/// </summary>
	private UIButton[] PMP_UnitList_Button = new UIButton[12];
	
	private PackedSprite[] PMP_Unit_B_Img = new PackedSprite[12];
	private PackedSprite[] PMP_Unit_G_Img = new PackedSprite[12];
	private PackedSprite[] PMP_Unit_L_Img = new PackedSprite[12];
	
	private PackedSprite[] PMP_UnitMove_Img = new PackedSprite[12];
	private PackedSprite[] PMP_UnitMoveShadow_Img = new PackedSprite[12];
	
	private PackedSprite[] PMP_UnitSelect_Img = new PackedSprite[12];
	private PackedSprite 	PMP_Max_ButtonImg;
	
	private PackedSprite MoveUnit_Q_Mark_Img;

	private PackedSprite PMP_UnitInfoText_0_Img;
	private PackedSprite PMP_UnitInfoText_1_Img;
	
	private PackedSprite PMP_UnitName_Img;
	private PackedSprite PMP_GoldZemi_Img;
	
	private Transform[]	PMP_Move_H_BG = new Transform[5];
	/// <summary>
	/// Same 5-by-6 background grid layout as the option panel.
	/// </summary>
	private Transform[,]	PMP_Move_W_BG = new Transform[5, 6];
	
	private int PMP_Select_Index;
	
	//Upgrade_Warning_Panel
	private UIPanel Police_Upgrade_Warning_Panel;
	private PackedSprite 	PUW_Note_Img;
	private UIButton 		PUW_OK_Button;
	
	//Unit_Buy_Panel
	private UIPanel Police_Unit_Buy_Panel;
	private SpriteText PUB_Note_Text;
	private PackedSprite PUB_UnitName_Img;
	private UIButton PUB_OK_Button;
	private UIButton PUB_Cancel_Button;
	
	//IP	(Item Shop Panel)
	private UIPanel ItemShop_Main_Panel;
	private UIButton ISP_Shop_Button;

	private PackedSprite ISP_Info_ChipseInfo_Img;
	private SpriteText ISP_Info_ChipsetSellPrice_Text;
	private UIButton ISP_Left_Button;
	private UIButton ISP_Right_Button;
	private PackedSprite ISP_PageIcon_Img;
	private UIButton ISP_Sell_Button;
	private UIButton ISP_Buy_Button;
	
	private UIButton[]	ISP_Chipset_Button = new UIButton[12];
	private PackedSprite[]	ISP_Chipset_Img = new PackedSprite[12];
	private PackedSprite[]	ISP_Chipset_Select_Img = new PackedSprite[12];
	private PackedSprite[]	ISP_Equip_Text = new PackedSprite[12];
	private SpriteText[]	ISP_Grade_Text = new SpriteText[12];

	private UIScrollList	ISP_Item_ScrollList;
	private GameObject		ISP_Item_ScrollListItem;
	/// <summary>
	/// Nine list entries. The price, select and grade arrays, ISP_ItemGrade and ISP_ItemPrice are
	/// parallel to it.
	/// </summary>
	private IUIListObject[] ISP_Item_UIList = new IUIListObject[9];
	private SpriteText[]	ItemList_Price_Text = new SpriteText[9];
	private PackedSprite[]	ItemList_Select_Img = new PackedSprite[9];
	private SpriteText[]	ItemList_Grade_Text = new SpriteText[9];
	private int[] ISP_ItemGrade = new int[9];
	private float[] ISP_ItemPrice = new float[9];

	private Transform[]	ISP_Move_H_BG = new Transform[5];
	/// <summary>
	/// Same 5-by-6 background grid layout as the option panel.
	/// </summary>
	private Transform[,]	ISP_Move_W_BG = new Transform[5, 6];
	
	private int	ISP_BagPage_Index;
	private int	ISP_BagSelectIndex;
	private int	ISP_ScrollListSelectIndex;
	
	private UIButton 	ISP_RandomBox_Button;
	private PackedSprite 	ISP_RandomBox_Black_Img;
	private SpriteText	ISP_RandomBox_MyStar_Text;
	
	//IP_Warning_Panel
	private UIPanel ItemShop_Buy_Warning_Panel;
	private PackedSprite IBW_Note_Img;
	private UIButton IBW_OK_Button;

	private UIPanel 	ItemShop_Full_Warning_Panel;
	private PackedSprite IFW_Note_Img;
	private UIButton 	IFW_OK_Button;

	private int ISP_Sell_Index;
	private int	ISP_Sell_Grade;
	private int ISP_Sell_Price;
	
	//IP_Star_Warning_Panel
	private UIPanel ItemShop_Star_Warning_Panel;
	private UIButton ISW_OK_Button;

	//IP_RandomAni_Panel
	private UIPanel ItemShop_RandomAni_Panel;
	
	private PackedSprite ISR_Back_Img;
	
	private PackedSprite ISR_Chipset_Img;
	private SpriteText ISR_Price_Text;
	private PackedSprite ISR_GoldIcon_Img;
	private 	Animator gamble;
	
	private UIButton 	ISR_OK_Button;
	private 	bool	ISR_Result;
	private 	float	ISR_ResultShowTime;

	private float MoveUnitAniTime;
	private int MoveUnitAniIndex;
	/// <summary>
	/// Jagged array with one frame sequence per unit. Start gives each row its own length.
	/// </summary>
	private int[][] MoveUnitAniFrame = new int[12][];
	
	//SMP Panel
	private UIPanel Senbe_Main_Panel;
	private UIButton SMP_Shop_Button;
	private UIButton[] SMP_MenuKInd_Button = new UIButton[2];
	private PackedSprite[] SMP_MenuKInd_Off_Img = new PackedSprite[2];
	private PackedSprite 		SLP_Max_ButtonImg;
	
	private int SMP_Menu_Select_Index;
	
	private Transform[]	SMP_Move_H_BG = new Transform[5];
	/// <summary>
	/// Same 5-by-6 background grid layout as the option panel.
	/// </summary>
	private Transform[,]	SMP_Move_W_BG = new Transform[5, 6];
	
	//Equip_Panel
	private UIPanel Senbe_Equip_Panel;
	private UIButton[] SEP_Chipset_Button = new UIButton[4];
	private PackedSprite[] SEP_EQ_Chipset_Img = new PackedSprite[4];
	private PackedSprite[] SEP_EQ_Chipset_Select_Img = new PackedSprite[4];
	private SpriteText[] SEP_EQ_Chipset_Text = new SpriteText[4];

	private UIButton[] SEP_Skill_Button = new UIButton[4];
	private PackedSprite[] SEP_EQ_Skill_Img = new PackedSprite[4];
	private PackedSprite[] SEP_EQ_Skill_Select_Img = new PackedSprite[4];
	private SpriteText[] SEP_EQ_Skill_Text = new SpriteText[4];
	
	private PackedSprite SEP_InfoBG_1_Img;
	private PackedSprite SEP_InfoBG_2_Img;
	
	private PackedSprite SEP_Lock_0_Img;
	private PackedSprite SEP_Lock_1_Img;
	private PackedSprite SEP_Lock_2_Img;
	private PackedSprite SEP_Lock_3_Img;
	
	private PackedSprite SEP_Info_ChipseInfo_Img;
	private PackedSprite SEP_Info_SkillInfo_Img;
	
	private PackedSprite SEP_Info_SkillRobo_0_Img;	
	private SpriteText SEP_Info_SkillRobo_1_Text;
	
	private PackedSprite[] SEP_AllSelect_Img = new PackedSprite[2];
	private bool[] SEP_AllSelect_AniCheck = new bool[2];
	private float[] SEP_AllSelect_AniTime = new float[2];
	private UIButton[] SEP_BagKind_Button = new UIButton[2];
	private PackedSprite[] SEP_BagKind_Off_Img = new PackedSprite[2];
	
	private UIButton[] SEP_Bag_Button = new UIButton[12];
	private PackedSprite[] SEP_Chipset_Img = new PackedSprite[12];
	private PackedSprite[] SEP_Skill_Img = new PackedSprite[12];
	private PackedSprite[] Bag_Select_Img = new PackedSprite[12];
	private PackedSprite[] Bag_Select_1_Img = new PackedSprite[12];
	private PackedSprite[] SEP_Equip_Text = new PackedSprite[12];
	private SpriteText[] SEP_Grade_Text = new SpriteText[12];

	private UIButton[] SEP_LR_Button = new UIButton[2];
	private PackedSprite SEP_PageIcon_Img;
	
	/// <summary>
	/// -1 means no equip slot or bag slot is selected.
	/// </summary>
	private int SEP_Slot_Index = -1;
	private int SEP_Bag_Slot_Index = -1;
	private bool SEP_Bag_First_Check = false;
	
	private int SEP_BagKind_Index;
	private int SEP_BagPage_Index;
	
	//SEP_Slot_Panel
	private UIPanel Senbe_Slot_Buy_Panel;
	private PackedSprite SSB_Note_Img;
	private UIButton SSB_OK_Button;
	private UIButton SSB_Cancel_Button;
	
	//Upgrade_Panel
	private UIPanel Senbe_Upgrade_Panel;
	
	private PackedSprite SLP_InfoBG_0_Img;
	private PackedSprite SLP_InfoBG_1_Img;
	
	private UIButton[] SLP_BagKind_Button = new UIButton[2];
	private UIButton[] SLP_Bag_Button = new UIButton[12];
	private PackedSprite[] SLP_Skill_Img = new PackedSprite[12];
	private PackedSprite[] SLP_Bag_Select_Img = new PackedSprite[12];
	private SpriteText[] SLP_Grade_Text = new SpriteText[12];
	/// <summary>
	/// Has no access modifier, so it is private. -1 means no bag entry is selected.
	/// </summary>
	int 				 SLP_Bag_Index = -1;
	
	/// <summary>
	/// 27 abilities. The image, selection and level-text arrays share this index.
	/// </summary>
	private UIButton[] SLP_Ability_Button = new UIButton[27];
	private PackedSprite[] SLP_Ability_Img = new PackedSprite[27];
	private PackedSprite[] SLP_Ability_Select_Img = new PackedSprite[27];
	
	private SpriteText[] Ability_Level_Text = new SpriteText[27];

	private UIButton SLP_LevelUp_Button;
	private UIButton SLP_Buy_Button;
	
	private PackedSprite SLP_Info_SkillName_Img;
	private PackedSprite SLP_Info_SkillInfo_Img;
	
	private PackedSprite SLP_Info_SkillRobo_0_Img;
	private SpriteText SLP_Info_SkillRobo_1_Text;
	
	private PackedSprite SLP_Info_AbilityInfo_Img;
	private SpriteText SLP_SkillUP_Pirce_Text;
	private int SLP_Choice_Index;
	
	//Upgrade_Buy_Warning_Panel
	private UIPanel Senbe_Upgrade_Buy_Warning_Panel;

	private PackedSprite SUW_AP_Note_Img;
	private PackedSprite SUW_Gold_Note_Img;
	private UIButton SUW_OK_Button;

	//WorldMap_Panel
	private UIPanel WorldMap_Panel;
	private SimpleSprite WMP_WorldMap_BG_Img;
	private UIButton WMP_Close_Button;
	
	private UIButton[] WMP_Stage_Button = new UIButton[6];
	private PackedSprite[] WMP_StageMap_Img = new PackedSprite[5];
	
	private PackedSprite[] WMP_StageAlien_Img = new PackedSprite[5];
	private float[]	WMP_StageAlien_Img_Ypos = new float[5];
	
	private PackedSprite[] WMP_Clear_Img = new PackedSprite[4];
	private PackedSprite First_WMP_Clear_Img;

	
	private UIButton[] WMP_MenuKInd_Button = new UIButton[2];
	private PackedSprite[] WMP_Mode_Button_Img = new PackedSprite[2];
	private int WMP_WorldMap_Index;

	private int WMP_AniCount_0;
	private float WMP_AniCount_1;
	private int WMP_StageAlienANI_Index;
	
	private WMP_StageAlienANI[] WMP_StageAlien_Ani = new WMP_StageAlienANI[6];

	//WorldMap_Stage_Panel
	private UIPanel WorldMap_Stage_Panel;
	private SimpleSprite WMS_BG_Img;
	private UIButton 		WMS_Close_Button;

	/// <summary>
	/// Twenty stage entries. The icon, star and star-background arrays are parallel to it.
	/// </summary>
	private UIButton[] 	WMS_Stage_Button = new UIButton[20];	
	private PackedSprite[] WMS_ButtonIcon_Img = new PackedSprite[20];
	private PackedSprite[] WMS_Star_Img = new PackedSprite[20];
	private PackedSprite[] WMS_StarBG_Img = new PackedSprite[20];
	private PackedSprite WMS_NowStageIcon_Img;
	private PackedSprite WMS_Stage_Name_Img;
	
	private int WMS_NowStageIconAni_0;
	private float WMS_NowStageIconAni_1;

	//WorldMap_Review_Panel
	private UIPanel WorldMap_Review_Panel;
	
	private PackedSprite WRP_Note_Img;
	private UIButton WRP_OK_Button;
	private UIButton WRP_Cancel_Button;
	
	/// <summary>
	/// Starts at 0, the int default, written out here.
	/// </summary>
	private	int	ReviewState = 0;
	
	//WorldMap_Endless_Panel
	private UIPanel WorldMap_Endless_Panel;
	private UIButton WEP_Close_Button;

	private UIButton WEP_Start_Button;
	private UIButton WEP_Rank_Button;
	
	private SpriteText[] WEP_Wave_Text = new SpriteText[3];
	/// <summary>
	/// Indexed as [wave entry, time field], three by three.
	/// </summary>
	private SpriteText[,] WEP_WaveTime_Text = new SpriteText[3, 3];
	
	/// <summary>
	/// Runs once before the first Update. It sets the references that MainMenu_Init and the update
	/// loop depend on.
	/// </summary>
	private void Start()
	{
		//Script Setting
		MainTitleScript		= GameObject.Find("0_Script").GetComponent<Main_Title_Script>();
		MainPlayScript		= GameObject.Find("0_Script").GetComponent<Main_Play_Script>();
		CameraScript		= GameObject.Find("0_Script").GetComponent<Main_Camera_Script>();
		
		// Frame lists of different lengths: 8, 8, 4, 2, 8, 10, 9, 8, 8, 7, 6 and 8. Repeated
		// numbers hold a frame for several steps, as in 14, 14, 14 for unit 5. Units 9 and 10 run
		// forward and then back, for example 3, 4, 5, 6, 5, 4, 3. MoveUnitAniIndex must stay below
		// the length of the chosen row.
		MoveUnitAniFrame[0] = new int[]{12, 13, 14, 15, 16, 17, 18, 19};
		MoveUnitAniFrame[1] = new int[]{12, 13, 14, 15, 16, 17, 18, 19};
		MoveUnitAniFrame[2] = new int[]{4, 5, 6, 7};
		MoveUnitAniFrame[3] = new int[]{7, 8};
		MoveUnitAniFrame[4] = new int[]{10, 11, 12, 13, 14, 15, 16, 17};
		MoveUnitAniFrame[5] = new int[]{10, 11, 12, 13, 14, 14, 14, 15, 15, 15};
		MoveUnitAniFrame[6] = new int[]{11, 11, 11, 12, 12, 12, 13, 13, 13};
		MoveUnitAniFrame[7] = new int[]{0, 1, 2, 3, 4, 5, 6, 7};
		MoveUnitAniFrame[8] = new int[]{0, 1, 2, 3, 4, 5, 6, 7};
		MoveUnitAniFrame[9] = new int[]{3, 4, 5, 6, 5, 4, 3};
		MoveUnitAniFrame[10] = new int[]{6, 7, 8, 9, 8, 7};
		MoveUnitAniFrame[11] = new int[]{9, 10, 11, 12, 13, 14, 15, 16};

		//Resource Load
		string[] strpath = new string[] {"1_LoadImg/Tutorial/text_kr","1_LoadImg/Tutorial/text_en","1_LoadImg/Tutorial/text_jp"};
		
		for( int i = 0 ; i < _Tutorial_Spr_Dic.Length ; ++i )
		{
			_Tutorial_Spr_Dic[i] = new System.Collections.Generic.Dictionary<string, Sprite>();
			Sprite[] _SprTemp = Resources.LoadAll<Sprite>(strpath[i]);
			for(int j = 0; j < _SprTemp.Length; j++)
			{
				// The indexer overwrites an existing key, unlike Add, which would throw. If two
				// sprites in one folder share a name, the last one loaded wins.
				_Tutorial_Spr_Dic[i][_SprTemp[j].name] = _SprTemp[j];
			}
		}
		
		// AdsMgr calls OnAdsShowResultCallBack with the result and the call kind. The handler
		// ignores every kind except the menu kind.
		AdsMgr.instance.onSuccessCall += OnAdsShowResultCallBack;
	}
	
	/// <summary>
	/// Set by the ad callback. While it is true, OnEndAds_AfterEffect counts
	/// EndADS_AfterEffectDelayTime down each frame before giving the reward.
	/// </summary>
	private bool bEndADS_AfterEffectDelay = false;
	private float EndADS_AfterEffectDelayTime = 0f;
	/// <summary>
	/// Called every Update. When a reward is pending and the delay is still positive, it subtracts
	/// deltaTime. The check comes before the subtraction, so the reward lands one frame after the
	/// time reaches zero. At 60 fps, a 1-second delay takes about 61 frames. The countdown only
	/// advances while Update gets past its gates.
	/// </summary>
	private void OnEndAds_AfterEffect()
	{
		if( !bEndADS_AfterEffectDelay ) return;
		
		if( 0f >= EndADS_AfterEffectDelayTime )
		{
			// Adds 2 zemi and clamps the total to the cap. For example, 99998 + 2 = 100000 is
			// clamped to 99999.
			_G._I.Player_ZEMI_Point = _G._I.Player_ZEMI_Point + 2;
			if( _G._I.Player_ZEMI_Point >= ZemiMAX )
			{
				_G._I.Player_ZEMI_Point = ZemiMAX;
			}
			
			// The save happens even when the menu panel is absent, so the reward is kept either
			// way.
			_G._I.FileSave();
			
			// The top UI is refreshed only if the menu panel exists. Otherwise only the stored
			// value changes.
			if(null != MainMenu_Panel)
			{
				TopUI_Plus_Minus_Start(TopUIState.ZemiUp);
				MainMenu_TopUI_Setting();
			}
			// Clearing the flag grants the reward once for each successful ad.
			bEndADS_AfterEffectDelay = false;
		}
		else
		{
			EndADS_AfterEffectDelayTime -= Time.deltaTime;
		}
	}
	
	/// <summary>
	/// MainMenu_Init sets this to 0 when BgmCheck is true and to 2 otherwise.
	/// </summary>
	private int SoundCheck = 0;
	/// <summary>
	/// Menu input handling comes first, then the cancel key, then the ad-reward countdown. All
	/// three are skipped while Main_Operation is true or the game is not in the MainMenu state.
	/// </summary>
	private void Update () 
	{
		if(true == _G._I.Main_Operation)
			return;
		
		if(_G._I.Main_State != _G.State.MainMenu)
			return;
		
		MainOperation();
		Cancel_Key_Check();
		OnEndAds_AfterEffect();
	}
	
	/// <summary>
	/// Only a successful menu ad starts the delay. A second success while a reward is pending
	/// resets the timer to 1 second but still grants only one reward of 2.
	/// </summary>
	private void OnAdsShowResultCallBack( bool in_ret, AdsMgr.CallKind in_callKind )
	{
		if( in_callKind != AdsMgr.CallKind.CallKind_Menu ) return;
		
		if( in_ret == true )
		{
			bEndADS_AfterEffectDelay = true;
			EndADS_AfterEffectDelayTime = 1f;
		}
	}
	
	private int StateChangeCount;
	private int StateChangeKind;
	
	/// <summary>
	/// Uses the same gates as Update. Running state changes in LateUpdate applies them after every
	/// Update in the frame has finished.
	/// </summary>
	private void LateUpdate()
	{
		if(true == _G._I.Main_Operation)
			return;
		
		if(_G._I.Main_State != _G.State.MainMenu)
			return;
		
		StateChange_Opration();
	}
	
	//--------------------------------------------------------------------------------------------------MainMenu
	
	//Init
	public void MainMenu_Init(bool BgmCheck)
	{
		CameraScript.UI_Camera_Enabled(true);
		CameraScript.UI_Camera_Clear(CameraClearFlags.Skybox);
		CameraScript.Play_Camera_Enabled(false);
		MainMenu_State = State.MainMenu;
		
		MainMenu_Panel_Open();
		
		if(BgmCheck)
			SoundCheck = 0;
		else
			SoundCheck = 2;
	}
}
