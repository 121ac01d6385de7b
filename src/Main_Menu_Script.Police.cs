/*
 * Builds and refreshes the main-menu panels for police unit upgrades and for the item shop. Each
 * *_Open method creates its panel from a Resources prefab on first use. It then caches component
 * references by looking up named GameObjects, routes every button to MainMenu_Button_Delegate, and
 * ends with BringIn. Police_UnitInfo_Setting reads PMP_Select_Index and the current save slot's
 * Unit_Lock and Unit_Level arrays to decide which buttons, images and stat texts are visible, and
 * it may grant achievement 25. Police_Unit_Lock_Check moves units from lock state 1 or 2 to 0. All
 * lookups go through GameObject.Find, so prefab object names must match these strings, and when
 * two active objects share a name, Find may return either.
 */
using System;
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour
{
    /// <summary>
    /// Creates and wires the police panel once, then shows it; every later call skips the setup and
    /// only runs BringIn.
    /// </summary>
    void Police_Main_Panel_Open()
    {
        // The null check keeps the prefab from being instantiated twice; all PMP_ fields below are
        // filled only inside this block.
        if (Police_Main_Panel == null)
        {
            GameObject tGameObject = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Police_Main_Panel"));
            // The instance is renamed before the Find on the next line, because Find searches by
            // this exact name rather than the default "(Clone)" suffix.
            tGameObject.name = "Police_Main_Panel";

            Police_Main_Panel = GameObject.Find("Police_Main_Panel").GetComponent<UIPanel>();
            // Parenting under 1_UI_Object puts the new panel in the same hierarchy as the other
            // menu UI.
            Police_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            PMP_Shop_Button = GameObject.Find("1_PMP_Shop_Button").GetComponent<UIButton>();
            PMP_Upgrade_Button = GameObject.Find("7_PMP_Upgrade_Button").GetComponent<UIButton>();
            PMP_Max_ButtonImg = GameObject.Find("30_PMP_Max_Button_Img").GetComponent<PackedSprite>();
            // The Max image stays hidden until Police_UnitInfo_Setting reaches the branch for a
            // unit at level 30 or above.
            PMP_Max_ButtonImg.renderer.enabled = false;

            PMP_Buy_Button = GameObject.Find("7_1_PMP_Buy_Button").GetComponent<UIButton>();
            // Buy and Upgrade start inactive; Police_UnitInfo_Setting turns on at most one of
            // them, depending on the selected unit's lock state and level.
            PMP_Buy_Button.gameObject.SetActive(false);
            PMP_Upgrade_Button.gameObject.SetActive(false);

            PMP_Shop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            PMP_Upgrade_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            PMP_Buy_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            for (int i = 0; i < PMP_UnitMove_Img.Length; i++)
            {
                // Objects are named by index, e.g. "0_MoveUnit", "1_MoveUnit", so the array length
                // sets how many names are searched.
                PMP_UnitMove_Img[i] = GameObject.Find(i + "_MoveUnit").GetComponent<PackedSprite>();
				
				// GetComponentsInChildren also returns the object's own Transform, so the name
				// match below sees the root too.
				Transform[] tChildTransform = PMP_UnitMove_Img[i].gameObject.GetComponentsInChildren<Transform>();

				for( int k = 0; k < tChildTransform.Length; k++ )
				{
					if( tChildTransform[k].name.Equals( "Distace_Point" ) )
					{
						// Police_UnitInfo_Setting toggles every shadow entry without a null check,
						// so each move unit needs a child with exactly this name.
						PMP_UnitMoveShadow_Img[i] = tChildTransform[k].GetComponent<PackedSprite>();
					}
				}
            }
            MoveUnit_Q_Mark_Img = GameObject.Find("12_MoveUnit_Q_Mark_Img").GetComponent<PackedSprite>();

            PMP_UnitInfoText_0_Img = GameObject.Find("2_PMP_UnitInfoText_0_Img").GetComponent<PackedSprite>();
            PMP_UnitInfoText_1_Img = GameObject.Find("2_PMP_UnitInfoText_1_Img").GetComponent<PackedSprite>();
            PMP_UnitName_Img = GameObject.Find("3_PMP_UnitName_Img").GetComponent<PackedSprite>();
            for (int i = 0; i < PMP_UnitInfo_Now_Num.Length; i++)
            {
                // The number texts are named with the index in the middle, e.g.
                // "5_PMP_UnitInfo_2_Now_Num" for i = 2.
                PMP_UnitInfo_Now_Num[i] = GameObject.Find("5_PMP_UnitInfo_" + i + "_Now_Num").GetComponent<SpriteText>();
            }
            for (int i = 0; i < PMP_UnitInfo_Next_Num.Length; i++)
            {
                PMP_UnitInfo_Next_Num[i] = GameObject.Find("6_PMP_UnitInfo_" + i + "_Next_Num").GetComponent<SpriteText>();
            }
            PMP_GoldZemi_Img = GameObject.Find("28_PMP_Coingage_Img").GetComponent<PackedSprite>();

            for (int i = 0; i < PMP_UnitList_Button.Length; i++)
            {
                // The int addition runs before the string concatenation, so i = 0 looks up
                // "8_PMP_UnitList_Button" and i = 3 looks up "11_PMP_UnitList_Button".
                PMP_UnitList_Button[i] = GameObject.Find(i + 8 + "_PMP_UnitList_Button").GetComponent<UIButton>();
                PMP_UnitList_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);

                Transform[] tChildTransform = PMP_UnitList_Button[i].gameObject.GetComponentsInChildren<Transform>();

				// A missing B, G or L child leaves that entry null, which Police_UnitInfo_Setting
				// tolerates. A missing PMP_UnitSelect_Img is not tolerated, because it is used
				// there without a check.
				for( int k = 0; k < tChildTransform.Length; k++ )
				{
					if( tChildTransform[k].name.Equals( "PMP_Unit_B_Img" ) )
					{
						PMP_Unit_B_Img[i] = tChildTransform[k].GetComponent<PackedSprite>();
					}
					else if( tChildTransform[k].name.Equals( "PMP_Unit_G_Img" ) )
					{
						PMP_Unit_G_Img[i] = tChildTransform[k].GetComponent<PackedSprite>();
					}
					else if( tChildTransform[k].name.Equals( "PMP_Unit_L_Img" ) )
					{
						PMP_Unit_L_Img[i] = tChildTransform[k].GetComponent<PackedSprite>();
					}
					else if( tChildTransform[k].name.Equals( "PMP_UnitSelect_Img" ) )
					{
						PMP_UnitSelect_Img[i] = tChildTransform[k].GetComponent<PackedSprite>();
					}
				}
            }

            for (int i = 0; i < PMP_Move_H_BG.Length; i++)
            {
                // As with the list buttons, i + 23 is added first, so row 0 is "23_PMP_Move_W_BG".
                PMP_Move_H_BG[i] = GameObject.Find(i + 23 + "_PMP_Move_W_BG").GetComponent<Transform>();
                // Rows are stacked 59.8 units apart going down: row 0 sits at y = 103.6357, row 1
                // at 43.8357, row 2 at -15.9643.
                PMP_Move_H_BG[i].transform.localPosition = new Vector3(-193.5583f, 103.6357f - i * 59.8f, 20f);

                Transform[] tChildTransform = PMP_Move_H_BG[i].gameObject.GetComponentsInChildren<Transform>();

				for( int k = 0; k < tChildTransform.Length; k++ )
				{
					// Each child is compared against the six names "0_PMP_BG_Img" through
					// "5_PMP_BG_Img"; the break only leaves this inner j loop, and the scan then
					// moves on to the next child.
					for (int j = 0; j < 6; j++)
					{
                        if (tChildTransform[k].name.Equals(j + "_PMP_BG_Img"))
						{
							PMP_Move_W_BG[i, j] = tChildTransform[k].GetComponent<Transform>();
							// Columns are placed 79.8 apart inside their row, so column 5 ends up
							// at x = 399.
							PMP_Move_W_BG[i, j].transform.localPosition = new Vector3(j * 79.8f, 0f, 0f);
							break;
						}
                    }
				}
            }
        }

        // BringIn runs on every call, including the first, after the setup block.
        Police_Main_Panel.BringIn();
    }

    /// <summary>
    /// Refreshes the police panel for the unit at PMP_Select_Index. The panel must already have
    /// been opened, and the index must be valid for the unit arrays and for the rows of UnitData
    /// and UnitUpgradeData.
    /// </summary>
    void Police_UnitInfo_Setting()
    {
        // The unit name sprite holds one animation per unit, selected directly by the unit index.
        PMP_UnitName_Img.PlayAnim(PMP_Select_Index);

        // Every move image and shadow is hidden first, so only the selected unit's pair is visible
        // afterwards.
        for (int i = 0; i < PMP_UnitMove_Img.Length; i++)
        {
            PMP_UnitMove_Img[i].renderer.enabled = false;
            PMP_UnitMoveShadow_Img[i].renderer.enabled = false;
        }
        PMP_UnitMove_Img[PMP_Select_Index].renderer.enabled = true;
        // The move image starts on the first frame listed for this unit in MoveUnitAniFrame.
        PMP_UnitMove_Img[PMP_Select_Index].PlayAnim(MoveUnitAniFrame[PMP_Select_Index][0]);
        PMP_UnitMoveShadow_Img[PMP_Select_Index].renderer.enabled = true;

        // The animation counters are reset so the newly selected unit's sequence starts from its
        // first entry.
        MoveUnitAniTime = 0;
        MoveUnitAniIndex = 0;
       
        
        // Max is hidden up front; only the final branch below turns it back on.
        PMP_Max_ButtonImg.renderer.enabled = false;

        PMP_UnitInfoText_0_Img.renderer.enabled = false;
        PMP_UnitInfoText_1_Img.renderer.enabled = false;

        // Units 0 to 6 use info text image 0, and later units use image 1 with the index rebased
        // to 0. Each unit has three consecutive animations offset by Option_Language. For example,
        // language 1 and unit 2 play animation 7, and unit 9 plays language + 6 on image 1.
        if (PMP_Select_Index < 7)
        {
            PMP_UnitInfoText_0_Img.renderer.enabled = true;
            PMP_UnitInfoText_0_Img.PlayAnim(_G._I.Option_Language + PMP_Select_Index * 3);
        }
        else
        {
            PMP_UnitInfoText_1_Img.renderer.enabled = true;
            PMP_UnitInfoText_1_Img.PlayAnim(_G._I.Option_Language + (PMP_Select_Index - 7) * 3);
        }

        // The level is read once from the active save slot and is used by every branch below.
        int tTempLevel = _G._I.SaveData[_G._I.Slot_Index].Unit_Level[PMP_Select_Index];

        // States 1 and 2 get the same treatment: no buy, upgrade or gold gauge, and empty stat
        // texts. The only difference is that the question mark image appears for state 2.
        if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[PMP_Select_Index] == 1 || _G._I.SaveData[_G._I.Slot_Index].Unit_Lock[PMP_Select_Index] == 2)
        {
            if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[PMP_Select_Index] == 1)
            {
                MoveUnit_Q_Mark_Img.renderer.enabled = false;
            }
            else
            {
                MoveUnit_Q_Mark_Img.renderer.enabled = true;
            }

            PMP_Upgrade_Button.gameObject.SetActive(false);
            PMP_Buy_Button.gameObject.SetActive(false);
            PMP_GoldZemi_Img.renderer.enabled = false;

            PMP_UnitInfo_Now_Num[0].Text = "";
            PMP_UnitInfo_Now_Num[1].Text = "";
            PMP_UnitInfo_Now_Num[2].Text = "";

            PMP_UnitInfo_Next_Num[0].Text = "";
            PMP_UnitInfo_Next_Num[1].Text = "";
            PMP_UnitInfo_Next_Num[2].Text = "";
        }
        else if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[PMP_Select_Index] == 0)
        {
            // In state 0, a level of 1 offers Buy; any other level offers Upgrade instead.
            if (tTempLevel == 1)
            {
                PMP_Upgrade_Button.gameObject.SetActive(false);
                PMP_Buy_Button.gameObject.SetActive(true);
            }
            else
            {
                PMP_Buy_Button.gameObject.SetActive(false);
                PMP_Upgrade_Button.gameObject.SetActive(true);
            }

            MoveUnit_Q_Mark_Img.renderer.enabled = false;
            PMP_GoldZemi_Img.renderer.enabled = true;

            // Each current stat is a base value plus level times a per-level step. With a base of
            // 10 in column 4, a step of 2 in column 7 and level 1, the text shows 12.
            PMP_UnitInfo_Now_Num[0].Text = _G._I.String_Format(_G._I.UnitData[PMP_Select_Index, 4] + tTempLevel * _G._I.UnitData[PMP_Select_Index, 7]);
            PMP_UnitInfo_Now_Num[1].Text = _G._I.String_Format(_G._I.UnitData[PMP_Select_Index, 2] + tTempLevel * _G._I.UnitData[PMP_Select_Index, 5]);
            PMP_UnitInfo_Now_Num[2].Text = "" + tTempLevel;

            PMP_UnitInfo_Next_Num[0].Text = "";
            PMP_UnitInfo_Next_Num[1].Text = "";
            // Column 1 of UnitUpgradeData is the same value the buy panel quotes as the gold cost.
            PMP_UnitInfo_Next_Num[2].Text = _G._I.String_Format(_G._I.UnitUpgradeData[PMP_Select_Index, 1]);
        }
        else if (tTempLevel < 30)
        {
            MoveUnit_Q_Mark_Img.renderer.enabled = false;

            PMP_Upgrade_Button.gameObject.SetActive(true);
            PMP_Buy_Button.gameObject.SetActive(false);
            PMP_GoldZemi_Img.renderer.enabled = true;

            PMP_UnitInfo_Now_Num[0].Text = _G._I.String_Format(_G._I.UnitData[PMP_Select_Index, 4] + tTempLevel * _G._I.UnitData[PMP_Select_Index, 7]);
            PMP_UnitInfo_Now_Num[1].Text = _G._I.String_Format(_G._I.UnitData[PMP_Select_Index, 2] + tTempLevel * _G._I.UnitData[PMP_Select_Index, 5]);
            PMP_UnitInfo_Now_Num[2].Text = "" + tTempLevel;

            // Next values reuse the stat formula with level + 1, so the player sees the stats
            // after one more upgrade.
            PMP_UnitInfo_Next_Num[0].Text = _G._I.String_Format(_G._I.UnitData[PMP_Select_Index, 4] + ( tTempLevel + 1 ) * _G._I.UnitData[PMP_Select_Index, 7]);
            PMP_UnitInfo_Next_Num[1].Text = _G._I.String_Format(_G._I.UnitData[PMP_Select_Index, 2] + ( tTempLevel + 1 ) * _G._I.UnitData[PMP_Select_Index, 5]);
            // The upgrade cost column moves with the level: level 1 reads column 3 and level 29
            // reads column 31. UnitUpgradeData therefore needs at least 32 columns.
            PMP_UnitInfo_Next_Num[2].Text = _G._I.String_Format(_G._I.UnitUpgradeData[PMP_Select_Index, 3 + ( tTempLevel - 1 )]);
        }
        else
        {
            // Level 30 or more with a lock value outside 0 to 2 shows Max, hides both action
            // buttons and the gold gauge, and clears the next-level texts.
            MoveUnit_Q_Mark_Img.renderer.enabled = false;

            PMP_Upgrade_Button.gameObject.SetActive(false);
            PMP_Buy_Button.gameObject.SetActive(false);
            PMP_Max_ButtonImg.renderer.enabled = true;
            PMP_GoldZemi_Img.renderer.enabled = false;

            PMP_UnitInfo_Now_Num[0].Text = _G._I.String_Format(_G._I.UnitData[PMP_Select_Index, 4] + tTempLevel * _G._I.UnitData[PMP_Select_Index, 7]);
            PMP_UnitInfo_Now_Num[1].Text = _G._I.String_Format(_G._I.UnitData[PMP_Select_Index, 2] + tTempLevel * _G._I.UnitData[PMP_Select_Index, 5]);
            PMP_UnitInfo_Now_Num[2].Text = "" + tTempLevel;

            PMP_UnitInfo_Next_Num[0].Text = "";
            PMP_UnitInfo_Next_Num[1].Text = "";
            PMP_UnitInfo_Next_Num[2].Text = "";
        }

        // Only the selected unit's highlight stays on in the list.
        for (int i = 0; i < PMP_UnitSelect_Img.Length; i++)
        {
            PMP_UnitSelect_Img[i].renderer.enabled = false;
        }
        PMP_UnitSelect_Img[PMP_Select_Index].renderer.enabled = true;

        // Each list button's icons follow its lock value: 100 shows none of B, G and L; 0 shows G;
        // 1 shows G and L; 2 shows B and L. Any other value leaves that button's icons as they
        // were.
        for (int i = 0; i < PMP_UnitList_Button.Length; i++)
        {
            if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] == 100) //일반 유닛 0
            {
                if (PMP_Unit_B_Img[i] != null)
                {
                    PMP_Unit_B_Img[i].renderer.enabled = false;
                }
                if (PMP_Unit_G_Img[i] != null)
                {
                    PMP_Unit_G_Img[i].renderer.enabled = false;
                }
                if (PMP_Unit_L_Img[i] != null)
                {
                    PMP_Unit_L_Img[i].renderer.enabled = false;
                }
            }
            else if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] == 0) //구매가능 유닛 1
            {
                if (PMP_Unit_B_Img[i] != null)
                {
                    PMP_Unit_B_Img[i].renderer.enabled = false;
                }
                if (PMP_Unit_G_Img[i] != null)
                {
                    PMP_Unit_G_Img[i].renderer.enabled = true;
                }
                if (PMP_Unit_L_Img[i] != null)
                {
                    PMP_Unit_L_Img[i].renderer.enabled = false;
                }
            }
            else if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] == 1) //구매가능 유닛인데 업그레이드로만 가능 2
            {
                if (PMP_Unit_B_Img[i] != null)
                {
                    PMP_Unit_B_Img[i].renderer.enabled = false;
                }
                if (PMP_Unit_G_Img[i] != null)
                {
                    PMP_Unit_G_Img[i].renderer.enabled = true;
                }
                if (PMP_Unit_L_Img[i] != null)
                {
                    PMP_Unit_L_Img[i].renderer.enabled = true;
                }
            }
            else if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] == 2) //잠김 유닛 3
            {
                if (PMP_Unit_B_Img[i] != null)
                {
                    PMP_Unit_B_Img[i].renderer.enabled = true;
                }
                if (PMP_Unit_G_Img[i] != null)
                {
                    PMP_Unit_G_Img[i].renderer.enabled = false;
                }
                if (PMP_Unit_L_Img[i] != null)
                {
                    PMP_Unit_L_Img[i].renderer.enabled = true;
                }
            }
        }

        //스페셜 업적
        if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[25] == 0)
        {
            // Achievement 25 is granted when every unit in the list has lock value 100; the loop
            // stops at the first unit that does not.
            bool tUnitOpenCheck = true;
            for (int i = 0; i < PMP_UnitList_Button.Length; i++)
            {
                if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] != 100)
                {
                    tUnitOpenCheck = false;
                    break;
                }
            }

            if (tUnitOpenCheck == true)
            {
                // The flag is set and saved before the achievement call, and the AchieveCheck[25]
                // == 0 guard above keeps later refreshes from granting it again.
                _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[25] = 1;
                _G._I.FileSave();

                _G._I.GoogleShowAchievementsCheck(25);
            }
        }
    }

    /// <summary>
    /// Updates lock states in the active save slot without saving the file. It walks the units once
    /// in index order, and it only ever changes a value to 0.
    /// </summary>
    public void Police_Unit_Lock_Check()
    {
        for (int i = 0; i < PMP_UnitList_Button.Length; i++)
        {
            if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] == 1)
            {
                // For state 1, column 2 holds a one-based unit number. A value of 3 checks unit
                // index 2, and this unit opens once that unit's lock value is 100.
                if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[_G._I.UnitUpgradeData[i, 2] - 1] == 100)
                {
                    _G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] = 0;
                }
            }
            else if (_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] == 2)
            {
                // For state 2, the same column is compared with LastClearStage instead. The unit
                // opens once the last cleared stage is at least that value.
                if (_G._I.UnitUpgradeData[i, 2] <= _G._I.SaveData[_G._I.Slot_Index].LastClearStage)
                {
                    _G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] = 0;
                }
            }
        }
    }

    /// <summary>
    /// Creates the upgrade warning panel once and shows it on every call.
    /// </summary>
    void Police_Upgrade_Warning_Panel_Open()
    {
        if (Police_Upgrade_Warning_Panel == null)
        {
            GameObject tGameObject = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Police_Upgrade_Warning_Panel"));
            tGameObject.name = "Police_Upgrade_Warning_Panel";

            Police_Upgrade_Warning_Panel = GameObject.Find("Police_Upgrade_Warning_Panel").GetComponent<UIPanel>();
            Police_Upgrade_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            PUW_Note_Img = GameObject.Find("1_PUW_Note_Img").GetComponent<PackedSprite>();
            PUW_OK_Button = GameObject.Find("2_PUW_OK_Button").GetComponent<UIButton>();
            PUW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }

        Police_Upgrade_Warning_Panel.BringIn();
        // The note sprite plays the animation whose index equals the current language option, so
        // it is refreshed on every open in case the language changed.
        PUW_Note_Img.PlayAnim(_G._I.Option_Language);
    }

    /// <summary>
    /// Creates the unlock confirmation panel once; on every call it shows the panel and rewrites
    /// its text for the currently selected unit.
    /// </summary>
    void Police_Unit_Buy_Panel_Open()
    {
        if (Police_Unit_Buy_Panel == null)
        {
            GameObject tGameObject = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Police_Unit_Buy_Panel"));
            tGameObject.name = "Police_Unit_Buy_Panel";

            Police_Unit_Buy_Panel = GameObject.Find("Police_Unit_Buy_Panel").GetComponent<UIPanel>();
            Police_Unit_Buy_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            PUB_UnitName_Img = GameObject.Find("1_PUB_UnitName_Img").GetComponent<PackedSprite>();
            PUB_Note_Text = GameObject.Find("1_PUB_Note_Text").GetComponent<SpriteText>();
            PUB_OK_Button = GameObject.Find("2_PUB_OK_Button").GetComponent<UIButton>();
            PUB_Cancel_Button = GameObject.Find("3_PUB_Cancel_Button").GetComponent<UIButton>();

            PUB_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            PUB_Cancel_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }

        Police_Unit_Buy_Panel.BringIn();
        // The name image follows the same one-animation-per-unit indexing as PMP_UnitName_Img.
        PUB_UnitName_Img.PlayAnim(PMP_Select_Index);
        // The note embeds the unlock price from column 1 of UnitUpgradeData, formatted by
        // String_Format, which matches the number shown in the police panel for a state 0 unit.
        PUB_Note_Text.Text = "해금을 해제 할까요? \n" + _G._I.String_Format(_G._I.UnitUpgradeData[PMP_Select_Index, 1]) + " Gold 소모";
    }

    #region 아이템샵 메인 패널
    /// <summary>
    /// Creates and wires the item shop panel once; every call then shows it and runs
    /// ChipsetEmptyOrder.
    /// </summary>
    void ItemShop_Main_Panel_Open()
    {
        if (ItemShop_Main_Panel == null)
        {
            GameObject tGameObject = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/ItemShop_Main_Panel"));
            tGameObject.name = "ItemShop_Main_Panel";

            ItemShop_Main_Panel = GameObject.Find("ItemShop_Main_Panel").GetComponent<UIPanel>();
            ItemShop_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;


            ISP_Shop_Button = GameObject.Find("1_ISP_Shop_Button").GetComponent<UIButton>();
            ISP_Shop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            for (int i = 0; i < ISP_Chipset_Button.Length; i++)
            {
                // Chipset buttons are looked up as "0_ISP_Chipset_Button", "1_ISP_Chipset_Button"
                // and so on, and they share the menu delegate with all other buttons.
                ISP_Chipset_Button[i] = GameObject.Find(i + "_ISP_Chipset_Button").GetComponent<UIButton>();
                ISP_Chipset_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);

				Transform[] tChildTransform = ISP_Chipset_Button[i].gameObject.GetComponentsInChildren<Transform>();

				for( int k = 0; k < tChildTransform.Length; k++ )
				{
					// Any of these four children that a button lacks leaves the matching array
					// entry unset.
					if( tChildTransform[k].name.Equals( "Chipset_Img" ) )
					{
						ISP_Chipset_Img[i] = tChildTransform[k].GetComponent<PackedSprite>();
					}
					else if( tChildTransform[k].name.Equals( "Chipset_Select_Img" ) )
					{
						ISP_Chipset_Select_Img[i] = tChildTransform[k].GetComponent<PackedSprite>();
					}
					else if( tChildTransform[k].name.Equals( "Equip_Text" ) )
					{
						ISP_Equip_Text[i] = tChildTransform[k].GetComponent<PackedSprite>();
					}
					else if( tChildTransform[k].name.Equals( "Grade_Text" ) )
					{
						ISP_Grade_Text[i] = tChildTransform[k].GetComponent<SpriteText>();
					}
				}            
			}

            ISP_Info_ChipseInfo_Img = GameObject.Find("7_ISP_Info_ChipseInfo_Img").GetComponent<PackedSprite>();
            ISP_Info_ChipsetSellPrice_Text = GameObject.Find("8_ISP_Info_ChipsetSellPrice_Text").GetComponent<SpriteText>();
            ISP_Left_Button = GameObject.Find("12_ISP_Left_Button").GetComponent<UIButton>();
            ISP_Right_Button = GameObject.Find("13_ISP_Right_Button").GetComponent<UIButton>();
           
            ISP_Sell_Button = GameObject.Find("15_ISP_Sell_Button").GetComponent<UIButton>();
            ISP_Buy_Button = GameObject.Find("16_ISP_Buy_Button").GetComponent<UIButton>();
            ISP_RandomBox_Button = GameObject.Find("19_ISP_RandomBox_Button").GetComponent<UIButton>();
            ISP_Left_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            ISP_Right_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            ISP_Sell_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            ISP_Buy_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            ISP_RandomBox_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            ISP_RandomBox_Black_Img = GameObject.Find("19_ISP_RandomBox_Black_Img").GetComponent<PackedSprite>();
            ISP_PageIcon_Img = GameObject.Find("14_ISP_PageIcon_Img").GetComponent<PackedSprite>();
            ISP_RandomBox_MyStar_Text = GameObject.Find("20_ISP_RandomBox_MyStar_Text").GetComponent<SpriteText>();

            ISP_Item_ScrollList = GameObject.Find("17_ISP_Item_ScrollList").GetComponent<UIScrollList>();
            ISP_Item_ScrollListItem = GameObject.Find("18_ISP_Item_ScrollListItem");
            // The scroll list is set to vertical before any items are created from the template.
            ISP_Item_ScrollList.orientation = UIScrollList.ORIENTATION.VERTICAL;

            for (int i = 0; i < ISP_Item_UIList.Length; i++)
            {
                // One list item is created from the 18_ISP_Item_ScrollListItem template for each
                // slot in ISP_Item_UIList, so the array length sets the item count.
                ISP_Item_UIList[i] = ISP_Item_ScrollList.CreateItem(ISP_Item_ScrollListItem);
                // The new item's GameObject is activated, and then Object_On is called on its
                // ScrollListItem_Script.
                ISP_Item_UIList[i].gameObject.GetComponent<ScrollListItem_Script>().gameObject.SetActive(true); //자식 오브젝트 On
                ISP_Item_UIList[i].gameObject.GetComponent<ScrollListItem_Script>().Object_On(); //자식 오브젝트 On


				Transform[] tChildTransform = ISP_Item_UIList[i].gameObject.GetComponent<UIListItemContainer>().gameObject.GetComponentsInChildren<Transform>();

				for( int k = 0; k < tChildTransform.Length; k++ )
				{
					if( tChildTransform[k].name.Equals( "0_ItemList_Img" ) )
					{
                        // The icon and name sprites both play animation i, so item i is drawn with
                        // the art at that index.
                        tChildTransform[k].GetComponent<PackedSprite>().PlayAnim(i);
					}
					else if( tChildTransform[k].name.Equals( "1_ItemList_Price_Text" ) )
					{
						ItemList_Price_Text[i] = tChildTransform[k].GetComponent<SpriteText>();
					}
					else if( tChildTransform[k].name.Equals( "2_ItemList_Button" ) )
					{
						// Each item's button is renamed with its index, e.g. "ItemList_Button_2",
						// so the buttons no longer share the template's child name.
						tChildTransform[k].GetComponent<UIButton>().gameObject.name = "ItemList_Button_" + i;
                        tChildTransform[k].GetComponent<UIButton>().SetValueChangedDelegate(MainMenu_Button_Delegate);
					}
					else if( tChildTransform[k].name.Equals( "4_ItemList_Select_Img" ) )
					{
						ItemList_Select_Img[i] = tChildTransform[k].GetComponent<PackedSprite>();
					}
					else if( tChildTransform[k].name.Equals( "6_ItemList_Name_Img" ) )
					{
                        tChildTransform[k].GetComponent<PackedSprite>().PlayAnim(i);
					}
					else if( tChildTransform[k].name.Equals( "7_ItemList_Grade_Text" ) )
					{
                        ItemList_Grade_Text[i] = tChildTransform[k].GetComponent<SpriteText>();
					}
				} 
            }

            for (int i = 0; i < ISP_Move_H_BG.Length; i++)
            {
                // The shop reuses the police panel's grid layout: the same 23-based row names, row
                // offsets of 59.8 and column offsets of 79.8. Its children are also matched
                // against the "_PMP_BG_Img" names.
                ISP_Move_H_BG[i] = GameObject.Find(i + 23 + "_ISP_Move_W_BG").GetComponent<Transform>();
                ISP_Move_H_BG[i].transform.localPosition = new Vector3(-193.5583f, 103.6357f - i * 59.8f, 20f);

				Transform[] tChildTransform = ISP_Move_H_BG[i].gameObject.GetComponentsInChildren<Transform>();

				for( int k = 0; k < tChildTransform.Length; k++ )
				{
					for (int j = 0; j < 6; j++)
					{
						if (tChildTransform[k].name.Equals(j + "_PMP_BG_Img"))
						{
							ISP_Move_W_BG[i, j] = tChildTransform[k].GetComponent<Transform>();
							ISP_Move_W_BG[i, j].transform.localPosition = new Vector3(j * 79.8f, 0f, 0f);
							break;
						}
					}
				}
            }


        }

        ItemShop_Main_Panel.BringIn();
        // ChipsetEmptyOrder runs after BringIn on every open, not only on the first.
        ChipsetEmptyOrder();
    }
    #endregion
}
