/*
 * Runs the main menu's per-frame work, advancing timers by Time.deltaTime and choosing what to do
 * from MainMenu_State. Each state either animates its own widgets or calls one of the background
 * helpers: MainMenu_BG_Operation bobs the menu buttons, and the four *_BG_Operation methods scroll
 * tiled backgrounds. The shop-connect state also finishes a purchase. That path adds points,
 * saves, and starts a top-bar arrow through TopUI_Plus_Minus_Start, which
 * TopUI_Plus_Minus_Operation then animates every frame. Most one-shot actions are guarded by state
 * fields (ZemiBuyState, ReviewState, StateChangeCount, SoundCheck) that are changed as the action
 * fires, so it does not repeat on later frames.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour {
    private void MainOperation()
    {
        // The switch only selects per-state work; the top-bar arrows and the music check after it
        // run on every call whatever the state.
        switch (MainMenu_State)
        {
            case State.MainMenu:
                // While _G._I.Cheat_Check is set, WorldMapOpenSetting is called on every main-menu
                // frame, not once.
                if (_G._I.Cheat_Check) WorldMapOpenSetting();
                MainMenu_BG_Operation();
                break;
            case State.Option:
                Optiotn_BG_Operation();
                break;
            case State.Achieve:
                MainMenu_BG_Operation();
                break;
            // Shop and Shop_Buy have no per-frame animation here.
            case State.Shop:
                break;
            case State.Shop_Buy:
                break;
            case State.Shop_Connect:
                // Blinks the connecting image. Every time the timer passes 0.5 s, it resets and
                // SCP_AniCount is XOR-ed with 1, so the frame alternates 0, 1, 0, 1.
                SCP_AniTime += Time.deltaTime;
                if (SCP_AniTime > 0.5f)
                {
                    SCP_AniTime = 0.0f;
                    SCP_AniCount ^= 1;
                    // Only the first connect image is animated, and only when it is not null.
                    if (SCP_Connect_Img[0] != null) SCP_Connect_Img[0].PlayAnim(SCP_AniCount);
                }
                // ZemiBuyState is polled each frame: 100 marks a finished purchase and -1 a failed
                // one. Each value is replaced with 1000 on the frame it is handled, so neither
                // branch runs twice for one purchase.
                if (ZemiBuyState == 100)
                {
                    ZemiBuyState = 1000;
                    // Column 0 of the chosen CashPrice row is the point amount, and column 1 is
                    // added to Player_BuyCash_Result. The total is capped, so with ZemiMAX 1000, a
                    // balance of 990 plus 30 gives 1000.
                    _G._I.Player_ZEMI_Point += (int)CashPrice[SMP_ItemList_Kind_Index, 0];
                    if (_G._I.Player_ZEMI_Point >= ZemiMAX)
                    {
                        _G._I.Player_ZEMI_Point = ZemiMAX;
                    }
                    TopUI_Plus_Minus_Start(TopUIState.ZemiUp);
                    _G._I.Player_BuyCash_Result += CashPrice[SMP_ItemList_Kind_Index, 1];
                    // Saving comes after both player fields are updated, so the stored file holds
                    // the new balance and purchase total together.
                    _G._I.FileSave();
                    MainMenu_TopUI_Setting();
                    SoundEFF_Script._I.Play((int)SE.Buy_Success);
                    // Argument 1 is used on the success path and 2 on the failure path below.
                    Shop_Connect_Panel_Setting(1);
                }
                else if (ZemiBuyState == -1)
                {
                    ZemiBuyState = 1000;
                    Shop_Connect_Panel_Setting(2);
                }
                break;
            case State.Police:
                // Steps the selected unit's walk animation every 0.1 s through its own frame list.
                // For a list of 4 entries, the index goes 0, 1, 2, 3, 0. The >= check also resets
                // an index left over from a unit with a longer list.
                MoveUnitAniTime += Time.deltaTime;
                if (MoveUnitAniTime >= 0.1f)
                {
                    MoveUnitAniTime = 0;
                    if (++MoveUnitAniIndex >= MoveUnitAniFrame[PMP_Select_Index].Length) MoveUnitAniIndex = 0;
                    PMP_UnitMove_Img[PMP_Select_Index].PlayAnim(MoveUnitAniFrame[PMP_Select_Index][MoveUnitAniIndex]);
                }
                Police_BG_Operation();
                break;
            // Buying a unit keeps the background scrolling but pauses the walk animation.
            case State.Police_Unit_Buy:
                Police_BG_Operation();
                break;
            // Every item shop sub-state keeps the same scrolling background.
            case State.Item_Shop:
                ItemShop_BG_Operation();
                break;
            case State.Item_Shop_Buy:
                ItemShop_BG_Operation();
                break;
            case State.Item_Shop_Sell:
                ItemShop_BG_Operation();
                break;
            case State.Item_Shop_Random:
                ItemShop_BG_Operation();
                break;
            case State.Item_Shop_RandomAni:
                ItemShop_BG_Operation();
                // While ISR_Result is set, the result widgets slide upward at 20 units per second.
                // The chip image stops at y 47 and the price text at y 35. After one second the OK
                // button appears and ISR_Result is cleared, which ends this block.
                if (ISR_Result)
                {
                    if (ISR_Chipset_Img.renderer.enabled)
                    {
                        ISR_Chipset_Img.transform.localPosition = new Vector3(0, ISR_Chipset_Img.transform.localPosition.y + Time.deltaTime * 20, -4);
                        if (ISR_Chipset_Img.transform.localPosition.y >= 47)
                            ISR_Chipset_Img.transform.localPosition = new Vector3(0, 47, -4);
                    }
                    if (ISR_Price_Text.renderer.enabled)
                    {
                        ISR_Price_Text.transform.localPosition = new Vector3(0, ISR_Chipset_Img.transform.localPosition.y + Time.deltaTime * 20, -4);
                        if (ISR_Price_Text.transform.localPosition.y >= 35)
                            ISR_Price_Text.transform.localPosition = new Vector3(0, 35, -4);
                    }
                    // ISR_ResultShowTime is not reset in this method, so it must be zeroed before
                    // ISR_Result is set for another one-second wait.
                    ISR_ResultShowTime += Time.deltaTime;
                    if (ISR_ResultShowTime >= 1.0f)
                    {
                        // The button is both activated and made visible, since either alone could
                        // leave it hidden.
                        ISR_OK_Button.gameObject.SetActive(true);
                        ISR_OK_Button.renderer.enabled = true;
                        ISR_Result = false;
                    }
                }
                break;
            case State.Senbe:
                Senbe_BG_Operation();
                // Blinks each flagged select image on a 0.6 s cycle: visible while its timer is at
                // most 0.3 s, hidden after that. At 0.35 s it is hidden; on reaching 0.6 s the
                // timer drops to 0 and it shows again.
                for (int i = 0; i < SEP_AllSelect_Img.Length; i++)
                {
                    if (SEP_AllSelect_AniCheck[i])
                    {
                        SEP_AllSelect_AniTime[i] += Time.deltaTime;
                        if (SEP_AllSelect_AniTime[i] >= 0.6f)
                        {
                            SEP_AllSelect_AniTime[i] = 0;
                        }
                        if (SEP_AllSelect_AniTime[i] <= 0.3f)
                        {
                            SEP_AllSelect_Img[i].renderer.enabled = true;
                        }
                        else
                        {
                            SEP_AllSelect_Img[i].renderer.enabled = false;
                        }
                    }
                }
                break;
            case State.Senbe_Slot_Buy:
                Senbe_BG_Operation();
                break;
            case State.Senbe_Upgrade_Buy:
                Senbe_BG_Operation();
                break;
            case State.WorldMap:
                // While the flag is set, StageMapOpenSetting(0) is called on every world-map
                // frame.
                if (_G._I.Cheat_Check) StageMapOpenSetting(0);
                // WMP_AniCount_1 ping-pongs between 0 and 0.1 at 0.15 per second, so each half
                // takes about 0.67 s. WMP_AniCount_0 holds the direction and is flipped by XOR at
                // each end.
                if(WMP_AniCount_0 == 0)
                {
                    WMP_AniCount_1 += Time.deltaTime * 0.15f;
                    if (WMP_AniCount_1 >= 0.1f)
                    {
                        WMP_AniCount_1 = 0.1f;
                        WMP_AniCount_0 ^= 1;
                    }
                }
                else if (WMP_AniCount_0 == 1)
                {
                    WMP_AniCount_1 -= Time.deltaTime * 0.15f;
                    if (WMP_AniCount_1 <= 0.0f)
                    {
                        WMP_AniCount_1 = 0.0f;
                        WMP_AniCount_0 ^= 1;
                    }
                }

                // Only one WMP_StageAlien_Ani entry hops at a time. Its Ypos rises at 2.5 per
                // second to 2.0, then falls back to 0, so one hop takes 1.6 s. An entry in any
                // step other than Up, Down or Complete does not advance.
                if (WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Step == WMP_StageAlienANI.state.enStep_Up)
                {
                    WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Ypos += Time.deltaTime * 2.5f;
                    if (2.0f <= WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Ypos)
                    {
                        WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Ypos = 2.0f;
                        WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Step = WMP_StageAlienANI.state.enStep_Down;
                    }
                } 
                else if (WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Step == WMP_StageAlienANI.state.enStep_Down)
                {
                    WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Ypos -= Time.deltaTime * 2.5f;
                    if (0.0f >= WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Ypos)
                    {
                        WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Ypos = 0.0f;
                        WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Step = WMP_StageAlienANI.state.enStep_Compelete;
                    }
                }

                // This runs in the same frame that the Down branch reaches Complete. The index
                // walks 0 through 5 and wraps to 0, so the array needs at least 6 entries, and a
                // full round of hops takes 9.6 s.
                if (WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Step == WMP_StageAlienANI.state.enStep_Compelete)
                {
                    if (WMP_StageAlienANI_Index >= 5) WMP_StageAlienANI_Index = 0;
                    else WMP_StageAlienANI_Index++;
                    WMP_StageAlien_Ani[WMP_StageAlienANI_Index].Step = WMP_StageAlienANI.state.enStep_Up;
                }

                // Each image's Y is rebuilt from its stored base in WMP_StageAlien_Img_Ypos plus
                // the hop offset, so offsets never pile up between frames. Image 4 follows
                // animation entry 5 once LastClearStage is at least 10.
                if (_G._I.SaveData[_G._I.Slot_Index].LastClearStage >= 10)
                {
                    WMP_StageAlien_Img[4].transform.localPosition = new Vector3(WMP_StageAlien_Img[4].transform.localPosition.x,
                        WMP_StageAlien_Img_Ypos[4] + WMP_StageAlien_Ani[5].Ypos, WMP_StageAlien_Img[4].transform.localPosition.z);
                }

                // Recolors the first clear image every frame while stage 19 of world 0 is open for
                // the current WM_Mode_Check.
                if (_G._I.SaveData[_G._I.Slot_Index].WM_StageOpen[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, 0, 19])
                {
                    First_WMP_Clear_Img.SetColor(new Color(1, 1, 1, -50.0f));
                }

                // Images 0 to 3 follow animation entries 1 to 4. Each only moves while world 1 to
                // 4 respectively is open in the current mode.
                if (_G._I.SaveData[_G._I.Slot_Index].WM_Open[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, 1])
                {
                    WMP_StageAlien_Img[0].transform.localPosition = new Vector3(WMP_StageAlien_Img[0].transform.localPosition.x,
                        WMP_StageAlien_Img_Ypos[0] + WMP_StageAlien_Ani[1].Ypos, WMP_StageAlien_Img[0].transform.localPosition.z);
                }

                if (_G._I.SaveData[_G._I.Slot_Index].WM_Open[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, 2])
                {
                    WMP_StageAlien_Img[1].transform.localPosition = new Vector3(WMP_StageAlien_Img[1].transform.localPosition.x,
                        WMP_StageAlien_Img_Ypos[1] + WMP_StageAlien_Ani[2].Ypos, WMP_StageAlien_Img[1].transform.localPosition.z);
                }
                if (_G._I.SaveData[_G._I.Slot_Index].WM_Open[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, 3])
                {
                    WMP_StageAlien_Img[2].transform.localPosition = new Vector3(WMP_StageAlien_Img[2].transform.localPosition.x,
                        WMP_StageAlien_Img_Ypos[2] + WMP_StageAlien_Ani[3].Ypos, WMP_StageAlien_Img[2].transform.localPosition.z);
                }
                if (_G._I.SaveData[_G._I.Slot_Index].WM_Open[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, 4])
                {
                    WMP_StageAlien_Img[3].transform.localPosition = new Vector3(WMP_StageAlien_Img[3].transform.localPosition.x,
                        WMP_StageAlien_Img_Ypos[3] + WMP_StageAlien_Ani[4].Ypos, WMP_StageAlien_Img[3].transform.localPosition.z);
                }

                break;
            case State.WorldMap_Stage:
                // The review panel opens at most once per visit to this screen: after world 0
                // stage 9 has a clear star, while Player_ReviewCheck is false. ReviewState changes
                // from 0 to 1 as it opens, which blocks the repeat.
                if (_G._I.SaveData[_G._I.Slot_Index].WM_ClearStar[0, 0, 9] > 0 && !_G._I.Player_ReviewCheck && ReviewState == 0)
                {
                    ReviewState = 1;
                    WorldMap_Review_Panel_Open();
                }

                // The current-stage icon moves 5 units per second and reverses every 0.5 s, so it
                // drifts about 2.5 units each way.
                if (WMS_NowStageIconAni_0 == 0)
                {
                    WMS_NowStageIcon_Img.transform.localPosition = new Vector3(WMS_NowStageIcon_Img.transform.localPosition.x,
                        WMS_NowStageIcon_Img.transform.localPosition.y + Time.deltaTime * 5, WMS_NowStageIcon_Img.transform.localPosition.z);
                }
                else
                {
                    WMS_NowStageIcon_Img.transform.localPosition = new Vector3(WMS_NowStageIcon_Img.transform.localPosition.x,
                        WMS_NowStageIcon_Img.transform.localPosition.y - Time.deltaTime * 5, WMS_NowStageIcon_Img.transform.localPosition.z);
                }

                WMS_NowStageIconAni_1 += Time.deltaTime;
                if (WMS_NowStageIconAni_1 >= 0.5f)
                {
                    WMS_NowStageIconAni_1 = 0;
                    WMS_NowStageIconAni_0 ^= 1;
                }
                // While the flag is set, the stage screen is skipped: stage 0 is chosen and a
                // kind-1 state change begins with its count reset.
                if (_G._I.Cheat_Check)
                {
                    MainPlayScript.NowStage = 0;
                    MainMenu_State = State.State_Changing;
                    StateChangeKind = 1;
                    StateChangeCount = 0;
                }
                break;
            case State.State_Changing:
                // StateChangeCount moves from 0 to 1 here, so the tutorial check runs once per
                // transition; later frames in this state do nothing.
                if (StateChangeCount == 0)
                {
                    StateChangeCount = 1;
                    // Only kind-1 changes into a non-endless stage can show a tutorial. Stages 0,
                    // 4 and 14 map to TutorialCheck flags 8, 9 and 10. Each flag is saved as soon
                    // as it is set, so a tutorial is offered once across sessions, and the else-if
                    // chain shows at most one per transition.
                    if (StateChangeKind == 1 && !MainPlayScript.Endless_Stage_Check)
                    {
                        if (!_G._I.TutorialCheck[8] && MainPlayScript.NowStage == 0)
                        {
                            _G._I.TutorialCheck[8] = true;
                            _G._I.FileSave();
                            Tutorial_Panel_Open(TUTORIAL_KIND.TUT_BATTLE_NORMAL_1, false);
                        }
                        else if (!_G._I.TutorialCheck[9] && MainPlayScript.NowStage == 4)
                        {
                            _G._I.TutorialCheck[9] = true;
                            _G._I.FileSave();
                            Tutorial_Panel_Open(TUTORIAL_KIND.TUT_BATTLE_RANDOM_1, false);
                        }
                        else if (!_G._I.TutorialCheck[10] && MainPlayScript.NowStage == 14)
                        {
                            _G._I.TutorialCheck[10] = true;
                            _G._I.FileSave();
                            Tutorial_Panel_Open(TUTORIAL_KIND.TUT_BATTLE_ESCORT_1, false);
                        }
                    }
                }
                break;
        }
        // Arrow fades advance in every state, so an arrow started during a purchase keeps
        // animating after the state changes.
        TopUI_Plus_Minus_Operation();
        // With Option_BG_Sound at 0 and SoundCheck at 0 or 1, track 0 is restarted once. Setting
        // SoundCheck to 2 stops it from restarting every frame.
        if (_G._I.Option_BG_Sound == 0)
        {
            if (SoundCheck == 0 || SoundCheck == 1)
            {
                SoundCheck = 2;
                SoundBGM_Script._I.Stop();
                SoundBGM_Script._I.Play(0);
            }
        }
    }

    /// <summary>
    /// Bobs one of four menu buttons at a time, in the order police, item shop, senbe and world
    /// map. The other three are pinned at their base heights of 25.6, 19.7, 23 and 28.1. Positions
    /// use the offset from the previous frame, because MMP_Icon_Pos is updated after them.
    /// </summary>
    private void MainMenu_BG_Operation()
    {
        if (MMP_Icon_Move_Kind == 0)
        {
            MMP_Police_Button.transform.localPosition = new Vector3(MMP_Police_Button.transform.localPosition.x,
                25.6f + MMP_Icon_Pos, MMP_Police_Button.transform.localPosition.z);
            MMP_ItemShop_Button.transform.localPosition = new Vector3(MMP_ItemShop_Button.transform.localPosition.x,
                19.7f, MMP_ItemShop_Button.transform.localPosition.z);
            MMP_Senbe_Button.transform.localPosition = new Vector3(MMP_Senbe_Button.transform.localPosition.x,
                23f, MMP_Senbe_Button.transform.localPosition.z);
            MMP_WorldMap_Button.transform.localPosition = new Vector3(MMP_WorldMap_Button.transform.localPosition.x,
                28.1f, MMP_WorldMap_Button.transform.localPosition.z);
        }
        else if (MMP_Icon_Move_Kind == 1)
        {
            MMP_Police_Button.transform.localPosition = new Vector3(MMP_Police_Button.transform.localPosition.x,
                25.6f, MMP_Police_Button.transform.localPosition.z);
            MMP_ItemShop_Button.transform.localPosition = new Vector3(MMP_ItemShop_Button.transform.localPosition.x,
                19.7f + MMP_Icon_Pos, MMP_ItemShop_Button.transform.localPosition.z);
            MMP_Senbe_Button.transform.localPosition = new Vector3(MMP_Senbe_Button.transform.localPosition.x,
                23f, MMP_Senbe_Button.transform.localPosition.z);
            MMP_WorldMap_Button.transform.localPosition = new Vector3(MMP_WorldMap_Button.transform.localPosition.x,
                28.1f, MMP_WorldMap_Button.transform.localPosition.z);
        }
        else if (MMP_Icon_Move_Kind == 2)
        {
            MMP_Police_Button.transform.localPosition = new Vector3(MMP_Police_Button.transform.localPosition.x,
                25.6f, MMP_Police_Button.transform.localPosition.z);
            MMP_ItemShop_Button.transform.localPosition = new Vector3(MMP_ItemShop_Button.transform.localPosition.x,
                19.7f, MMP_ItemShop_Button.transform.localPosition.z);
            MMP_Senbe_Button.transform.localPosition = new Vector3(MMP_Senbe_Button.transform.localPosition.x,
                23f + MMP_Icon_Pos, MMP_Senbe_Button.transform.localPosition.z);
            MMP_WorldMap_Button.transform.localPosition = new Vector3(MMP_WorldMap_Button.transform.localPosition.x,
                28.1f, MMP_WorldMap_Button.transform.localPosition.z);
        }
        else if (MMP_Icon_Move_Kind == 3)
        {
            MMP_Police_Button.transform.localPosition = new Vector3(MMP_Police_Button.transform.localPosition.x,
                25.6f, MMP_Police_Button.transform.localPosition.z);
            MMP_ItemShop_Button.transform.localPosition = new Vector3(MMP_ItemShop_Button.transform.localPosition.x,
                19.7f, MMP_ItemShop_Button.transform.localPosition.z);
            MMP_Senbe_Button.transform.localPosition = new Vector3(MMP_Senbe_Button.transform.localPosition.x,
                23f, MMP_Senbe_Button.transform.localPosition.z);
            MMP_WorldMap_Button.transform.localPosition = new Vector3(MMP_WorldMap_Button.transform.localPosition.x,
                28.1f + MMP_Icon_Pos, MMP_WorldMap_Button.transform.localPosition.z);
        }

        // The offset climbs from 0 to 3 at 7 units per second, about 0.43 s, then falls back. Only
        // on returning to 0 does MMP_Icon_Move_Kind step to the next button, wrapping after 3.
        if (MMP_Icon_UD == 0)
        {
            MMP_Icon_Pos += Time.deltaTime * 7;
            if (MMP_Icon_Pos >= 3)
            {
                MMP_Icon_Pos = 3;
                MMP_Icon_UD = 1;
            }
        }
        else
        {
            MMP_Icon_Pos -= Time.deltaTime * 7;
            if (MMP_Icon_Pos <= 0)
            {
                MMP_Icon_Pos = 0;
                MMP_Icon_UD = 0;
                if (++MMP_Icon_Move_Kind >= 4) MMP_Icon_Move_Kind = 0;
            }
        }
    }

    /// <summary>
    /// Scrolls two tile layers at 25 units per second. PMP_Move_H_BG moves down and each row of the
    /// PMP_Move_W_BG grid moves right, both through Translate along local axes. PMP_Move_W_BG must
    /// have at least W rows and 6 columns, where W is the length of PMP_Move_H_BG.
    /// </summary>
    private void Police_BG_Operation()
    {
        int W = PMP_Move_H_BG.Length;
        int H = 6;

        float H_Maxrange = 59.8f;
        float W_Maxrange = 79.8f;

        for (int i = 0; i < W; i++)
        {
            PMP_Move_H_BG[i].Translate(0, Time.deltaTime * -25, 0);
            for (int j = 0; j < H; j++)
            {
                PMP_Move_W_BG[i, j].Translate(Time.deltaTime * 25, 0, 0);
            }
        }

        // A tile at or below y -150 jumps up by the span of the whole column instead of snapping
        // to a fixed spot, which keeps the spacing. With W 5 the jump is 59.8 * 5 = 299.
        for (int i = 0; i < W; i++)
        {
            if (PMP_Move_H_BG[i].localPosition.y <= -150)
            {
                PMP_Move_H_BG[i].localPosition = new Vector3(PMP_Move_H_BG[i].localPosition.x,
                    PMP_Move_H_BG[i].localPosition.y + H_Maxrange * W, PMP_Move_H_BG[i].localPosition.z);
            }
        }

        // A grid tile at or beyond x 430 moves left by 79.8 * 6 = 478.8, the width of one row of
        // six tiles.
        for (int i = 0; i < W; i++)
        {
            for (int j = 0; j < H; j++)
            {
                if (PMP_Move_W_BG[i, j].localPosition.x >= 430)
                {
                    PMP_Move_W_BG[i, j].localPosition = new Vector3(PMP_Move_W_BG[i, j].localPosition.x - W_Maxrange * H,
                        PMP_Move_W_BG[i, j].localPosition.y, PMP_Move_W_BG[i, j].localPosition.z);
                }
            }
        }
    }

    /// <summary>
    /// Same scrolling and wrapping as Police_BG_Operation, applied to the item shop's ISP tile
    /// arrays.
    /// </summary>
    private void ItemShop_BG_Operation()
    {
        int W = ISP_Move_H_BG.Length;
        int H = 6;

        float H_Maxrange = 59.8f;
        float W_Maxrange = 79.8f;

        for (int i = 0; i < W; i++)
        {
            ISP_Move_H_BG[i].Translate(0, Time.deltaTime * -25, 0);
            for (int j = 0; j < H; j++)
            {
                ISP_Move_W_BG[i, j].Translate(Time.deltaTime * 25, 0, 0);
            }
        }

        for (int i = 0; i < W; i++)
        {
            if (ISP_Move_H_BG[i].localPosition.y <= -150)
            {
                ISP_Move_H_BG[i].localPosition = new Vector3(ISP_Move_H_BG[i].localPosition.x,
                    ISP_Move_H_BG[i].localPosition.y + H_Maxrange * W, ISP_Move_H_BG[i].localPosition.z);
            }
        }

        for (int i = 0; i < W; i++)
        {
            for (int j = 0; j < H; j++)
            {
                if (ISP_Move_W_BG[i, j].localPosition.x >= 430)
                {
                    ISP_Move_W_BG[i, j].localPosition = new Vector3(ISP_Move_W_BG[i, j].localPosition.x - W_Maxrange * H,
                        ISP_Move_W_BG[i, j].localPosition.y, ISP_Move_W_BG[i, j].localPosition.z);
                }
            }
        }
    }

    /// <summary>
    /// Same scrolling as the police background, but on the SMP arrays, and the vertical span per
    /// tile is 59.7 rather than 59.8.
    /// </summary>
    private void Senbe_BG_Operation()
    {
        int W = SMP_Move_H_BG.Length;
        int H = 6;

        float H_Maxrange = 59.7f;
        float W_Maxrange = 79.8f;

        for (int i = 0; i < W; i++)
        {
            SMP_Move_H_BG[i].Translate(0, Time.deltaTime * -25, 0);
            for (int j = 0; j < H; j++)
            {
                SMP_Move_W_BG[i, j].Translate(Time.deltaTime * 25, 0, 0);
            }
        }

        for (int i = 0; i < W; i++)
        {
            if (SMP_Move_H_BG[i].localPosition.y <= -150)
            {
                SMP_Move_H_BG[i].localPosition = new Vector3(SMP_Move_H_BG[i].localPosition.x,
                    SMP_Move_H_BG[i].localPosition.y + H_Maxrange * W, SMP_Move_H_BG[i].localPosition.z);
            }
        }

        for (int i = 0; i < W; i++)
        {
            for (int j = 0; j < H; j++)
            {
                if (SMP_Move_W_BG[i, j].localPosition.x >= 430)
                {
                    SMP_Move_W_BG[i, j].localPosition = new Vector3(SMP_Move_W_BG[i, j].localPosition.x - W_Maxrange * H,
                        SMP_Move_W_BG[i, j].localPosition.y, SMP_Move_W_BG[i, j].localPosition.z);
                }
            }
        }
    }

    /// <summary>
    /// Same scrolling and wrapping as the police background, applied to the option screen's OMP
    /// tile arrays.
    /// </summary>
    private void Optiotn_BG_Operation()
    {
        int W = OMP_Move_H_BG.Length;
        int H = 6;

        float H_Maxrange = 59.8f;
        float W_Maxrange = 79.8f;

        for (int i = 0; i < W; i++)
        {
            OMP_Move_H_BG[i].Translate(0, Time.deltaTime * -25, 0);
            for (int j = 0; j < H; j++)
            {
                OMP_Move_W_BG[i, j].Translate(Time.deltaTime * 25, 0, 0);
            }
        }

        for (int i = 0; i < W; i++)
        {
            if (OMP_Move_H_BG[i].localPosition.y <= -150)
            {
                OMP_Move_H_BG[i].localPosition = new Vector3(OMP_Move_H_BG[i].localPosition.x,
                    OMP_Move_H_BG[i].localPosition.y + H_Maxrange * W, OMP_Move_H_BG[i].localPosition.z);
            }
        }

        for (int i = 0; i < W; i++)
        {
            for (int j = 0; j < H; j++)
            {
                if (OMP_Move_W_BG[i, j].localPosition.x >= 430)
                {
                    OMP_Move_W_BG[i, j].localPosition = new Vector3(OMP_Move_W_BG[i, j].localPosition.x - W_Maxrange * H,
                        OMP_Move_W_BG[i, j].localPosition.y, OMP_Move_W_BG[i, j].localPosition.z);
                }
            }
        }
    }

    /// <summary>
    /// Starts a fading arrow for Kind at full strength and full opacity. Even kinds start at y -10
    /// and are moved upward by TopUI_Plus_Minus_Operation; odd kinds start at y 10 and are moved
    /// downward.
    /// </summary>
    private void TopUI_Plus_Minus_Start(TopUIState Kind)
    {
        MMP_ArrowUD_AniCount[(int)Kind] = 1.0f;
        MMP_ArrowUD_Img[(int)Kind].renderer.enabled = true;
        MMP_ArrowUD_Img[(int)Kind].SetColor(new Color(1, 1, 1, 1));
        if ((int)Kind % 2 == 0) MMP_ArrowUD_Img[(int)Kind].transform.localPosition = new Vector3(MMP_ArrowUD_Img[(int)Kind].transform.localPosition.x, -10, MMP_ArrowUD_Img[(int)Kind].transform.localPosition.z);
        else MMP_ArrowUD_Img[(int)Kind].transform.localPosition = new Vector3(MMP_ArrowUD_Img[(int)Kind].transform.localPosition.x, 10, MMP_ArrowUD_Img[(int)Kind].transform.localPosition.z);
    }

    /// <summary>
    /// Animates three pairs of arrows, indices 0 to 5, so both arrays need at least 6 entries. Each
    /// active arrow moves by its counter per frame, not scaled by deltaTime, and uses the counter
    /// as alpha. The counter drops by 1.2 per second, so starting at 1 it fades in about 0.83 s.
    /// </summary>
    private void TopUI_Plus_Minus_Operation()
    {
        for (int i = 0; i < 3; i++)
        {
            if(MMP_ArrowUD_AniCount[0 + i * 2] > 0)
            {
                MMP_ArrowUD_Img[0 + i * 2].transform.Translate(0, MMP_ArrowUD_AniCount[0 + i * 2],0);
                MMP_ArrowUD_Img[0 + i * 2].SetColor(new Color(1, 1, 1, MMP_ArrowUD_AniCount[0 + i * 2]));
                MMP_ArrowUD_AniCount[0 + i * 2] -= Time.deltaTime * 1.2f;
                // When the counter runs out, it is clamped to 0 and the arrow is hidden. The > 0
                // check then keeps it idle until TopUI_Plus_Minus_Start arms it again.
                if(MMP_ArrowUD_AniCount[0 + i * 2] <= 0)
                {
                    MMP_ArrowUD_AniCount[0 + i * 2] = 0;
                    MMP_ArrowUD_Img[0 + i * 2].renderer.enabled = false;
                }
            }
            if (MMP_ArrowUD_AniCount[1 + i * 2] > 0)
            {
                MMP_ArrowUD_Img[1 + i * 2].transform.Translate(0, -MMP_ArrowUD_AniCount[1 + i * 2], 0);
                MMP_ArrowUD_Img[1 + i * 2].SetColor(new Color(1, 1, 1, MMP_ArrowUD_AniCount[1 + i * 2]));
                MMP_ArrowUD_AniCount[1 + i * 2] -= Time.deltaTime * 1.2f;
                if (MMP_ArrowUD_AniCount[1 + i * 2] <= 0)
                {
                    MMP_ArrowUD_AniCount[1 + i * 2] = 0;
                    MMP_ArrowUD_Img[1 + i * 2].renderer.enabled = false;
                }
            }                      
        }

    }
}
