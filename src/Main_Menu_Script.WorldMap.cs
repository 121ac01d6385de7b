/*
 * Builds and refreshes the world-map screens of the main menu: the area overview, the per-area
 * stage map, the review popup and the endless-mode record panel. It also handles a cash-purchase
 * receipt check and the two-step switch out of the menu. Each *_Open method creates its panel from
 * a prefab only while the panel field is null, looks up its child objects by name, and then brings
 * the panel in. The matching *_Setting method then reads the current save slot and toggles
 * sprites, so it must run after Open has filled the references. Panel_All_Destroy nulls every
 * panel field, so the next Open call rebuilds that panel from its prefab.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Main_Menu_Script : MonoBehaviour 
{
	/// <summary>
	/// Menu screens the class can be in; MainMenu is 0 and each later entry takes the next integer,
	/// so inserting an entry shifts the numeric value of everything after it.
	/// </summary>
	enum State
	{
		MainMenu = 0,
		Option,
		Achieve,
		
		Shop, 
        Shop_Buy,
        Shop_Connect,

        Police, 
        Police_Unit_Buy,
		
		Item_Shop,
		Item_Shop_Buy, 
        Item_Shop_Sell,
        Item_Shop_Random,
        Item_Shop_RandomAni,
		
		Senbe,
        Senbe_Slot_Buy,//전보 타워창에서 비행선 추가 구입테스트
        Senbe_Upgrade_Buy,

		WorldMap, 
		WorldMap_Stage,

		State_Changing,
	}
	
	// 업그레이드 창 구매시 경고창 표시
    private void Senbe_Upgrade_Buy_Warning_Setting(int TempKind)
    {
        // Kind 0 shows the AP note and any other value shows the gold note, so exactly one of the
        // two is visible.
        if (TempKind == 0)
        {
			SUW_AP_Note_Img.renderer.enabled = true;
            SUW_Gold_Note_Img.renderer.enabled = false;
        }
        else
        {
			SUW_AP_Note_Img.renderer.enabled = false;
            SUW_Gold_Note_Img.renderer.enabled = true;
        }

		// Both sprites are set to the language frame, so the hidden one is already correct if the
		// kind changes later.
		SUW_AP_Note_Img.PlayAnim(_G._I.Option_Language);
		SUW_Gold_Note_Img.PlayAnim(_G._I.Option_Language);
    }

	// 월드맵창 오픈
    public void WorldMapOpenSetting()
    {
        MainMenu_State = State.WorldMap;
        // WorldMap_Setting reads references filled by WorldMap_Panel_Open, so the panel must be
        // opened first.
        MainMenu_Panel.Dismiss();
        
        WorldMap_Panel_Open();
        WorldMap_Setting();
    }

    // 월드맵창 오브젝트 생성
    private void WorldMap_Panel_Open()
    {
       
        // The panel and its child references are built once; while the panel field stays non-null,
        // later calls only bring it in again.
        if (WorldMap_Panel == null)
        {
            var temp_OJ = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/WorldMap_Panel") as GameObject);
            // The instance is renamed so the Find below can locate it without the "(Clone)" suffix
            // Unity adds.
            temp_OJ.name = "WorldMap_Panel";
            WorldMap_Panel = GameObject.Find("WorldMap_Panel").GetComponent<UIPanel>();
            WorldMap_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            #region 기본 오브젝트 및 버튼 오브젝트
            WMP_WorldMap_BG_Img = GameObject.Find("0_WMP_WorldMap_BG_Img").GetComponent<SimpleSprite>();
            Texture temp_oj = Resources.Load("1_LoadImg/WordMapBG") as Texture;
            _G._I.SimpleSpriteSetting(WMP_WorldMap_BG_Img,temp_oj,355,200);
            WMP_Close_Button = GameObject.Find("1_WMP_Close_Button").GetComponent<UIButton>();
            WMP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            for (int i = 0; i < WMP_Stage_Button.Length; i++)
            {
                // Child names carry numeric prefixes: stage buttons start at 2, map covers at 8,
                // alien sprites at 13 and mode buttons at 18, so array index 0 maps to those
                // numbers.
                WMP_Stage_Button[i] = GameObject.Find((i + 2) + "_WMP_Stage_Button").GetComponent<UIButton>();
                WMP_Stage_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);    
            }

            for (int i = 0; i < WMP_StageMap_Img.Length; i++)
            {
                WMP_StageMap_Img[i] = GameObject.Find((i + 8) + "_WMP_StageMap_Img").GetComponent<PackedSprite>();
            }
            
            for (int i = 0; i < WMP_StageAlien_Img.Length;i++ )
            {
                WMP_StageAlien_Img[i] = GameObject.Find((i + 13) + "_WMP_StageAlien_Img").GetComponent<PackedSprite>();
                // The starting local Y of each alien sprite is kept as the baseline for its
                // animation.
                WMP_StageAlien_Img_Ypos[i] = WMP_StageAlien_Img[i].transform.localPosition.y;
                // Alien index 4 has no clear-image lookup, so WMP_Clear_Img[4] is never assigned
                // here.
                if (i != 4)
                {
                    Transform[] temp_OJ_Array = WMP_StageAlien_Img[i].gameObject.GetComponentsInChildren<Transform>();

                    // All descendants are scanned; if several share the name, the last one found
                    // is kept.
                    foreach (Transform temp_TF in temp_OJ_Array)
                    {
                        if (temp_TF.name.Equals("WMP_Clear_Img"))
                        {
                            WMP_Clear_Img[i] = temp_TF.GetComponent<PackedSprite>();
                        }
                    }
                }
            }

			First_WMP_Clear_Img = GameObject.Find("20_First_WMP_Clear_Img").GetComponent<PackedSprite>();

			for (int i = 0; i < WMP_MenuKInd_Button.Length; i++)
			{
				WMP_MenuKInd_Button[i] = GameObject.Find((i + 18) + "_WMP_MenuKInd_Button").GetComponent<UIButton>();
				WMP_MenuKInd_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);    

				Transform[] temp_OJ_Array = WMP_MenuKInd_Button[i].gameObject.GetComponentsInChildren<Transform>();
				foreach (Transform temp_TF in temp_OJ_Array)
				{
					if (temp_TF.name.Equals("WMP_Mode_Button_Img"))
					{
						WMP_Mode_Button_Img[i] = temp_TF.GetComponent<PackedSprite>();


					}
				}
			}
            #endregion

        }

        WorldMap_Panel.BringIn();
    }

    // 월드맵창의 역별 상태 체크
    private void WorldMap_Setting()
    {      
        // Reopening the overview always resets the selected area to 0.
        WMP_WorldMap_Index = 0;

        for (int i = 0; i < 6; i++)                    /// Area 숫자만큼 for문 돌리기
        {
            if (i == 0)                                /// 그림자 ANI 구현, i는 Area 숫자
            {
                // Only the first area's alien starts in the Up step; the other five wait in Ready,
                // and all Y offsets restart at 0, so the loop expects at least six entries in
                // WMP_StageAlien_Ani.
                WMP_StageAlien_Ani[i].Step = WMP_StageAlienANI.state.enStep_Up;
            }
            else                                       /// i가 증가하면 Area 증가
            {
                WMP_StageAlien_Ani[i].Step = WMP_StageAlienANI.state.enStep_Ready;
            }
            WMP_StageAlien_Ani[i].Ypos = 0;            /// 좌표를 한 도메인으로 제한
        }

        WMP_StageAlienANI_Index = 0;                   /// 소팅하기 위한

        // 처음한번만 보이는 그림 Area1-MYSTIC도전과제 완료
        if (_G._I.SaveData[_G._I.Slot_Index].WM_Open[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, 0]) 
        {
            // Stage index 19 is the 20th and last stage of an area, so its open flag is used here
            // as the area-finished check. If area 0 is not open in the current mode, the image
            // keeps whatever state it had.
            if (_G._I.SaveData[_G._I.Slot_Index].WM_StageOpen[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, 0, 19])
            {
                First_WMP_Clear_Img.renderer.enabled = true;
            }
            else
            {
                First_WMP_Clear_Img.renderer.enabled = false;
            }
        }

        // 역별 그림자 체크 및 Area 체크
        for (int i = 0; i < 4; i++)
        {
            /// Open된 Area 체크
            if (_G._I.SaveData[_G._I.Slot_Index].WM_Open[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, i + 1])      
            {
                // An open area has its cover sprite hidden; the alien and the clear mark then swap
                // depending on whether the last stage is open.
                WMP_StageMap_Img[i].renderer.enabled = false;

                if (_G._I.SaveData[_G._I.Slot_Index].WM_StageOpen[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, i + 1, 19])
                {
                    WMP_Clear_Img[i].renderer.enabled = true;             
                    WMP_StageAlien_Img[i].renderer.enabled = false;
                }
                else
                {                  
                    WMP_StageAlien_Img[i].renderer.enabled = true;
                    WMP_Clear_Img[i].renderer.enabled = false;
                }
            }
            /// Open X Area 상태
            else                                                        
            {
                // A locked area shows both its cover and its alien and never its clear mark.
                WMP_StageMap_Img[i].renderer.enabled = true;
                WMP_StageAlien_Img[i].renderer.enabled = true;
                WMP_Clear_Img[i].renderer.enabled = false;
            }
        }

        // The fifth cover is not driven by WM_Open but by LastClearStage: below 10 it is shown,
        // from 10 upward it is hidden.
        if (_G._I.SaveData[_G._I.Slot_Index].LastClearStage < 10)
        {
            WMP_StageMap_Img[4].renderer.enabled = true;
        }
        else
        {
            WMP_StageMap_Img[4].renderer.enabled = false;
        }

		// Area 1 Mode (일반/SPACE)
		if (_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check == 0)
		{
			// Frame 1 is the selected look and frame 0 the unselected look, so the two mode
			// buttons always show opposite frames.
			WMP_Mode_Button_Img[0].PlayAnim(1);/// Normal On
			WMP_Mode_Button_Img[1].PlayAnim(0);/// Space Off
		}
		else
		{
			WMP_Mode_Button_Img[0].PlayAnim(0);/// Normal Off
			WMP_Mode_Button_Img[1].PlayAnim(1);/// Space On
		}

        //Area1 클리어를 하지않앗을경우 보이지 않게한다.
        if (_G._I.SaveData[_G._I.Slot_Index].LastClearStage < 100)// 11-20스테이지 클리어 하기전
        {
            // Below a LastClearStage of 100 the second mode button is deactivated and its image
            // hidden, whatever mode is stored.
            WMP_MenuKInd_Button[1].gameObject.SetActive(false);/// SPACE모드 버튼 비활성
            WMP_Mode_Button_Img[1].renderer.enabled = false;/// SPACE모드 이미지 비활성
        }
        else// 11-20스테이지 클리어하면
        {
            WMP_MenuKInd_Button[1].gameObject.SetActive(true);/// SPACE모드 버튼 활성
            WMP_Mode_Button_Img[1].renderer.enabled = true;/// SPACE모드 이미지 활성
        }
    }

	// 스테이지 지도창 오픈
	public void StageMapOpenSetting(int TempIndex)
	{
		// The area index is stored before the panel opens because both WorldMap_Stage_Panel_Open
		// and WorldMap_Stage_Setting read it.
		WMP_WorldMap_Index = TempIndex;
		MainMenu_State = State.WorldMap_Stage;
		
		// Either panel may be absent, because this can be reached from the main menu without the
		// overview having been built.
		if (MainMenu_Panel != null)
		{
			MainMenu_Panel.Dismiss();
		}
		
		if (WorldMap_Panel != null)
		{
			WorldMap_Panel.Dismiss();
		}
		
		WorldMap_Stage_Panel_Open();
		// The setting step places the next-stage marker from button positions, so it relies on the
		// positions written by the Open call just before.
		WorldMap_Stage_Setting();
	}

	// 스테이지 지도창 오브젝트 세팅
	private void WorldMap_Stage_Panel_Open()
	{		
		if (WorldMap_Stage_Panel == null)
		{
			var temp_OJ = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/WorldMap_Stage_Panel") as GameObject);
			temp_OJ.name = "WorldMap_Stage_Panel";
			WorldMap_Stage_Panel = GameObject.Find("WorldMap_Stage_Panel").GetComponent<UIPanel>();
			WorldMap_Stage_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			WMS_BG_Img = GameObject.Find("0_WMS_BG_Img").GetComponent<SimpleSprite>();

			WMS_Close_Button = GameObject.Find("1_WMS_Close_Button").GetComponent<UIButton>();
			WMS_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			
			WMS_NowStageIcon_Img = GameObject.Find("1_WMS_NowStageIcon_Img").GetComponent<PackedSprite>();
			WMS_Stage_Name_Img = GameObject.Find("1_WMS_Stage_Name_Img").GetComponent<PackedSprite>();
		
			for(int i = 0; i < WMS_Stage_Button.Length; i++)
			{
				WMS_Stage_Button[i] = GameObject.Find((i + 2) + "_WMS_Stage_Button").GetComponent<UIButton>();
				WMS_Stage_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
				
				Transform[] temp_OJ_Array = WMS_Stage_Button[i].gameObject.GetComponentsInChildren<Transform>();
				foreach(Transform temp_TF in temp_OJ_Array)
				{
					// Each stage button carries three named children: the base icon, the star
					// count sprite and the star background.
					if (temp_TF.name.Equals("WMS_ButtonIcon_Img"))
					{
						WMS_ButtonIcon_Img[i] = temp_TF.GetComponent<PackedSprite>();
					}
					else if (temp_TF.name.Equals("WMS_Star_Img"))
					{
						WMS_Star_Img[i] = temp_TF.GetComponent<PackedSprite>();
					}
					else if (temp_TF.name.Equals("WMS_StarBG_Img"))
					{
						WMS_StarBG_Img[i] = temp_TF.GetComponent<PackedSprite>();
					}
				}
			}
		}
		
		WorldMap_Stage_Panel.BringIn();

		//y축 반대로 했음
		float[,] temp_Pos_Array1 = new float[20,2]  //1지역---08 
			{ {-27.3f, 44.9f}, {-61.1f,  39.8f},{-101.3f, 44.5f},{-128.1f, 21.5f},{ -85.1f,  2.7f},{ -51.0f,  1.4f},{ -10.2f , 1.8f},
			  { 22.8f,-12.3f}, { -23.0f,-30.3f},{  10.8f,-39.7f},{  45.3f,-57.1f},{  79.3f,-62.3f},{ 114.0f,-35.7f},{  87.2f,-10.7f},
			  { 55.2f, 10.1f}, {  23.8f, 27.7f},{  43.6f, 60.0f},{  94.0f, 58.3f},{ 110.4f , 29.0f},{ 138.8f ,-1.9f},} ;
			
	
		float[,] temp_Pos_Array2 = new float[20,2]  //2지역 ---09
			{ {-119.8f, 34.4f},{-78.3f , 38.2f},{-36.7f , 44.0f},{ -1.1f , 56.5f},{ 31.4f , 62.3f},{ 68.7f , 49.0f},{  57.2f,  18.0f},
			  {  24.9f,  2.9f},{  -16.7f,  3.1f},{ -56.1f ,  3.2f},{ -90.6f, -7.5f},{-97.8f ,-40.9f},{-59.7f , -62.2f},{-25.4f ,-69.6f},
			  {  14.4f,-73.8f},{  49.5f,-68.6f},{  87.1f, -59.1f},{  99.6f,-25.4f},{103.4f ,  7.2f},{ 132.3f,  32.1f} };

		float[,] temp_Pos_Array3 = new float[20,2]  //3지역 ---04
			{ {-136.4f, 35.3f},{ -97.2f,42.3f},{-58.9f ,51.0f},{-37.8f , 25.5f},{-66.2f , 4.9f},{-104.7f,-20.0f},{ -98.8f,-67.1f},
			  { -56.9f,-79.4f},{ -31.4f ,-52.4f},{-19.7f ,-13.8f},{ 20.7f , -5.0f},{ 41.1f , 27.7f},{80.3f ,42.9f},{115.6f ,11.4f},
			  { 86.6f ,-16.3f},{ 42.1f ,-34.5f},{ 35.9f , -67.2f},{ 73.9f ,-76.1f},{115.0f , -67.3f},{131.8f ,-15.4f}};


		float[,] temp_Pos_Array4 = new float[20,2]  //4지역 ---06
			{ { 79.6f, 72.7f},{43.7f ,63.5f},{  4.9f,60.6f},{-35.7f , 47.7f},{-81.9f ,40.5f},{-113.0f,16.3f},{-109.8f,-16.5f},
			  {-132.3f,-47.3f},{-75.1f , -39.3f},{-52.5f , -9.2f},{-14.6f , -7.5f},{ -4.2f , -43.5f},{39.9f ,-66.3f},{80.1f ,-65.9f},
			  { 119.1f,-53.0f},{ 80.0f,-24.6f},{ 35.3f ,  -1.2f},{ 65.0f , 23.2f},{101.3f , 25.8f},{134.4f , -6.7f }};


		float[,] temp_Pos_Array5 = new float[20,2]  //5지역 --08
			{ {-101.2f, 29.7f},{-64.3f , 37.7f},{-29.8f , 24.4f},{-50.7f , -15.3f},{-86.1f , -21.9f},{-118.7f,-33.8f},{-118.1f,  -67.1f},
			  { -70.3f,-66.5f},{  -24.1f,-59.4f},{   4.4f,-43.3f},{  21.8f, -17.2f},{  53.9f, -26.1f},{ 87.7f ,-36.4f},{ 121.7f,-28.7f},
			  { 132.6f,  4.5f},{ 102.6f , 17.7f},{ 74.2f ,   3.2f},{ 45.5f , 18.0f},{  62.6f , 43.9f},{ 94.0f , 57.1f} };

        // The area index selects the table; an index outside 0–4 leaves the buttons wherever they
        // were last placed. WMS_Stage_Button must not be longer than 20 or the table lookup goes
        // out of range.
        if (WMP_WorldMap_Index == 0)
        {
            for (int i = 0; i < WMS_Stage_Button.Length; i++)
            {
				// Only X and Y come from the table; each button keeps its current Z.
				WMS_Stage_Button[i].transform.localPosition = new Vector3(temp_Pos_Array1[i,0], temp_Pos_Array1[i,1], WMS_Stage_Button[i].transform.localPosition.z);
            }           
        }
        else if (WMP_WorldMap_Index == 1) 
        {
            for (int i = 0; i < WMS_Stage_Button.Length; i++)
            {
				WMS_Stage_Button[i].transform.localPosition = new Vector3(temp_Pos_Array2[i,0], temp_Pos_Array2[i,1], WMS_Stage_Button[i].transform.localPosition.z);
            }           
        }
        else if (WMP_WorldMap_Index == 2) 
        {
            for (int i = 0; i < WMS_Stage_Button.Length; i++)
            {
				WMS_Stage_Button[i].transform.localPosition = new Vector3(temp_Pos_Array3[i,0], temp_Pos_Array3[i,1], WMS_Stage_Button[i].transform.localPosition.z);
            }
        }
        else if (WMP_WorldMap_Index == 3) 
        {
            for (int i = 0; i < WMS_Stage_Button.Length; i++)
            {
				WMS_Stage_Button[i].transform.localPosition = new Vector3(temp_Pos_Array4[i,0], temp_Pos_Array4[i,1], WMS_Stage_Button[i].transform.localPosition.z);
            }
        }
        else if (WMP_WorldMap_Index == 4) 
        {
            for (int i = 0; i < WMS_Stage_Button.Length; i++)
            {
				WMS_Stage_Button[i].transform.localPosition = new Vector3(temp_Pos_Array5[i,0], temp_Pos_Array5[i,1], WMS_Stage_Button[i].transform.localPosition.z);
            }
        }  
	}

    // 지도창 세팅 2014.12-09
    private void WorldMap_Stage_Setting()
	{
		// The background path is built from the one-based area number, e.g. index 2 loads
		// "1_LoadImg/area3_bg".
		Texture temp_oj = Resources.Load("1_LoadImg/area" + (WMP_WorldMap_Index + 1) + "_bg") as Texture;
		_G._I.SimpleSpriteSetting(WMS_BG_Img, temp_oj, 355, 200);
        // The name sprite's frame order matches the area index directly.
        WMS_Stage_Name_Img.PlayAnim(WMP_WorldMap_Index);             //해당하는 지도 이름 출력
		WMS_NowStageIcon_Img.renderer.enabled = false;      //다음도전 스테이지를 찾아 표시해주기위해 꺼놓는 클리어하지 못한 스테이지

		//해당지도에서 아직 클리어하지못한 스테이지 위치 알려주기
		for (int i = 0; i < WMS_Stage_Button.Length; i++)
		{
			// The marker goes to the first stage with zero stars and the loop stops there; if
			// every stage has stars, the marker stays hidden.
			if (_G._I.SaveData[_G._I.Slot_Index].WM_ClearStar[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, WMP_WorldMap_Index, i] == 0)
			{
				WMS_NowStageIcon_Img.renderer.enabled = true;
				// The marker sits 15 units above that button, at a fixed Z of -4.
				WMS_NowStageIcon_Img.transform.localPosition = new Vector3(
					WMS_Stage_Button[i].transform.localPosition.x, WMS_Stage_Button[i].transform.localPosition.y + 15, -4);
				break;
			}
		}

		for (int i = 0; i < WMS_Stage_Button.Length; i++)
		{
			// Every icon is reset to frame 0 first so frames left from a previously viewed area do
			// not carry over.
			WMS_ButtonIcon_Img[i].PlayAnim(0);  //스테이지 버튼 텍스트의 하단 돌출된 형상  0은 갈색1은 분홍 2는 파랑
		}

		for (int i = 0; i < WMS_Stage_Button.Length; i++)
		{
			if (_G._I.SaveData[_G._I.Slot_Index].WM_StageOpen[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, WMP_WorldMap_Index, i]) //스테이지 해제상태
			{   								
				// A stage shows stars only when it is both open and has at least one star;
				// otherwise both star sprites are hidden.
				if (_G._I.SaveData[_G._I.Slot_Index].WM_ClearStar[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, WMP_WorldMap_Index, i] > 0)
				{
					WMS_ButtonIcon_Img[i].PlayAnim(1);                   //클리어 상태면 분홍 색상으로 돌려준다.
					WMS_Star_Img[i].renderer.enabled = true;
					WMS_StarBG_Img[i].renderer.enabled = true;
					// The star frame is the count minus one, e.g. 3 stars plays frame 2.
					WMS_Star_Img[i].PlayAnim(_G._I.SaveData[_G._I.Slot_Index].WM_ClearStar[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, WMP_WorldMap_Index, i] - 1);
					//별 스프라이트 셋팅    스테이지에서 몇 별을세웠는지에 따라 스프라이트 체계를 바꾼다 Index0,1 2 = Star1,2,3
				}
				else
				{
					WMS_Star_Img[i].renderer.enabled = false;
					WMS_StarBG_Img[i].renderer.enabled = false;
				}
				
			}
			else
			{
				WMS_Star_Img[i].renderer.enabled = false;
				WMS_StarBG_Img[i].renderer.enabled = false;
			}
			
		}

		// Buttons 4, 9, 14 and 19 (every fifth stage) are overridden after the loop, so they never
		// keep the cleared frame 1; the arrays need at least 20 entries for these indices.
		WMS_ButtonIcon_Img[4].PlayAnim(2);//1-5의 스테이지
		WMS_ButtonIcon_Img[9].PlayAnim(4);
		WMS_ButtonIcon_Img[14].PlayAnim(3);
		WMS_ButtonIcon_Img[19].PlayAnim(4);

		// ReviewState is reset each time a stage map is shown.
		ReviewState = 0;
	}

    // 리뷰팝업 오픈
    private void WorldMap_Review_Panel_Open()
    {

        if (WorldMap_Review_Panel == null)
        {
            var temp_OJ = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/WorldMap_Review_Panel") as GameObject);
            temp_OJ.name = "WorldMap_Review_Panel";
            WorldMap_Review_Panel = GameObject.Find("WorldMap_Review_Panel").GetComponent<UIPanel>();
            WorldMap_Review_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
            WRP_Note_Img = GameObject.Find("1_WRP_Note_Img").GetComponent<PackedSprite>();

            WRP_OK_Button = GameObject.Find("2_WRP_OK_Button").GetComponent<UIButton>();
            WRP_Cancel_Button = GameObject.Find("3_WRP_Cancel_Button").GetComponent<UIButton>();
            WRP_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            WRP_Cancel_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }

        WorldMap_Review_Panel.BringIn();

        // The note frame follows the language setting each time the popup is opened, not only on
        // creation.
        WRP_Note_Img.PlayAnim(_G._I.Option_Language);
    }

    // 엔들리스 스테이지 오픈
    private void WorldMap_Endless_Panel_Open()
    {

        if (WorldMap_Endless_Panel == null)
        {            
            var temp_OJ = Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/WorldMap_Endless_Panel") as GameObject);
            temp_OJ.name = "WorldMap_Endless_Panel";
            WorldMap_Endless_Panel = GameObject.Find("WorldMap_Endless_Panel").GetComponent<UIPanel>();
            WorldMap_Endless_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
            WEP_Close_Button = GameObject.Find("2_WEP_Close_Button").GetComponent<UIButton>();
            WEP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            WEP_Start_Button = GameObject.Find("3_WEP_Start_Button").GetComponent<UIButton>();
            WEP_Start_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            WEP_Rank_Button = GameObject.Find("9_WEP_Rank_Button").GetComponent<UIButton>();
            WEP_Rank_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            for (int i = 0; i < WEP_Wave_Text.Length; i++)
            {
                // Wave texts use name prefixes starting at 4 and time sets at 7, so row i reads
                // objects (i + 4) and (i + 7).
                WEP_Wave_Text[i] = GameObject.Find((i + 4) + "_WEP_Wave_Text").GetComponent<SpriteText>();                         

                Transform[] temp_OJ_Array = GameObject.Find((i + 7) + "_WEP_WaveTime_Set").GetComponentsInChildren<Transform>();
                foreach (Transform temp_TF in temp_OJ_Array)
                {
                    if (temp_TF.name.Equals("0_WEP_WaveTime_Text"))
                    {
                        // Column 0 holds hours, 1 minutes and 2 seconds, in the order they are
                        // formatted below.
                        WEP_WaveTime_Text[i, 0] = temp_TF.GetComponent<SpriteText>();
                    }
                    else if (temp_TF.name.Equals("1_WEP_WaveTime_Text"))
                    {
                        WEP_WaveTime_Text[i, 1] = temp_TF.GetComponent<SpriteText>();
                    }
                    else if (temp_TF.name.Equals("2_WEP_WaveTime_Text"))
                    {
                        WEP_WaveTime_Text[i, 2] = temp_TF.GetComponent<SpriteText>();
                    }
                }
            }
        }

        WorldMap_Endless_Panel.BringIn();

        for(int i = 0; i < WEP_Wave_Text.Length; i++)
        {
            WEP_Wave_Text[i].Text = "" + _G._I.SaveData[_G._I.Slot_Index].EndlessWaveCount[i];
            // Hours are padded to three digits and minutes and seconds to two, e.g. 5 h 7 m 9.8 s
            // shows as "005", "07", "09"; the int cast drops the fraction of the seconds.
            WEP_WaveTime_Text[i,0].Text = string.Format("{0:D3}",_G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_H[i]);
            WEP_WaveTime_Text[i,1].Text = string.Format("{0:D2}",_G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_M[i]);
            WEP_WaveTime_Text[i,2].Text = string.Format("{0:D2}",(int)_G._I.SaveData[_G._I.Slot_Index].Endless_PlayTime_S[i]);
        }
    }
    // 캐시결제 결과 처리
    void WeekCashBuyItemResult(InAppResult _result, string _msg, string _signature)
	{
        Debug.Log("과금 응답 처리");
        Debug.Log("_result = " + _result);
        Debug.Log("_msg = " + _msg);
        Debug.Log("_signature = " + _signature);

        // Any result other than SUCCESS marks the purchase as failed (-1) without contacting the
        // receipt server.
        if (InAppResult.SUCCESS == _result)
        {
            AppCode = "YOUR_APP_CODE";
            // The signature and message are kept in fields because ZemiBuyResult reads them from
            // there when it builds the request.
            BillInfo = _signature;
            Billdata = _msg;

            StartCoroutine(ZemiBuyResult());

        }
        else
        {
            ZemiBuyState = -1;
        }
	}

    IEnumerator ZemiBuyResult()
    {
        print("영수증 처리 요청 시작");

        //세션체크 부분 서버로 전송 ( POST )
        Dictionary<string, string> post = new Dictionary<string, string>();
        post.Add("AppCode", AppCode);
        post.Add("BillInfo", BillInfo);
        post.Add("Billdata", Billdata);

        WWWForm form = new WWWForm();
        // Each dictionary entry becomes one POST form field with the same key.
        foreach (KeyValuePair<string, string> post_arg in post)
        {
            form.AddField(post_arg.Key, post_arg.Value);
        }

        ZemiBuy_WWW = new WWW("https://receipt.example/Purchase/Purchase.php", form);

        // The coroutine resumes here only after the request has finished.
        yield return ZemiBuy_WWW;

        // A transport error sets the state to -1 and releases the request; the response body is
        // not read.
        if (ZemiBuy_WWW.error != null)
        {
            // 오류 시
            print("영수증 처리 에러 = " + ZemiBuy_WWW.error);
            ZemiBuyState = -1;
            ZemiBuy_WWW.Dispose();
            ZemiBuy_WWW = null;
        }
        else if (ZemiBuy_WWW.isDone)
        {
            print("영수증 답변 : " + ZemiBuy_WWW.text);

            Dictionary<string, object> VerificationDic = MiniJSON.Json.Deserialize(ZemiBuy_WWW.text) as Dictionary<string, object>;

            // resultCode starts at -1, so a reply without a "ServerResult" key counts as failure.
            int resultCode = -1;

            string CheckString = "ServerResult";
            if (VerificationDic.ContainsKey(CheckString))
            {
                resultCode = System.Convert.ToInt32(VerificationDic[CheckString]);
            }

            // Only a server result of exactly 1 sets the state to 100; every other value sets -1.
            // Each branch disposes the request and clears the field.
            if (resultCode == 1)
            {
                print("과금 영수증 체크 성공");
                ZemiBuyState = 100;
                ZemiBuy_WWW.Dispose();
                ZemiBuy_WWW = null;
            }
            else
            {
                print("과금 영수증 체크 실패");
                ZemiBuyState = -1;
                ZemiBuy_WWW.Dispose();
                ZemiBuy_WWW = null;
            }
        }
    }

    #region [State Switch 함수 및 오브젝트 비/활성화, 메모리 해제 함수]
	/// <summary>
	/// Runs as a two-step switch driven by StateChangeCount. At count 1 it destroys the menu
	/// panels, which starts the asset unload, initialises the next screen and moves to count 2. At
	/// count 2, later calls wait until the unload finishes, then set the main state and return the
	/// count to 0. Kind 0 leads to Title and kind 1 to PlayGame; for any other kind, panels are
	/// still destroyed but no screen is initialised and the main state is left unchanged.
	/// </summary>
	private void StateChange_Opration()
	{
		if (StateChangeCount == 1)
		{			
			// The count is advanced first, so repeated calls do not destroy and initialise again.
			StateChangeCount = 2;
			
			Panel_All_Destroy();            //현재상태 화면을 제외한 다른 상태창 Destroy

			if (StateChangeKind == 0)
			{
				MainTitleScript.Title_Init();
			}
			else if (StateChangeKind == 1)
			{
				MainPlayScript.MainPlay_Init();
			}
		}
		else if (StateChangeCount == 2)
		{
			// The main state changes only after UnloadCheck, set by Panel_All_Destroy, reports
			// done.
			if (UnloadCheck.isDone)
			{				
				StateChangeCount = 0;
				//End화면에 들어간뒤에 해야하므로 끊는다
				if (StateChangeKind == 0)
				{
					_G._I.Main_State = _G.State.Title;					
				}
				else if (StateChangeKind == 1)
				{
					_G._I.Main_State = _G.State.PlayGame;					
				}
			}
		}       
	}

	/// <summary>
	/// Each listed panel is destroyed and its field set to null, so its next Open call rebuilds it
	/// from the prefab. Child references such as button arrays are not cleared, but they are
	/// reassigned on that rebuild.
	/// </summary>
	public void Panel_All_Destroy()
	{      
        PanelDestroy(ref MainMenu_Panel);
		
		PanelDestroy(ref Option_Main_Panel);                //옵션창
		PanelDestroy(ref Option_Staff_Panel);           	//제작진창
		PanelDestroy(ref Option_Tutorial_Panel);        	//튜토리얼창
		
		PanelDestroy(ref Achieve_Main_Panel);           	//업적창
		
		PanelDestroy(ref Shop_Main_Panel);              	//파츠 상점
		PanelDestroy(ref Shop_Buy_Panel);				    //파츠 상점 구매창
        PanelDestroy(ref Shop_Buy_Warning_Panel);           //파츠상점 구매시 경고창
		
		PanelDestroy(ref Shop_CashBuy_Warning_Panel);   	//캐쉬 구매 경고창
		
		PanelDestroy(ref Police_Main_Panel);            	//캐릭터 상세창
		PanelDestroy(ref Police_Upgrade_Warning_Panel); 		//캐릭터 업그레이드 경고창
		PanelDestroy(ref Police_Unit_Buy_Panel);        		//캐릭터 구매창
		
		PanelDestroy(ref ItemShop_Main_Panel);          //전보타워 상점
		PanelDestroy(ref ItemShop_Buy_Warning_Panel);       //전보타워 상점 구매시 경고창
		PanelDestroy(ref ItemShop_Full_Warning_Panel);      //전보타워 가방 가득참 경고창
		PanelDestroy(ref ItemShop_Star_Warning_Panel);      //전보타워 구매시 ap 부족창
		PanelDestroy(ref ItemShop_RandomAni_Panel); 
		
		PanelDestroy(ref Senbe_Main_Panel);             //전보타워 상세패널
		PanelDestroy(ref Senbe_Equip_Panel);            //전보타워 장착창
		PanelDestroy(ref Senbe_Slot_Buy_Panel); 		    //전보타워 슬롯 추가 구매창
		PanelDestroy(ref Senbe_Upgrade_Panel);          //전보타워 업그레이드 창
		PanelDestroy(ref Senbe_Upgrade_Buy_Warning_Panel);      //전보타워 업그레이드 경고창
		
		PanelDestroy(ref WorldMap_Panel);               //월드맵
		PanelDestroy(ref WorldMap_Stage_Panel);         //월드맵 스테이지 선택창
		PanelDestroy(ref WorldMap_Endless_Panel);
		PanelDestroy(ref WorldMap_Review_Panel);
		
		// The returned operation is stored so StateChange_Opration can poll it before finishing
		// the switch.
		UnloadCheck = Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// The panel is passed by ref so the caller's field itself becomes null; a null panel is
	/// skipped, so calling this twice on the same field does nothing the second time.
	/// </summary>
	void PanelDestroy(ref UIPanel Panel_OJ)
	{
		if (Panel_OJ != null)
		{
			Destroy(Panel_OJ.gameObject);
			Panel_OJ = null;
		}
	}
    #endregion
}
