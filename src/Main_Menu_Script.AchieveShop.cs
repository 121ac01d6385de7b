/*
 * Builds and shows the main menu's achievement list and its shop dialogs, and keeps two running
 * totals that unlock achievements. Each *_Panel_Open method loads its prefab from Resources only
 * the first time, finds its parts by scene name, wires each button it finds to
 * MainMenu_Button_Delegate, and then calls BringIn on every call, so later opens reuse the cached
 * panel. Display values come from the shared _G._I object: the language index, the current save
 * slot's AchieveCheck and AchieveCount arrays, and price tables. Shop_Buy_Text_Setting reads the
 * kind that ShopKindImgSetting stored, and BeforeState_Save and BeforeState_Move work as a pair
 * around the shop state.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour
{
	/* ----------------------------------------------------------------------
	 * 
	 *	업적 (Achieve)
	 * 
	 * ----------------------------------------------------------------------*/
	private void Achieve_Main_Panel_Open()
	{
		// The null check is the cache test: the prefab is built once and kept, and later calls
		// skip straight to BringIn.
		if (Achieve_Main_Panel == null)
		{
			(Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Achieve_Main_Panel")) as GameObject).name = "Achieve_Main_Panel";
			// Unity gives a new instance a "(Clone)" suffix, so the rename on the line above is
			// what lets this name lookup find it.
			Achieve_Main_Panel = GameObject.Find("Achieve_Main_Panel").GetComponent<UIPanel>();
			Achieve_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			// The scroll list and its template row must exist in the new prefab under these exact
			// names, or GetComponent is called on null.
			AMP_Achieve_ScrollList = GameObject.Find("1_AMP_Achieve_ScrollList").GetComponent<UIScrollList>();
			AMP_Achieve_ScrollListItem = GameObject.Find("3_AMP_Achieve_ScrollListItem");

			AMP_Achieve_ScrollList.orientation = UIScrollList.ORIENTATION.VERTICAL;

			// The loop index i is also the achievement index into AchievePrice, AchieveCheck and
			// the AMP_ItemList_* arrays, so each of those must be at least as long as
			// AMP_Item_UIList.
			for (int i = 0; i < AMP_Item_UIList.Length; i++)
			{
				AMP_Item_UIList[i] = AMP_Achieve_ScrollList.CreateItem(AMP_Achieve_ScrollListItem);
				AMP_Item_UIList[i].gameObject.GetComponent<ScrollListItem_Script>().gameObject.SetActive(true);
				AMP_Item_UIList[i].gameObject.GetComponent<ScrollListItem_Script>().Object_On();

				// Every transform under the new row is matched by name below, and a child whose
				// name matches no branch is ignored.
				Transform[] L_Achieve_ScrollListItem = AMP_Item_UIList[i].gameObject.GetComponent<UIListItemContainer>().gameObject.GetComponentsInChildren<Transform>();

				foreach (Transform T_Item in L_Achieve_ScrollListItem)
				{
					if (T_Item.name.Equals("1_AMP_ItemList_Note_Img"))
					{
						AMP_ItemList_Note_Img[i] = T_Item.GetComponent<PackedSprite>();
						// Each achievement owns a block of three frames, one per language, so the
						// frame is language + i*3; for example, language 1 on row 2 plays frame 7.
						// It stays inside row i's block only while Option_Language is 0, 1 or 2.
						AMP_ItemList_Note_Img[i].PlayAnim(_G._I.Option_Language + (i * 3));
					}
					else if (T_Item.name.Equals("2_AMP_ItemList_Icon_Img"))
					{
						AMP_ItemList_Icon_Img[i] = T_Item.GetComponent<PackedSprite>();
						// Rows 11, 23, 24, 40 and 43 use icon frame 1, and every other row uses
						// frame 0.
						if (i == 11 || i == 23 || i == 24 || i == 40 || i == 43)
							AMP_ItemList_Icon_Img[i].PlayAnim(1);
						else
							AMP_ItemList_Icon_Img[i].PlayAnim(0);
					}
					else if (T_Item.name.Equals("3_AMP_ItemList_Price_Text"))
					{
						AMP_ItemList_Price_Text[i] = T_Item.GetComponent<SpriteText>();
						AMP_ItemList_Price_Text[i].Text = _G._I.String_Format(_G._I.AchievePrice[i]);
					}
					else if (T_Item.name.Equals("5_AMP_ItemList_Button_Img"))
					{
						AMP_ItemList_Button_Img[i] = T_Item.GetComponent<PackedSprite>();
						// Save state maps to frames out of order: 0 plays frame 0, 1 plays frame 2
						// and 2 plays frame 1. Any other value leaves the sprite's default
						// animation untouched.
						if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[i] == 0)
							AMP_ItemList_Button_Img[i].PlayAnim(0);
						else if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[i] == 1)
							AMP_ItemList_Button_Img[i].PlayAnim(2);
						else if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[i] == 2)
							AMP_ItemList_Button_Img[i].PlayAnim(1);
					}
					else if (T_Item.name.Equals("4_AMP_ItemList_Button"))
					{
						// Each row's button gets a distinct name ending in its index, for example
						// "AMP_ItemList_Button5" for row 5, while all rows share the one delegate.
						T_Item.GetComponent<UIButton>().gameObject.name = "AMP_ItemList_Button" + i;
						T_Item.GetComponent<UIButton>().SetValueChangedDelegate(MainMenu_Button_Delegate);
					}
					else if (T_Item.name.Equals("6_AMP_ItemList_Normal_Img"))
					{
						AMP_ItemList_Normal_Img[i] = T_Item.GetComponent<PackedSprite>();
						// Rows 0–11 use frame 0, rows 12–23 use frame 1, and rows 24 and up use
						// frame 2.
						if (i < 12)
							AMP_ItemList_Normal_Img[i].PlayAnim(0);
						else if (i < 24)
							AMP_ItemList_Normal_Img[i].PlayAnim(1);
						else
							AMP_ItemList_Normal_Img[i].PlayAnim(2);
					}
				}
			}

			// 업적 닫기 버튼
			AMP_Close_Button = GameObject.Find("4_AMP_Close_Button").GetComponent<UIButton>();
			AMP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}

		// Row images, prices and button states were set only when the panel was built. This call
		// does not read AchieveCheck or AchievePrice again.
		Achieve_Main_Panel.BringIn();
	}

	public void AchieveStarSum(int TempSum)
	{
		// Adds to the slot's running total and caps it at 1000; for example, 950 + 80 gives 1030,
		// which is stored as 1000. A negative TempSum lowers the total with no floor.
		_G._I.SaveData[_G._I.Slot_Index].AchieveCount[0] += TempSum;
		if (_G._I.SaveData[_G._I.Slot_Index].AchieveCount[0] >= 1000)
			_G._I.SaveData[_G._I.Slot_Index].AchieveCount[0] = 1000;

		// Thresholds 500, 800 and 1000 unlock achievements 38, 39 and 40. Each moves from state 0
		// to 1 only once, so crossing a threshold again does nothing. One call can unlock several:
		// 450 + 600 is clamped to 1000, which sets all three and saves three times.
		if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[38] == 0 && _G._I.SaveData[_G._I.Slot_Index].AchieveCount[0] >= 500)
		{
			_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[38] = 1;
			_G._I.FileSave();
			_G._I.GoogleShowAchievementsCheck(38);
		}

		if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[39] == 0 && _G._I.SaveData[_G._I.Slot_Index].AchieveCount[0] >= 800)
		{
			_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[39] = 1;
			_G._I.FileSave();
			_G._I.GoogleShowAchievementsCheck(39);
		}

		if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[40] == 0 && _G._I.SaveData[_G._I.Slot_Index].AchieveCount[0] >= 1000)
		{
			_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[40] = 1;
			_G._I.FileSave();
			_G._I.GoogleShowAchievementsCheck(40);
		}
	}
	
	public void AchieveGoldSum(int TempSum)
	{
		// Same pattern as AchieveStarSum, with a cap of 100,000,000 on AchieveCount[1].
		_G._I.SaveData[_G._I.Slot_Index].AchieveCount[1] += TempSum;
		if (_G._I.SaveData[_G._I.Slot_Index].AchieveCount[1] >= 100000000)
			_G._I.SaveData[_G._I.Slot_Index].AchieveCount[1] = 100000000;

		// Thresholds 1,000,000, 10,000,000 and 100,000,000 unlock achievements 41, 42 and 43. The
		// last equals the cap, so it fires exactly when the total reaches the cap.
		if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[41] == 0 && _G._I.SaveData[_G._I.Slot_Index].AchieveCount[1] >= 1000000)
		{
			_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[41] = 1;
			_G._I.FileSave();
			_G._I.GoogleShowAchievementsCheck(41);
		}
		
		if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[42] == 0 && _G._I.SaveData[_G._I.Slot_Index].AchieveCount[1] >= 10000000)
		{
			_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[42] = 1;
			_G._I.FileSave();
			_G._I.GoogleShowAchievementsCheck(42);
		}
		
		if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[43] == 0 && _G._I.SaveData[_G._I.Slot_Index].AchieveCount[1] >= 100000000)
		{
			_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[43] = 1;
			_G._I.FileSave();
			_G._I.GoogleShowAchievementsCheck(43);
		}
	}

	/* ----------------------------------------------------------------------
	 * 
	 *	상점 (Shop)
	 * 
	 * ----------------------------------------------------------------------*/
	private void Shop_Main_Panel_Open()
	{ 
		if (Shop_Main_Panel == null)
		{
			(Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Shop_Main_Panel")) as GameObject).name = "Shop_Main_Panel";
			Shop_Main_Panel = GameObject.Find("Shop_Main_Panel").GetComponent<UIPanel>();
			Shop_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			for (int i = 0; i < SMP_Kind_Button.Length; i++)
			{
				// Scene names carry fixed numeric prefixes: kind buttons start at 1, selection
				// images at 7 and item buttons at 11. For example, SMP_ItemList_Button[0] is
				// "11_SMP_ItemList_Button", so array lengths must match the prefab's numbering.
				SMP_Kind_Button[i] = GameObject.Find((i + 1) + "_SMP_Kind_Button").GetComponent<UIButton>();
				SMP_Kind_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
			}

			SMP_ItemBG_Img = GameObject.Find("4_SMP_ItemBG_Img").GetComponent<PackedSprite>();
			for (int i = 0; i < SMP_ItemSelect_Img.Length; i++)
				SMP_ItemSelect_Img[i] = GameObject.Find((i + 7) + "_SMP_ItemSelect_Img").GetComponent<PackedSprite>();

			for (int i = 0; i < SMP_ItemList_Button.Length; i++)
			{
				SMP_ItemList_Button[i] = GameObject.Find((i + 11) + "_SMP_ItemList_Button").GetComponent<UIButton>();
				SMP_ItemList_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
			}

			SMP_Close_Button = GameObject.Find("19_SMP_Close_Button").GetComponent<UIButton>();
			SMP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}
		Shop_Main_Panel.BringIn();

		// The flag is set and saved before the tutorial opens, so the bank tutorial appears only
		// while TutorialCheck[7] is still false.
		if (_G._I.TutorialCheck[7] == false)
		{
			_G._I.TutorialCheck[7] = true;
			_G._I.FileSave();

			Tutorial_Panel_Open(TUTORIAL_KIND.TUT_BANK, false);
		}
	}

	private void BeforeState_Save()
	{
		// Records the state to return to and switches to State.Shop. Calling this twice before
		// BeforeState_Move makes Before_State equal State.Shop, and the earlier state is lost.
		Before_State = MainMenu_State;
		MainMenu_State = State.Shop;
	}

	private void BeforeState_Move()
	{
		// Restores whatever BeforeState_Save last recorded; if Save was never called, Before_State
		// keeps its field value.
		MainMenu_State = Before_State;
	}

	private void ShopKindImgSetting(int Index)
	{
		// Stores the chosen shop kind for Shop_Buy_Text_Setting and shows that kind's background
		// frame. It also hides every selection highlight and resets the selection to -1, so no
		// item stays selected across kinds.
		SMP_Item_Kind_Index = Index;
		SMP_ItemBG_Img.PlayAnim(Index);
		for (int i = 0; i < SMP_ItemSelect_Img.Length; i++)
			SMP_ItemSelect_Img[i].renderer.enabled = false;

		SMP_ItemListSelectIndex = -1;
	}

	/* ----------------------------------------------------------------------
	 * 
	 *	상점 구매확인창 (Shop_Buy)
	 * 
	 * ----------------------------------------------------------------------*/
	private void Shop_Buy_Panel_Open()
	{
		if (Shop_Buy_Panel == null)
		{
			(Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Shop_Buy_Panel")) as GameObject).name = "Shop_Buy_Panel";
			Shop_Buy_Panel = GameObject.Find("Shop_Buy_Panel").GetComponent<UIPanel>();
			Shop_Buy_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			SBP_Note_Text[0] = GameObject.Find("1_SBP_Note_0_Text").GetComponent<SpriteText>();
			SBP_Note_Text[1] = GameObject.Find("1_SBP_Note_1_Text").GetComponent<SpriteText>();
			SBP_Note_Text[2] = GameObject.Find("1_SBP_Note_2_Text").GetComponent<SpriteText>();
			SBP_Note_Text[3] = GameObject.Find("1_SBP_Note_3_Text").GetComponent<SpriteText>();
			SBP_Zemi_Img[0] = GameObject.Find("4_SBP_Zemi_0_Img").GetComponent<PackedSprite>();
			SBP_Zemi_Img[1] = GameObject.Find("4_SBP_Zemi_1_Img").GetComponent<PackedSprite>();
			SBP_Arrow_Img[0] = GameObject.Find("9_SBP_Arrow_Img").GetComponent<PackedSprite>();
			SBP_Arrow_Img[1] = GameObject.Find("10_SBP_Arrow_Img").GetComponent<PackedSprite>();
			SBP_AP_Img = GameObject.Find("5_SBP_AP_Img").GetComponent<PackedSprite>();
			SBP_Gold_Img = GameObject.Find("6_SBP_Gold_Img").GetComponent<PackedSprite>();
			SBP_C_Arrow_Img = GameObject.Find("20_SBP_Arrow_Img").GetComponent<PackedSprite>();
			SBP_C_Zemi_1_Img = GameObject.Find("21_SBP_Zemi_1_Img").GetComponent<PackedSprite>();
			SBP_C_Note_4_Text = GameObject.Find("22_SBP_Note_4_Text").GetComponent<SpriteText>();
			SBP_C_Note_5_Text = GameObject.Find("23_SBP_Note_5_Text").GetComponent<SpriteText>();
			SBP_C_Note_6_Text = GameObject.Find("24_SBP_Note_6_Text").GetComponent<SpriteText>();
			SBP_OK_Button = GameObject.Find("2_SBP_OK_Button").GetComponent<UIButton>();
			SBP_Cancel_Button = GameObject.Find("3_SBP_Cancel_Button").GetComponent<UIButton>();

			SBP_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
			SBP_Cancel_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}

		Shop_Buy_Panel.BringIn();
	}

	private void Shop_Buy_Text_Setting(int Index)
	{
		// Uses the fields assigned in Shop_Buy_Panel_Open, so that must run first. Index is the
		// row in the chosen price table, and SMP_Item_Kind_Index picks the layout: 0 reads
		// GoldPrice, 1 reads SkillPointPrice and 2 reads CashPrice. Any other kind stores Index
		// and changes no visibility or text.
		SMP_ItemList_Kind_Index = Index;

		if (SMP_Item_Kind_Index == 0)
		{
			SBP_Note_Text[0].renderer.enabled = false;
			SBP_Note_Text[1].renderer.enabled = false;
			SBP_Note_Text[2].renderer.enabled = true;
			SBP_Note_Text[3].renderer.enabled = true;
			SBP_Zemi_Img[0].renderer.enabled = false;
			SBP_Zemi_Img[1].renderer.enabled = true;
			SBP_Arrow_Img[0].renderer.enabled = true;
			SBP_Arrow_Img[1].renderer.enabled = false;
			SBP_AP_Img.renderer.enabled = false;
			SBP_Gold_Img.renderer.enabled = true;
			SBP_C_Arrow_Img.renderer.enabled = false;
			SBP_C_Zemi_1_Img.renderer.enabled = false;
			SBP_C_Note_4_Text.renderer.enabled = false;
			SBP_C_Note_5_Text.renderer.enabled = false;
			SBP_C_Note_6_Text.renderer.enabled = false; 
			// Column 1 goes to note 2 and column 0 to note 3, both passed through String_Format.
			SBP_Note_Text[2].Text = _G._I.String_Format(GoldPrice[SMP_ItemList_Kind_Index, 1]);
			SBP_Note_Text[3].Text = _G._I.String_Format(GoldPrice[SMP_ItemList_Kind_Index, 0]);
		}

		else if (SMP_Item_Kind_Index == 1)
		{
			SBP_Note_Text[0].renderer.enabled = true;
			SBP_Note_Text[1].renderer.enabled = true;
			SBP_Note_Text[2].renderer.enabled = false;
			SBP_Note_Text[3].renderer.enabled = false;
			SBP_Zemi_Img[0].renderer.enabled = true;
			SBP_Zemi_Img[1].renderer.enabled = false;
			SBP_Arrow_Img[0].renderer.enabled = false;
			SBP_Arrow_Img[1].renderer.enabled = true;
			SBP_AP_Img.renderer.enabled = true;
			SBP_Gold_Img.renderer.enabled = false;
			SBP_C_Arrow_Img.renderer.enabled = false;
			SBP_C_Zemi_1_Img.renderer.enabled = false;
			SBP_C_Note_4_Text.renderer.enabled = false;
			SBP_C_Note_5_Text.renderer.enabled = false;
			SBP_C_Note_6_Text.renderer.enabled = false;
			// Only column 1 is formatted here, and column 0 is shown as a plain number.
			SBP_Note_Text[0].Text = _G._I.String_Format(SkillPointPrice[SMP_ItemList_Kind_Index, 1]);
			SBP_Note_Text[1].Text = "" + SkillPointPrice[SMP_ItemList_Kind_Index, 0];
		}

		else if (SMP_Item_Kind_Index == 2)
		{
			SBP_Note_Text[0].renderer.enabled = false;
			SBP_Note_Text[1].renderer.enabled = false;
			SBP_Note_Text[2].renderer.enabled = false;
			SBP_Note_Text[3].renderer.enabled = false;
			SBP_Zemi_Img[0].renderer.enabled = false;
			SBP_Zemi_Img[1].renderer.enabled = false;
			SBP_Arrow_Img[0].renderer.enabled = false;
			SBP_Arrow_Img[1].renderer.enabled = false;
			SBP_AP_Img.renderer.enabled = false;
			SBP_Gold_Img.renderer.enabled = false;
			SBP_C_Arrow_Img.renderer.enabled = true;
			SBP_C_Zemi_1_Img.renderer.enabled = true;
			SBP_C_Note_4_Text.renderer.enabled = true;
			SBP_C_Note_5_Text.renderer.enabled = true;
			SBP_C_Note_6_Text.renderer.enabled = true;
			// Both cash values are shown as plain numbers without String_Format, in the kind-2
			// text objects that only this branch makes visible.
			SBP_C_Note_5_Text.Text = "" + CashPrice[SMP_ItemList_Kind_Index, 1];
			SBP_C_Note_4_Text.Text = "" + CashPrice[SMP_ItemList_Kind_Index, 0];
		}
	}
	/* ----------------------------------------------------------------------
	 * 
	 *	상점 구매경고창 (Shop_Buy_Warning)
	 * 
	 * ----------------------------------------------------------------------*/
	private void Shop_Buy_Warning_Panel_Open()
	{
		// Same build-once pattern as the other panels; only the note image and OK button are
		// looked up.
		if (Shop_Buy_Warning_Panel == null)
		{
			(Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Shop_Buy_Warning_Panel")) as GameObject).name = "Shop_Buy_Warning_Panel";
			Shop_Buy_Warning_Panel = GameObject.Find("Shop_Buy_Warning_Panel").GetComponent<UIPanel>();
			Shop_Buy_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			SBW_Note_Img = GameObject.Find("1_SBW_Note_Img").GetComponent<PackedSprite>();
			SBW_OK_Button = GameObject.Find("2_SBW_OK_Button").GetComponent<UIButton>();

			SBW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}

		Shop_Buy_Warning_Panel.BringIn();

		// The note frame is set on every open, not only at build time, so a change of
		// Option_Language shows the next time the panel opens.
		SBW_Note_Img.PlayAnim(_G._I.Option_Language);
	}

	/* ----------------------------------------------------------------------
	 * 
	 *	상점 현금구매경고창 (Shop_CashBuy_Warning)
	 * 
	 * ----------------------------------------------------------------------*/
	private void Shop_CashBuy_Warning_Panel_Open()
	{
		if (Shop_CashBuy_Warning_Panel == null)
		{
			(Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Shop_CashBuy_Warning_Panel")) as GameObject).name = "Shop_CashBuy_Warning_Panel";
			Shop_CashBuy_Warning_Panel = GameObject.Find("Shop_CashBuy_Warning_Panel").GetComponent<UIPanel>();
			Shop_CashBuy_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			SCW_Note_Img = GameObject.Find("1_SCW_Note_Img").GetComponent<PackedSprite>();
			SCW_OK_Button = GameObject.Find("2_SCW_OK_Button").GetComponent<UIButton>();

			SCW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}

		Shop_CashBuy_Warning_Panel.BringIn();

		// As in the buy warning, the language frame is reapplied on every open.
		SCW_Note_Img.PlayAnim(_G._I.Option_Language);
	}

	/* ----------------------------------------------------------------------
	 * 
	 *	상점 접속 알림창 (Shop_Connect)
	 * 
	 * ----------------------------------------------------------------------*/
	private void Shop_Connect_Panel_Open()
	{
		if (Shop_Connect_Panel == null)
		{
			(Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Shop_Connect_Panel")) as GameObject).name = "Shop_Connect_Panel";
			Shop_Connect_Panel = GameObject.Find("Shop_Connect_Panel").GetComponent<UIPanel>();
			Shop_Connect_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			for (int i = 0; i < SCP_Connect_Img.Length; i++)
				SCP_Connect_Img[i] = GameObject.Find((i + 3) + "_SCP_Connect_Img").GetComponent<PackedSprite>();
			SCP_OK_Button = GameObject.Find("2_SCP_OK_Button").GetComponent<UIButton>();

			SCP_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
		}

		Shop_Connect_Panel.BringIn();

		// Each open resets the panel to kind 0, which hides the OK button until a later call to
		// Shop_Connect_Panel_Setting shows it.
		Shop_Connect_Panel_Setting(0);
	}

	private void Shop_Connect_Panel_Setting(int Kind)
	{
		// Kind 0 shows image 0 and deactivates the OK button. Kind 1 shows image 1, and any other
		// value shows image 2; both activate OK. Images are hidden through their renderers, but
		// the button is hidden with SetActive on its whole object.
		if (Kind == 0)
		{
			SCP_Connect_Img[0].renderer.enabled = true;
			SCP_Connect_Img[1].renderer.enabled = false;
			SCP_Connect_Img[2].renderer.enabled = false;

			SCP_OK_Button.gameObject.SetActive(false);
		}
		else if (Kind == 1)
		{
			SCP_Connect_Img[0].renderer.enabled = false;
			SCP_Connect_Img[1].renderer.enabled = true;
			SCP_Connect_Img[2].renderer.enabled = false;
			
			SCP_OK_Button.gameObject.SetActive(true);
		}
		else
		{
			SCP_Connect_Img[0].renderer.enabled = false;
			SCP_Connect_Img[1].renderer.enabled = false;
			SCP_Connect_Img[2].renderer.enabled = true;

			SCP_OK_Button.gameObject.SetActive(true);
		}
	}
}
