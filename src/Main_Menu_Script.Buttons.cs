/*
 * Routes every button press on the main-menu scene through one delegate. It first checks
 * MainMenu_State, which says which screen is live, and then compares the pressed GameObject's name
 * with each button that screen knows. Most branches change player data in _G._I.SaveData for the
 * current slot or in shared _G._I fields, call _G._I.FileSave() so the change is stored, redraw
 * the affected UI through the matching *_Setting or TopUI methods, and play a sound effect. Shop
 * entries call BeforeState_Save before Shop_Main_Panel_Open, and the shop's close button calls
 * BeforeState_Move. Within a case, many name checks are separate ifs rather than else-ifs, so a
 * press is tested against every one of them. The tutorial "tut_Next_Button" is handled in each
 * state by dismissing the Tutorial_Panel slots that screen uses.
 */
using UnityEngine;



public partial class Main_Menu_Script : MonoBehaviour
{
    /// <summary>
    /// Takes the pressed UI object and reads obj.gameObject.name. Matching is exact string equality
    /// on that name, so renaming a button in the scene turns its branch off without any error.
    /// Indexed button families are matched by building names such as (i+4)+"_OMP_Language_Button"
    /// inside loops. Their numeric prefixes and the lengths of the matching arrays must stay in
    /// step.
    /// </summary>
    public void MainMenu_Button_Delegate( IUIObject obj )
    {
        // Ignores all input while _G._I.Main_Operation is set or while the global state is
        // anything other than MainMenu. No branch below can change save data during another
        // top-level state.
        if ( _G._I.Main_Operation || _G._I.Main_State != _G.State.MainMenu ) return;
        // These scratch variables are shared by every case. Each loop resets its counter before
        // use, so reusing i across unrelated loops in one case is harmless.
        int i, j;
        int k;
        TUTORIAL_KIND tut_val;
        int ItemIndex;
        bool result;
        
        // The same button name can mean different things in different cases. For example,
        // 4_MMP_Close_Button leaves the game from the root menu but only closes a panel elsewhere,
        // and tut_Next_Button closes a different tutorial slot in each state.
        switch ( MainMenu_State )
        {
            case State.MainMenu:
                // Close on the root menu starts a state change with StateChangeKind 0 and resets
                // StateChangeCount to 0. The stage and endless start paths set StateChangeKind to
                // 1 instead, so this value is what tells the two transitions apart.
                if ( obj.gameObject.name.Equals( "4_MMP_Close_Button" ) )
                {
                    MainMenu_State = State.State_Changing;
                    StateChangeKind = 0;
                    StateChangeCount = 0;
                    
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );

                }
                else if ( obj.gameObject.name.Equals( "25_MMP_FreeZemi_Button" ) )
                {
                    // The free-zemi button plays the click first and then requests an ad with the
                    // menu call kind. Nothing is granted in this handler. The same branch appears
                    // again in the Police, Item_Shop and Senbe cases so the button works while
                    // those screens cover the menu.
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                    AdsMgr.instance.AdsPlay( AdsMgr.CallKind.CallKind_Menu );
                }
                else if ( obj.gameObject.name.Equals( "9_MMP_GoldShop_Button" ) )
                {
                    // The gold, skill-point and zemi shop buttons differ only in the argument
                    // passed to ShopKindImgSetting: 0, 1 or 2. BeforeState_Save runs before the
                    // panel opens, and the Shop case's close branch later calls BeforeState_Move
                    // instead of setting MainMenu_State itself.
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 0 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "10_MMP_SkillPointShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 1 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "11_MMP_ZemiShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 2 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "5_MMP_Option_Button" ) )
                {
                    // The order here is: set the state first, then disable the root buttons so
                    // they can't be pressed under the panel, then open the panel and fill it from
                    // the saved option values with Option_Setting.
                    MainMenu_State = State.Option;
                    MainMenu_Button_Active( false );
                    Option_Main_Panel_Open();
                    Option_Setting();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "15_MMP_Achi_Button" ) )
                {
                    // Achievements open without calling MainMenu_Button_Active(false), unlike the
                    // Option, Police, Item_Shop and Senbe entries.
                    MainMenu_State = State.Achieve;
                    Achieve_Main_Panel_Open();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "6_MMP_Police_Button" ) )
                {
                    MainMenu_State = State.Police;
                    MainMenu_Button_Active( false );
                    // PMP_Select_Index is reset to 0 before Police_UnitInfo_Setting runs, so the
                    // unit screen always opens on the first unit.
                    PMP_Select_Index = 0;
                    Police_Main_Panel_Open();
                    Police_UnitInfo_Setting();
                    // Each TutorialCheck flag is set and saved before its panel opens, so a
                    // tutorial appears only on the first visit even if the game quits while it is
                    // showing. The shown code uses index 1 for the world map, 2 for the stage map,
                    // 3 for the police screen, 4 for the item shop, 5 for the equip screen and 6
                    // for the second equip tab.
                    if(_G._I.TutorialCheck[3] == false)
                    {
                        _G._I.TutorialCheck[3] = true;
                        _G._I.FileSave();
                        Tutorial_Panel_Open(TUTORIAL_KIND.TUT_FRIEND);              // 튜토리얼 펑션 호출!
                    }
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "7_MMP_ItemShop_Button" ) )
                {
                    MainMenu_State = State.Item_Shop;
                    MainMenu_Button_Active( false );
                    // Bag paging restarts at page 0 each time the item shop is entered.
                    ISP_BagPage_Index = 0;
                    ItemShop_Main_Panel_Open();
                    ItemShop_Main_Setting();
                    if (_G._I.TutorialCheck[4] == false)
                    {
                        _G._I.TutorialCheck[4] = true;
                        _G._I.FileSave();
                        Tutorial_Panel_Open(TUTORIAL_KIND.TUT_SHOP);              // 튜토리얼 펑션 호출!
                    }
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "7_MMP_Senbe_Button" ) )
                {
                    MainMenu_State = State.Senbe;
                    MainMenu_Button_Active( false );
                    // The Senbe screen always opens on tab 0, the equipment tab. Tab 1 is the
                    // upgrade tab handled further down in the Senbe case.
                    SMP_Menu_Select_Index = 0;
                    Senbe_Main_Panel_Open();
                    Senbe_Main_Setting();
                    if (_G._I.TutorialCheck[5] == false)
                    {
                        _G._I.TutorialCheck[5] = true;
                        _G._I.FileSave();
                        Tutorial_Panel_Open(TUTORIAL_KIND.TUT_EQUIP_1);              // 튜토리얼 펑션 호출!
                    }
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "8_MMP_WorldMap_Button" ) )
                {
                    // Unlike the other entries, this branch neither sets MainMenu_State nor calls
                    // MainMenu_Button_Active itself. It calls WorldMapOpenSetting and then shows
                    // the world-map tutorial on the first visit.
                    WorldMapOpenSetting();
                    if(_G._I.TutorialCheck[1] == false)
                    {
                        _G._I.TutorialCheck[1] = true;
                        _G._I.FileSave();
                        Tutorial_Panel_Open(TUTORIAL_KIND.TUT_WORLDMAP);              // 튜토리얼 펑션 호출!
                    }
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }

                // __________ 튜토리얼 버튼 _________
                if (obj.gameObject.name.Equals("tut_Next_Button"))      // 튜토리얼 "뒤로가기" 버튼.
                {
                    Debug.Log("튜토리얼 next버튼");
                    if (Tutorial_Panel[0] != null)        // #0번째 페이지의 튜토리얼을 보고 있을 경우!!
                    {
                        Tutorial_Panel[0].Dismiss();
                        // Nulling the slot matters because the null test above is how the next
                        // press knows which page is showing.
                        Tutorial_Panel[0] = null;
                        Tutorial_Panel_Open(TUTORIAL_KIND.TUT_MAINMENU_2);
                        SoundEFF_Script._I.Play((int)SE.Button_Act_2);

                    }
                    else
                    {
                        // The else arm assumes slot 1 is filled whenever slot 0 is empty and this
                        // button is pressed in the root menu.
                        Tutorial_Panel[1].Dismiss();
                        Tutorial_Panel[1] = null;

                        SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                    }
                }

                break;
            case State.Option:          // 옵션창
                // Closing options reverses the entry steps: the state goes back to MainMenu, the
                // panel is dismissed and the root buttons are enabled again.
                if ( obj.gameObject.name.Equals( "4_MMP_Close_Button" ) )
                {
                    MainMenu_State = State.MainMenu;
                    Option_Main_Panel.Dismiss();
                    MainMenu_Button_Active( true );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }

                // Language buttons are numbered from 4_OMP_Language_Button, so array position i
                // stores language i. For example, 6_OMP_Language_Button sets Option_Language to 2.
                // The value is saved, Option_Setting redraws the panel, and the loop stops at the
                // first match.
                for(i=0; i<OMP_Language_Button.Length; i++)
                {
                    if(obj.gameObject.name.Equals((i+4)+"_OMP_Language_Button"))
                    {
                        _G._I.Option_Language = i;
                        _G._I.FileSave();
                        Option_Setting();
                        SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                        break;
                    }
                }
                // Background sound flips between 0 and 1. After the flip, 0 resets SoundCheck and
                // 1 stops the BGM player immediately. The new value is saved and the panel is
                // redrawn, with no click sound in this branch.
                if(obj.gameObject.name.Equals("9_OMP_BG_Sound_Button"))
                {
                    if(_G._I.Option_BG_Sound == 0)
                    {
                        _G._I.Option_BG_Sound = 1;
                    }
                    else
                    {
                        _G._I.Option_BG_Sound = 0;
                    }
                    if( _G._I.Option_BG_Sound == 0)
                    {
                        SoundCheck = 0;
                    }
                    else
                    {
                        SoundBGM_Script._I.Stop();
                    }


                    _G._I.FileSave();
                    Option_Setting();
                }
                // Effect sound flips the same way. The click plays only when the new value is 0,
                // so switching it to 1 is silent.
                if (obj.gameObject.name.Equals("10_OMP_Eff_Sound_Button"))
                {
                    if (_G._I.Option_Eff_Sound == 0)
                    {
                        _G._I.Option_Eff_Sound = 1;
                    }
                    else
                    {
                        _G._I.Option_Eff_Sound = 0;
                        
                        SoundEFF_Script._I.Play((int)SE.Button_Act_2);
                    }

                    _G._I.FileSave();
                    Option_Setting();
                }
                // Vibration is a plain 0/1 toggle that is saved and redrawn with no sound.
                if (obj.gameObject.name.Equals("11_OMP_Vibration_Button"))
                {
                    if (_G._I.Option_Vibration == 0)
                    {
                        _G._I.Option_Vibration = 1;
                    }
                    else
                    {
                        _G._I.Option_Vibration = 0;
                    }

                    _G._I.FileSave();
                    Option_Setting();
                }

                // Control buttons start at 12_OMP_Control_Button, so position i stores control
                // mode i. For example, 13_OMP_Control_Button sets Option_Control to 1.
                for (i = 0; i < OMP_Control_Button.Length; i++)
                {
                    if (obj.gameObject.name.Equals((i + 12) + "_OMP_Control_Button"))
                    {
                        _G._I.Option_Control = i;
                        _G._I.FileSave();
                        Option_Setting();
                        SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                        break;
                    }
                }
                // The staff and help buttons open sub-panels over the options screen without
                // changing MainMenu_State. Their own buttons (1_OSP_BG_Button and the OTP buttons)
                // are therefore handled in this same case.
                if (obj.gameObject.name.Equals("15_OMP_Staff_Button"))
                {
                    Option_Staff_Panel_Open();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                if (obj.gameObject.name.Equals("1_OSP_BG_Button"))
                {
                    Option_Staff_Panel.Dismiss();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                if (obj.gameObject.name.Equals("16_OMP_Help_Button"))
                {
                    Option_Tutorial_Panel_Open();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                // Help-list buttons are numbered from 3_OTP_Tutorial_Button. The if chain maps
                // list position i to the first page of that topic, which is not i itself because
                // several topics span more than one page. For example, position 4 maps to page 6,
                // and the next-button branch below then walks through 7, 8, 9 and 10.
                for ( i = 0; i < OTP_Tutorial_Button.Length; i++ )
                {
                    if ( obj.gameObject.name.Equals(  (i + 3) + "_OTP_Tutorial_Button" ) )      // 옵션창의 튜토리얼 버튼들이 눌린 경우.
                    {
                        // A position of 9 or more matches none of these arms, so whatever
                        // Tutorial_View_Index already held is reopened.
                        if (i == 0)
                        {
                            Tutorial_View_Index = 0;        // 메인 메뉴 설명.
                        }
                        else if (i == 1)
                        {
                            Tutorial_View_Index = 2;        // 월드맵 진입.
                        }
                        else if (i == 2)
                        {
                            Tutorial_View_Index = 4;        // 장비창 진입.
                        }
                        else if (i == 3)
                        {
                            Tutorial_View_Index = 5;        // 아이템 상점 진입.
                        }
                        else if (i == 4)
                        {
                            Tutorial_View_Index = 6;        // 스킬 창 진입.
                        }
                        else if (i == 5)
                        {
                            Tutorial_View_Index = 11;        // 스테이지 시작.
                        }
                        else if (i == 6)
                        {
                            Tutorial_View_Index = 15;        // 서포트 스킬
                        }
                        else if (i == 7)
                        {
                            Tutorial_View_Index = 17;        // 개조
                        }
                        else if (i == 8)
                        {
                            Tutorial_View_Index = 19;        // 친구추천
                        }


                        Debug.Log("혹시여기도?" + Tutorial_View_Index);
                    

                        // Tutorial_View_Index is used both as the TUTORIAL_KIND value and as the
                        // Tutorial_Panel slot, so the enum's numbering and the panel array must
                        // stay aligned. The true argument is passed only on these option-screen
                        // replays; first-visit calls elsewhere pass just the kind.
                        tut_val = (TUTORIAL_KIND)Tutorial_View_Index;
                        Tutorial_Panel_Open(tut_val,true);
                        SoundEFF_Script._I.Play((int)SE.Button_Act_3);

                        break;
                    }
                }

                // The help list's back button only dismisses its panel. MainMenu_State stays
                // Option.
                if (obj.gameObject.name.Equals("1_OTP_Close_Button"))      // 옵션창의 튜토리얼 뒤로가기 버튼.
                {
                    Option_Tutorial_Panel.Dismiss();
                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                }
                // __________ 옵션창의 튜토리얼 관련 구현(튜토리얼 창과 상호작용하는 기능은 튜토리얼 창의 상태 처리SW에서 처리.) _________
                if (obj.gameObject.name.Equals("tut_Next_Button"))      // 튜토리얼 "뒤로가기" 버튼.
                {
                    Debug.Log("튜토리얼 next버튼" + Tutorial_View_Index);

                    Debug.Log("튜토리얼 종료" + Tutorial_View_Index);
                    // Replays close the page at Tutorial_View_Index. If that index is in the list
                    // below, the next page (index + 1) opens; otherwise the topic ends. For
                    // example, help position 5 sets index 11, the next presses show 12, 13 and 14,
                    // and the press on 14 only closes it.
                    Tutorial_Panel[Tutorial_View_Index].Dismiss();
                    Tutorial_Panel[Tutorial_View_Index] = null;

                    // The listed indices are the pages that have a follow-up page. The chains they
                    // produce are 0→1, 2→3, 6→7→8→9→10, 11→12→13→14, 15→16 and 17→18. Extending a
                    // topic by one page means adding its current last index to this list.
                    if (Tutorial_View_Index == 0 || Tutorial_View_Index == 2 || Tutorial_View_Index == 6 || Tutorial_View_Index == 7  || Tutorial_View_Index == 8|| Tutorial_View_Index == 9
                        || Tutorial_View_Index == 11 || Tutorial_View_Index == 12 || Tutorial_View_Index == 13 || Tutorial_View_Index == 15 || Tutorial_View_Index == 17 )  // "넥스트"가 활성화 되어 있는 튜토리얼들
                    {
                        Tutorial_View_Index = Tutorial_View_Index + 1;              // 튜토리얼 인덱스 넘어감.
                        tut_val = (TUTORIAL_KIND)Tutorial_View_Index;
                        Tutorial_Panel_Open(tut_val, true);
                        SoundEFF_Script._I.Play((int)SE.Button_Act_2);              //근데 누르는 소리 다시 재생!!
                    }
                    else        // "넥스트"가 비활성화 되어 있는 튜토리얼들... 에서는 이미 그 화면에 대한 처리를 완료했으니, 종료만 해주면 된다.
                    {         
                        SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                    }
                    
               }

                break;
            case State.Achieve:
                if ( obj.gameObject.name.Equals( "4_AMP_Close_Button" ) )
                {
                    // Closing achievements recomputes the "new" badge on the root menu. The badge
                    // is hidden first, then shown again as soon as any AchieveCheck entry for the
                    // current slot is still 1.
                    MMP_Achi_New_Img.renderer.enabled = false;
                    for ( i = 0; i < _G._I.SaveData[_G._I.Slot_Index].AchieveCheck.Length; i++ )
                    {
                        if ( _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[i] == 1 )
                        {
                            MMP_Achi_New_Img.renderer.enabled = true;
                            break;
                        }
                    }
                    MainMenu_State = State.MainMenu;
                    Achieve_Main_Panel.Dismiss();
                    // The panel is dismissed and then passed by reference to PanelDestroy. The
                    // other close branches in this method don't take this extra step.
                    PanelDestroy( ref Achieve_Main_Panel );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }

                // Achievement rows are named AMP_ItemList_Button followed by the bare index.
                // AchieveCheck holds 0 while an achievement is unearned, 1 when it is earned but
                // unclaimed, and 2 once it has been claimed. Only a 1 pays out; pressing a row
                // that is 0 or 2 just ends the loop.
                for ( i = 0; i < AMP_Item_UIList.Length; i++ )
                {
                    if ( obj.gameObject.name.Equals( "AMP_ItemList_Button" + i ) )
                    {
                        if ( _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[i] == 1 )
                        {
                            // Animation frame 1 marks the row as claimed. The check is set to 2
                            // before the reward is added, so the same row cannot pay twice.
                            AMP_ItemList_Button_Img[i].PlayAnim( 1 );
                            _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[i] = 2;
                            // Rows 11, 23, 24, 40 and 43 pay AchievePrice[i] in skill points,
                            // clamped to SkillPointMAX. Every other row pays gold, clamped to
                            // GoldMAX. For example, with 1,990 points, a price of 50 and a cap of
                            // 2,000, the sum of 2,040 is clamped to 2,000.
                            if ( i == 11 || i == 23 || i == 24 || i == 40 || i == 43) /* 일단 임시로 인덱스 11,23,24,(40, 43추가)은 스킬 점수로 지급  입니다...*/
                            {
                                _G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint += _G._I.AchievePrice[i];
                                if ( _G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint >= SkillPointMAX )
                                    _G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint = SkillPointMAX;
                                TopUI_Plus_Minus_Start( TopUIState.APUp );
                            }
                            else
                            {
                                _G._I.SaveData[_G._I.Slot_Index].Char_Gold += _G._I.AchievePrice[i];
                                if (_G._I.SaveData[_G._I.Slot_Index].Char_Gold >= GoldMAX)
                                    _G._I.SaveData[_G._I.Slot_Index].Char_Gold = GoldMAX;
                                // AchieveGoldSum receives the full price, not only the part that
                                // fit under GoldMAX.
                                AchieveGoldSum(_G._I.AchievePrice[i]);
                                TopUI_Plus_Minus_Start(TopUIState.GoldUp);
                            }
                            _G._I.FileSave();
                            MainMenu_TopUI_Setting();
                            SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                        }
                        break;
                    }
                }

                break;
            case State.Shop:
                if ( obj.gameObject.name.Equals( "19_SMP_Close_Button" ) )
                {
                    // This branch never sets MainMenu_State directly. It relies on
                    // BeforeState_Move, the counterpart of the BeforeState_Save call made before
                    // every Shop_Main_Panel_Open in this method.
                    BeforeState_Move();
                    Shop_Main_Panel.Dismiss();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }

                // Tab buttons start at 1_SMP_Kind_Button, so tab i passes kind i to
                // ShopKindImgSetting. Kinds 0, 1 and 2 match the gold, skill-point and zemi entry
                // buttons.
                for ( i = 0; i < SMP_Kind_Button.Length; i++ )
                {
                    if ( obj.gameObject.name.Equals( (i + 1) + "_SMP_Kind_Button" ) )
                    {
                        ShopKindImgSetting( i );
                        SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                        break;
                    }
                }

                // Item rows take two presses. The first press on a row moves
                // SMP_ItemListSelectIndex and the highlight there; a press on the row that is
                // already selected opens the buy panel for it. Rows are named from
                // 11_SMP_ItemList_Button, so row i is matched as (i+11).
                for ( i = 0; i < SMP_ItemList_Button.Length; i++ )
                {
                    if ( obj.gameObject.name.Equals( (i + 11) + "_SMP_ItemList_Button" ) )
                    {
                        if ( SMP_ItemListSelectIndex == i )
                        {
                            MainMenu_State = State.Shop_Buy;
                            Shop_Buy_Panel_Open();
                            Shop_Buy_Text_Setting( i );
                            SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                        }
                        else
                        {
                            SMP_ItemListSelectIndex = i;
                            // All highlights are hidden before one is shown, so exactly one row
                            // stays lit.
                            for ( j = 0; j < SMP_ItemSelect_Img.Length; j++ )
                                SMP_ItemSelect_Img[j].renderer.enabled = false;
                            SMP_ItemSelect_Img[i].renderer.enabled = true;
                            SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                        }
                        break;
                    }
                }
                if (obj.gameObject.name.Equals("2_SCW_OK_Button"))
                {
                    Shop_CashBuy_Warning_Panel.Dismiss();
                    SoundEFF_Script._I.Play(((int)SE.Button_Act_3));
                }


                // The shop tutorial uses panel slot 10 and has a single page.
                if (obj.gameObject.name.Equals("tut_Next_Button"))
                {      // 튜토리얼 "뒤로가기" 버튼.
                    Debug.Log("튜토리얼 next버튼");
                    Tutorial_Panel[10].Dismiss();
                    Tutorial_Panel[10] = null;

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                }
                break;  
            case State.Shop_Buy:
                // The buy confirmation branches on SMP_Item_Kind_Index. For gold and skill-point
                // packs, row SMP_ItemList_Kind_Index of the price table holds the amount granted
                // in column 0 and the zemi cost in column 1. Zemi is taken first, then the goods
                // are added and clamped.
                if ( obj.gameObject.name.Equals( "2_SBP_OK_Button" ) )
                {
                    if ( SMP_Item_Kind_Index == 0 )
                    {
                        // Example: if the selected GoldPrice row is {5000, 30} and the player has
                        // 40 zemi, zemi drops to 10 and gold rises by 5,000, up to GoldMAX. With
                        // only 20 zemi, the buy panel closes and the warning opens instead.
                        // MainMenu_State stays Shop_Buy, so the warning's 2_SBW_OK_Button is
                        // handled in this case.
                        if ( _G._I.Player_ZEMI_Point >= GoldPrice[SMP_ItemList_Kind_Index, 1] )
                        {
                            _G._I.Player_ZEMI_Point -= GoldPrice[SMP_ItemList_Kind_Index, 1];
                            TopUI_Plus_Minus_Start( TopUIState.ZemiDown );
                            _G._I.SaveData[_G._I.Slot_Index].Char_Gold += GoldPrice[SMP_ItemList_Kind_Index, 0];
                            if (_G._I.SaveData[_G._I.Slot_Index].Char_Gold >= GoldMAX)
                                _G._I.SaveData[_G._I.Slot_Index].Char_Gold = GoldMAX;
                            AchieveGoldSum(GoldPrice[SMP_ItemList_Kind_Index, 0]);
                            TopUI_Plus_Minus_Start( TopUIState.GoldUp );
                            _G._I.FileSave();
                            MainMenu_TopUI_Setting();
                            MainMenu_State = State.Shop;
                            Shop_Buy_Panel.Dismiss();
                            SoundEFF_Script._I.Play( (int)SE.Buy_Success );
                        }
                        else
                        {
                            Shop_Buy_Panel.Dismiss();
                            Shop_Buy_Warning_Panel_Open();
                        }

                        // This click sound plays after both outcomes, so a successful buy plays
                        // Buy_Success and then Button_Act_3.
                        SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                    }
                    else if ( SMP_Item_Kind_Index == 1 )
                    {
                        if ( _G._I.Player_ZEMI_Point >= SkillPointPrice[SMP_ItemList_Kind_Index, 1] )
                        {
                            _G._I.Player_ZEMI_Point -= SkillPointPrice[SMP_ItemList_Kind_Index, 1];
                            TopUI_Plus_Minus_Start( TopUIState.ZemiDown );
                            _G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint += SkillPointPrice[SMP_ItemList_Kind_Index, 0];
                            if ( _G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint >= SkillPointMAX )
                                _G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint = SkillPointMAX;
                            TopUI_Plus_Minus_Start( TopUIState.APUp);
                            _G._I.FileSave();
                            MainMenu_TopUI_Setting();
                            MainMenu_State = State.Shop;
                            Shop_Buy_Panel.Dismiss();
                            SoundEFF_Script._I.Play( (int)SE.Buy_Success );
                        }
                        else
                        {
                            Shop_Buy_Panel.Dismiss();
                            Shop_Buy_Warning_Panel_Open();
                        }

                        SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                    }
                    else if ( SMP_Item_Kind_Index == 2 )
                    {
                        // When _G._I.Cheat_Check_5 is set, zemi packs are granted directly. Column
                        // 0 of CashPrice is cast to int and added to zemi, clamped to ZemiMAX, and
                        // column 1 is added to Player_BuyCash_Result. Otherwise a store payment is
                        // started.
                        if(_G._I.Cheat_Check_5)
                        {
                            _G._I.Player_ZEMI_Point += (int)CashPrice[SMP_ItemList_Kind_Index, 0];
                            if ( _G._I.Player_ZEMI_Point >= ZemiMAX )
                                _G._I.Player_ZEMI_Point = ZemiMAX;
                            TopUI_Plus_Minus_Start( TopUIState.ZemiUp );
                            _G._I.Player_BuyCash_Result += CashPrice[SMP_ItemList_Kind_Index, 1];
                            _G._I.FileSave();
                            MainMenu_TopUI_Setting();
                            MainMenu_State = State.Shop;
                            Shop_Buy_Panel.Dismiss();
                            SoundEFF_Script._I.Play( (int)SE.Buy_Success );
                        }
                        else
                        {
                            // The payment path opens the connect panel and moves to Shop_Connect,
                            // so only the connect panel's OK button is handled next. It sets
                            // ZemiBuyState to 0, then calls CallInAppPayment with the row index
                            // and WeekCashBuyItemResult as the result callback.
                            print("과금 시작");
                            Shop_Connect_Panel_Open();
                            MainMenu_State = State.Shop_Connect;
                            ZemiBuyState = 0;
                            InAppManager.instance.CallInAppPayment(SMP_ItemList_Kind_Index, WeekCashBuyItemResult);

                                                                                   
                        }
                  
                    }
                }
                else if ( obj.gameObject.name.Equals( "3_SBP_Cancel_Button" ) )
                {
                    // Cancel returns to Shop without touching any balance.
                    MainMenu_State = State.Shop;
                    Shop_Buy_Panel.Dismiss();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "2_SBW_OK_Button" ) )
                {
                    // The warning's OK switches the shop to the zemi tab (kind 2) and returns the
                    // state to Shop.
                    MainMenu_State = State.Shop;
                    Shop_Buy_Warning_Panel.Dismiss();
                    ShopKindImgSetting( 2 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }


                


                break;
            case State.Shop_Connect:
                if ( obj.gameObject.name.Equals( "2_SCP_OK_Button" ) )
                {
                    // OK on the connect panel only closes panels once ZemiBuyState equals 1000.
                    // This method itself sets ZemiBuyState only to 0; at any other value, the
                    // press just plays a sound and the state stays Shop_Connect. Both panel fields
                    // are null-checked before Dismiss.
                    if (ZemiBuyState == 1000)
                    {
                        MainMenu_State = State.Shop;
                        if (Shop_Buy_Panel != null)
                            Shop_Buy_Panel.Dismiss();
                        if (Shop_Connect_Panel != null)
                            Shop_Connect_Panel.Dismiss();
                    }

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                }
                break;
            case State.Police:
                // The Police screen repeats the root menu's shop and free-zemi entries, since it
                // covers the root buttons while it is open.
                if ( obj.gameObject.name.Equals( "9_MMP_GoldShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 0 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "25_MMP_FreeZemi_Button" ) )
                {
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                    AdsMgr.instance.AdsPlay( AdsMgr.CallKind.CallKind_Menu );
                }
                else if ( obj.gameObject.name.Equals( "10_MMP_SkillPointShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 1 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "11_MMP_ZemiShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 2 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "4_MMP_Close_Button" ) )
                {
                    // Closing the unit screen reverses its entry: the state goes back to MainMenu,
                    // the panel is dismissed and the root buttons are enabled again.
                    MainMenu_State = State.MainMenu;

                    Police_Main_Panel.Dismiss();

                    MainMenu_Button_Active( true );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "1_PMP_Shop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 0 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "7_PMP_Upgrade_Button" ) ||
                    obj.gameObject.name.Equals( "7_1_PMP_Buy_Button" ) )
                {
                    // Upgrade and buy share one branch. Unit_Lock 0 means the unit is still
                    // locked. The unlock cost is column 1 of that unit's UnitUpgradeData row;
                    // paying it sets Unit_Lock to 100 and runs Police_Unit_Lock_Check again.
                    if ( _G._I.SaveData[_G._I.Slot_Index].Unit_Lock[PMP_Select_Index] == 0 )
                    {
                        if ( _G._I.SaveData[_G._I.Slot_Index].Char_Gold >= _G._I.UnitUpgradeData[PMP_Select_Index, 1] )
                        {
                            _G._I.SaveData[_G._I.Slot_Index].Char_Gold -= _G._I.UnitUpgradeData[PMP_Select_Index, 1];
                            TopUI_Plus_Minus_Start( TopUIState.GoldDown );
                            _G._I.SaveData[_G._I.Slot_Index].Unit_Lock[PMP_Select_Index] = 100;        // 100이면 해금과 동시에 레벨1이 된다.
                            Police_Unit_Lock_Check();
                            _G._I.FileSave();
                            MainMenu_TopUI_Setting();
                            Police_UnitInfo_Setting();
                            SoundEFF_Script._I.Play( (int)SE.Upgrade );
                        }
                        else
                        {
                            Police_Upgrade_Warning_Panel_Open();
                        }
                    }
                    else
                    {
                        // For an unlocked unit, the level-up cost is read from column 3 + level -
                        // 1, so level 1 pays column 3 and level 5 pays column 7. Both arms charge
                        // gold and raise the level the same way. Only the under-20 arm runs the
                        // level-20 achievement check after the increment.
                        if ( _G._I.SaveData[_G._I.Slot_Index].Unit_Level[PMP_Select_Index] < 20 )           // 레벨이 20이 될 경우, 레벨대로 구매해주고 업그레이드창 변경
                        {
                            if ( _G._I.SaveData[_G._I.Slot_Index].Char_Gold >= _G._I.UnitUpgradeData[PMP_Select_Index, 3 + _G._I.SaveData[_G._I.Slot_Index].Unit_Level[PMP_Select_Index] - 1] )
                            {
                                _G._I.SaveData[_G._I.Slot_Index].Char_Gold -= _G._I.UnitUpgradeData[PMP_Select_Index, 3 + _G._I.SaveData[_G._I.Slot_Index].Unit_Level[PMP_Select_Index] - 1];
                                TopUI_Plus_Minus_Start( TopUIState.GoldDown );
                                _G._I.SaveData[_G._I.Slot_Index].Unit_Level[PMP_Select_Index]++;

                                // AchieveCol_Index maps achievement slot 26 + i to the unit it
                                // rewards. The order is not the identity: units 3 and 4 trade
                                // places, and so do units 10 and 11. For example, upgrading unit 4
                                // to level 20 matches i = 3 and flags AchieveCheck[29].
                                int[] AchieveCol_Index = { 0, 1, 2, 4, 3, 5, 6, 7, 8, 9, 11, 10 };
                                for ( i = 0; i < 12; i++ )
                                {
                                    // Only an achievement still at 0 is set to 1 and reported
                                    // through GoogleShowAchievementsCheck, so reaching level 20
                                    // cannot reset an entry that is already earned or claimed.
                                    if ( _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[26 + i] == 0 && PMP_Select_Index == AchieveCol_Index[i] && _G._I.SaveData[_G._I.Slot_Index].Unit_Level[PMP_Select_Index] >= 20 )
                                    {
                                        _G._I.SaveData[_G._I.Slot_Index].AchieveCheck[26 + i] = 1;
                                        _G._I.GoogleShowAchievementsCheck( 26 + i );
                                    }
                                }

                                // Effect 7 spawns 5 units below and 1 unit in front of the
                                // question-mark image, with that image's transform passed as the
                                // parent argument.
                                MainPlayScript.Effect_Make( 7, new Vector3( MoveUnit_Q_Mark_Img.transform.position.x, MoveUnit_Q_Mark_Img.transform.position.y - 5f, MoveUnit_Q_Mark_Img.transform.position.z - 1f ), MoveUnit_Q_Mark_Img.transform, 0f, 0 );
                                SoundEFF_Script._I.Play((int)SE.Upgrade);
                                _G._I.FileSave();
                                MainMenu_TopUI_Setting();
                                Police_UnitInfo_Setting();
                            }
                            else
                            {
                                Police_Upgrade_Warning_Panel_Open();
                            }
                        }
                        else
                        {
                            if ( _G._I.SaveData[_G._I.Slot_Index].Char_Gold >= _G._I.UnitUpgradeData[PMP_Select_Index, 3 + _G._I.SaveData[_G._I.Slot_Index].Unit_Level[PMP_Select_Index] - 1] )
                            {
                                _G._I.SaveData[_G._I.Slot_Index].Char_Gold -= _G._I.UnitUpgradeData[PMP_Select_Index, 3 + _G._I.SaveData[_G._I.Slot_Index].Unit_Level[PMP_Select_Index] - 1];
                                TopUI_Plus_Minus_Start( TopUIState.GoldDown );
                                _G._I.SaveData[_G._I.Slot_Index].Unit_Level[PMP_Select_Index]++;

                                
                                MainPlayScript.Effect_Make( 7, new Vector3( MoveUnit_Q_Mark_Img.transform.position.x, MoveUnit_Q_Mark_Img.transform.position.y - 5f, MoveUnit_Q_Mark_Img.transform.position.z - 1f ), MoveUnit_Q_Mark_Img.transform, 0f, 0 );

                                SoundEFF_Script._I.Play( (int)SE.Upgrade );
                                _G._I.FileSave();
                                MainMenu_TopUI_Setting();
                                Police_UnitInfo_Setting();
                            }
                            else
                            {
                                Police_Upgrade_Warning_Panel_Open();
                            }
                        }

                     
                    }
                }
                else if ( obj.gameObject.name.Equals( "2_PUW_OK_Button" ) )
                {
                    // The not-enough-gold warning leads straight to the gold tab of the shop,
                    // after BeforeState_Save.
                    Police_Upgrade_Warning_Panel.Dismiss();
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 0 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "2_SBW_OK_Button" ) )
                {
                    // The zemi warning does the same but opens the zemi tab.
                    Shop_Buy_Warning_Panel.Dismiss();
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 2 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }

                // Unit rows start at 8_PMP_UnitList_Button. Pressing the row that is already
                // selected does nothing. A new row updates PMP_Select_Index and redraws the unit
                // info.
                for ( i = 0; i < PMP_UnitList_Button.Length; i++ )
                {
                    if ( obj.gameObject.name.Equals( (i + 8) + "_PMP_UnitList_Button" ) )
                    {
                        if ( PMP_Select_Index != i )
                        {
                            PMP_Select_Index = i;
                            Police_UnitInfo_Setting();

                            SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                        }
                        break;
                    }
                }

                if (obj.gameObject.name.Equals("tut_Next_Button"))
                {      // 튜토리얼 "뒤로가기" 버튼. police
                    Debug.Log("튜토리얼 next버튼");
                    // The police tutorial uses panel slot 4.
                    Tutorial_Panel[4].Dismiss();
                    Tutorial_Panel[4] = null;

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                }
                break;
            // The Police_Unit_Buy, Item_Shop_Buy, Item_Shop_Sell, Item_Shop_Random and
            // Senbe_Upgrade_Buy cases are empty, so a press in those states does nothing.
            case State.Police_Unit_Buy:

                break;
            case State.Item_Shop:
                if ( obj.gameObject.name.Equals( "9_MMP_GoldShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 0 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "25_MMP_FreeZemi_Button" ) )
                {
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                    AdsMgr.instance.AdsPlay( AdsMgr.CallKind.CallKind_Menu );
                }
                else if ( obj.gameObject.name.Equals( "10_MMP_SkillPointShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 1 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "11_MMP_ZemiShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 2 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "4_MMP_Close_Button" ) )
                {
                    MainMenu_State = State.MainMenu;
                    ItemShop_Main_Panel.Dismiss();
                    MainMenu_Button_Active( true );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "1_ISP_Shop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 0 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                // Sell is a separate if, not part of the chain above. It pays ISP_Sell_Price,
                // clamps gold to GoldMAX, and clears both the chipset id and its grade in the
                // selected bag cell. The cell index is page * 12 + cell, so page 2, cell 5 is bag
                // index 29.
                if ( obj.gameObject.name.Equals( "15_ISP_Sell_Button" ) )
                {
                    _G._I.SaveData[_G._I.Slot_Index].Char_Gold += ISP_Sell_Price;
                    if (_G._I.SaveData[_G._I.Slot_Index].Char_Gold >= GoldMAX)
                        _G._I.SaveData[_G._I.Slot_Index].Char_Gold = GoldMAX;
                    AchieveGoldSum(ISP_Sell_Price);
                    TopUI_Plus_Minus_Start( TopUIState.GoldUp );
                    _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex] = 0;
                    _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex] = 0;

                    _G._I.FileSave();
                    MainMenu_TopUI_Setting();
                    ItemShop_Main_Setting();
                    SoundEFF_Script._I.Play( (int)SE.Buy_Success );
                }
                else if ( obj.gameObject.name.Equals( "16_ISP_Buy_Button" ) )
                {
                    // Buying checks gold first, then scans the bag for the first cell with id 0,
                    // and charges only when such a cell is found. The stored id is
                    // ISP_ScrollListSelectIndex + 1, keeping 0 free to mean empty, and the grade
                    // comes from ISP_ItemGrade. If no cell is empty, result stays true and the
                    // full-bag warning opens without any charge.
                    if ( _G._I.SaveData[_G._I.Slot_Index].Char_Gold >= ISP_ItemPrice[ISP_ScrollListSelectIndex] )
                    {
                        result = true;
                        for ( i = 0; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag.Length; i++ )
                        {
                            if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i] == 0 )
                            {
                                _G._I.SaveData[_G._I.Slot_Index].Char_Gold -= (int)ISP_ItemPrice[ISP_ScrollListSelectIndex];
                                _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i] = ISP_ScrollListSelectIndex + 1;
                                _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[i] = ISP_ItemGrade[ISP_ScrollListSelectIndex];
                                TopUI_Plus_Minus_Start( TopUIState.GoldDown );
                                _G._I.FileSave();
                                MainMenu_TopUI_Setting();
                                ItemShop_Main_Setting();
                                result = false;
                                break;
                            }
                        }
                        if ( result )
                        {
                            ItemShop_Full_Warning_Panel_Open();
                        }


                    }
                    else
                    {
                        ItemShop_Buy_Warning_Panel_Open();
                    }
                    // Sell_Success plays on every press of this buy button, whatever the outcome.
                    SoundEFF_Script._I.Play( (int)SE.Sell_Success );
                }
                else if ( obj.gameObject.name.Equals( "2_IBW_OK_Button" ) )
                {
                    ItemShop_Buy_Warning_Panel.Dismiss();
                    // MainMenu_State is set to Item_Shop before BeforeState_Save runs, so that is
                    // the state saved before the gold tab of the shop opens.
                    MainMenu_State = State.Item_Shop;
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 0 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }

                if ( obj.gameObject.name.Equals( "12_ISP_Left_Button" ) )
                {
                    // Bag pages wrap over 0..7, giving eight pages of 12 cells. Left from page 0
                    // goes to page 7, and Right from page 7 goes back to page 0.
                    if ( --ISP_BagPage_Index < 0 ) ISP_BagPage_Index = 7;

                    ItemShop_Main_Setting();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                }
                else if ( obj.gameObject.name.Equals( "13_ISP_Right_Button" ) )
                {
                    if ( ++ISP_BagPage_Index > 7 ) ISP_BagPage_Index = 0;

                    ItemShop_Main_Setting();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                }

                for ( i = 0; i < ISP_Chipset_Button.Length; i++ )
                {
                    // Chipset cells are named from 0_ISP_Chipset_Button. Selecting one lights only
                    // that cell. If the buy button is showing, every shop-list row is reset to
                    // frame 0. The info area is then updated from bag cell page * 12 + i.
                    if ( obj.gameObject.name.Equals( i + "_ISP_Chipset_Button" ) )
                    {
                        ISP_BagSelectIndex = i;
                        for ( j = 0; j < ISP_Chipset_Select_Img.Length; j++ )
                            ISP_Chipset_Select_Img[j].renderer.enabled = false;
                        ISP_Chipset_Select_Img[ISP_BagSelectIndex].renderer.enabled = true;

                        if ( ISP_Buy_Button.gameObject.activeSelf )
                        {
                            for ( j = 0; j < ItemList_Select_Img.Length; j++ )
                            {
                                ISP_Item_UIList[j].gameObject.GetComponent<ScrollListItem_Script>().Object_On();
                                ItemList_Select_Img[j].PlayAnim( 0 );
                            }
                        }

                        // An empty cell (id 0) hides both buttons and the info. A filled cell
                        // shows its info and sell price, and offers Sell only while the cell's
                        // equip label is hidden.
                        if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex] == 0 )
                        {
                            ISP_Sell_Button.gameObject.SetActive( false );
                            ISP_Buy_Button.gameObject.SetActive( false );
                            ISP_Info_ChipseInfo_Img.renderer.enabled = false;
                            ISP_Info_ChipsetSellPrice_Text.renderer.enabled = false;
                        }
                        else
                        {
                            if ( ISP_Equip_Text[i].renderer.enabled == false )
                            {
                                ISP_Sell_Button.gameObject.SetActive( true );
                                ISP_Buy_Button.gameObject.SetActive( false );
                            }
                            else
                            {
                                ISP_Sell_Button.gameObject.SetActive( false );
                                ISP_Buy_Button.gameObject.SetActive( false );
                            }
                            ISP_Info_ChipseInfo_Img.renderer.enabled = true;
                            ISP_Info_ChipsetSellPrice_Text.renderer.enabled = true;

                            // ItemShop_Sell_Price_Setting runs before the text is built, so
                            // ISP_Sell_Price already holds this cell's value when it is written.
                            ItemShop_Sell_Price_Setting();

                            // Bag ids are 1-based, so subtracting 1 gives the zero-based item
                            // index used for the frame.
                            ItemIndex = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex] - 1;
                            // The info sheet has three frames per item, one for each language. For
                            // example, item id 4 (index 3) in language 1 shows frame 10.
                            ISP_Info_ChipseInfo_Img.PlayAnim( _G._I.Option_Language + ItemIndex * 3 );
                            ISP_Info_ChipsetSellPrice_Text.Text = "Sell Price : " + ISP_Sell_Price + " Gold";
                        }

                        SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                        break;
                    }
                }

                for ( i = 0; i < ISP_Item_UIList.Length; i++ )
                {
                    // Shop-list rows are named ItemList_Button_ plus the index.
                    // ISP_ScrollListSelectIndex always moves to the pressed row, but the visuals
                    // change only when that row's highlight frame is 0. In that case every row is
                    // reset, this row is set to frame 1, any bag highlight is cleared, and the
                    // info shows item i with Buy available and Sell hidden.
                    if ( obj.gameObject.name.Equals( "ItemList_Button_" + i ) )
                    {
                        ISP_ScrollListSelectIndex = i;
                        if ( ItemList_Select_Img[i].CurAnimIndex == 0 )
                        {

                            for ( j = 0; j < ItemList_Select_Img.Length; j++ )
                            {
                                ISP_Item_UIList[j].gameObject.GetComponent<ScrollListItem_Script>().Object_On();
                                ItemList_Select_Img[j].PlayAnim( 0 );
                            }

                            ItemList_Select_Img[i].PlayAnim( 1 );

                            // The outer loop only tests whether any cell highlight is on. When one
                            // is, the inner loop turns them all off.
                            for ( j = 0; j < ISP_Chipset_Select_Img.Length; j++ )
                            {
                                if ( ISP_Chipset_Select_Img[j].renderer.enabled )
                                {
                                    for ( k = 0; k < ISP_Chipset_Select_Img.Length; k++ )
                                        ISP_Chipset_Select_Img[k].renderer.enabled = false;
                                }
                            }

                            ISP_Info_ChipseInfo_Img.renderer.enabled = true;
                            ISP_Info_ChipsetSellPrice_Text.renderer.enabled = false;
                            ISP_Info_ChipseInfo_Img.PlayAnim( _G._I.Option_Language + i * 3 );

                            ISP_Sell_Button.gameObject.SetActive( false );
                            ISP_Buy_Button.gameObject.SetActive( true );
                        }

                        SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                        break;
                    }
                }

                // The random box needs at least 5 Char_Star and a free bag cell. When both hold,
                // the state moves to Item_Shop_RandomAni and its panel opens; stars and the bag
                // cell are not changed in this branch. The Open_box_i sound plays even when the
                // full-bag warning is shown instead.
                if ( obj.gameObject.name.Equals( "19_ISP_RandomBox_Button" ) && _G._I.SaveData[_G._I.Slot_Index].Char_Star >= 5 )
                {
                    result = true;
                    for ( i = 0; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag.Length; i++ )
                    {
                        if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i] == 0 )
                        {
                            MainMenu_State = State.Item_Shop_RandomAni;
                            ItemShop_RandomAni_Panel_Open();
                            result = false;
                            break;
                        }
                    }
                    if ( result )
                    {
                        ItemShop_Full_Warning_Panel_Open();
                    }


                    SoundEFF_Script._I.Play( (int)SE.Open_box_i );
                }

                if ( obj.gameObject.name.Equals( "2_IFW_OK_Button" ) )
                {
                    // OK on the full-bag warning sets the state back to Item_Shop and closes the
                    // warning.
                    MainMenu_State = State.Item_Shop;
                    ItemShop_Full_Warning_Panel.Dismiss();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }

                if (obj.gameObject.name.Equals("tut_Next_Button"))
                {      // 튜토리얼 "뒤로가기" 버튼.
                    Debug.Log("튜토리얼 next버튼");
                    // The item-shop tutorial uses panel slot 5.
                    Tutorial_Panel[5].Dismiss();
                    Tutorial_Panel[5] = null;

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                }
                break;
            case State.Item_Shop_Buy:
                break;
            case State.Item_Shop_Sell:
                break;
            case State.Item_Shop_Random:
                break;
            case State.Item_Shop_RandomAni:     // 랜덤뽑기 상자 선물
                if ( obj.gameObject.name.Equals( "ISR_OK_Button" ) )
                {
                    // OK on the random-box panel returns to Item_Shop. It hides its own OK button
                    // again (inactive and not rendered) and makes the box button active.
                    MainMenu_State = State.Item_Shop;
                    ItemShop_RandomAni_Panel.Dismiss();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                    ISR_OK_Button.gameObject.SetActive( false );
                    ISR_OK_Button.renderer.enabled = false;
                    ISP_RandomBox_Button.gameObject.SetActive( true );
                }

                break;
            case State.Senbe:
                // The Senbe screen repeats the root menu's shop and free-zemi entries.
                if ( obj.gameObject.name.Equals( "9_MMP_GoldShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 0 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "25_MMP_FreeZemi_Button" ) )
                {
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                    AdsMgr.instance.AdsPlay( AdsMgr.CallKind.CallKind_Menu );
                }
                else if ( obj.gameObject.name.Equals( "10_MMP_SkillPointShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 1 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "11_MMP_ZemiShop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 2 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "4_MMP_Close_Button" ) )
                {
                    // Closing the equip screen dismisses the main panel and whichever of the equip
                    // and upgrade sub-panels are non-null, then enables the root buttons again.
                    MainMenu_State = State.MainMenu;
                    Senbe_Main_Panel.Dismiss();
                    if ( Senbe_Equip_Panel != null ) Senbe_Equip_Panel.Dismiss();
                    if ( Senbe_Upgrade_Panel != null ) Senbe_Upgrade_Panel.Dismiss();
                    MainMenu_Button_Active( true );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "1_SMP_Shop_Button" ) )
                {
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 0 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }

                // Tab buttons start at 2_SMP_MenuKInd_Button. Switching to tab 1 for the first
                // time shows the second equip tutorial; TutorialCheck[6] is set and saved before
                // it opens.
                for ( i = 0; i < SMP_MenuKInd_Button.Length; i++ )
                {
                    if ( obj.gameObject.name.Equals( i + 2 + "_SMP_MenuKInd_Button" ) )
                    {
                        if ( SMP_Menu_Select_Index != i )
                        {
                            SMP_Menu_Select_Index = i;
                            Senbe_Main_Setting();

                            if ((_G._I.TutorialCheck[6] == false)&&(SMP_Menu_Select_Index==1))
                            {
                                _G._I.TutorialCheck[6] = true;
                                _G._I.FileSave();
                                Tutorial_Panel_Open(TUTORIAL_KIND.TUT_EQUIP_2);              // 튜토리얼 펑션 호출!
                            }

                            SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                        }
                        break;
                    }
                }
                // The current tab decides which buttons are live. Tab 0 moves chipsets and skills
                // from the bag into slots; tab 1 buys and levels up skills and abilities.
                if ( SMP_Menu_Select_Index == 0 )
                {
                    // Bag-kind buttons start at 9_SEP_BagKind_Button. Kind 0 shows chipsets and
                    // kind 1 shows skills.
                    for ( i = 0; i < SEP_BagKind_Button.Length; i++ )
                    {
                        if ( obj.gameObject.name.Equals( i + 9 + "_SEP_BagKind_Button" ) )
                        {
                            if ( SEP_BagKind_Index != i )
                            {
                                SEP_BagKind_Index = i;
                                Senbe_Equip_Setting();
                                SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                            }
                            break;
                        }
                    }

                    // Chipset slot buttons start at 1_SEP_Chipset_Button, and pressing one first
                    // switches the bag to chipsets. Arale_Chipset_Slot holds -1 for a locked slot,
                    // 0 for an empty one, and the chipset id otherwise. Pressing a locked slot
                    // opens the slot-buy panel.
                    for ( i = 0; i < SEP_Chipset_Button.Length; i++ )
                    {
                        if ( obj.gameObject.name.Equals( i + 1 + "_SEP_Chipset_Button" ) )
                        {
                            if ( SEP_BagKind_Index != 0 )
                            {
                                SEP_BagKind_Index = 0;
                                Senbe_Equip_Setting();
                            }
                            if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] > -1 )        // 소유가 가능한, 슬롯 선택시. (소유 x일 경우는 Buy->일단 상점(보류)
                            {
                                // With a bag chipset already picked (SEP_Bag_First_Check),
                                // pressing a slot equips that chipset. If the slot was filled, the
                                // chipset it held is first marked unequipped, found through the
                                // bag index stored in Arale_Chipset_BagIndex_Slot. Its equip label
                                // is hidden only when that index is on the page now shown.
                                if ( SEP_Bag_First_Check )         // 기존에 가방 아이템을 선택하여 장착중일 경우. (체크박스 on)
                                {
                                    if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] > 0 )         // [가방에서 장착이 된 아이템 일 경우 / 슬롯에 이미 장착중일 경우]
                                    {
                                        int Bag_inscope_temp = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_BagIndex_Slot[i];       // [기존 장착중인 슬롯의 가방 인덱스를 찾아서]
                                        _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Equip_Bag[Bag_inscope_temp] = false;         // [장착 유무 끄기]
                                        // For example, bag index 29 lies on page 29 / 12 = 2 at
                                        // cell 29 % 12 = 5, so its label is hidden only while page
                                        // 2 is showing.
                                        if ( SEP_BagPage_Index == Bag_inscope_temp / 12 )       // [현재 페이지에 장착이 된 아이템이 존재할 경우]
                                            SEP_Equip_Text[Bag_inscope_temp % 12].renderer.enabled = false;        // [뜨는 연출을 꺼준다.(끄기 전에 확인을 해야하기 때문에 if - 절 사용..]
                                    }

                                    // [선택된 인덱스를 장착중인 슬롯의 값을 변경해주고,
                                    // 선택된 인덱스의 값으로 슬롯의 톱 , 월드맵에 띄워줄 인덱스를 교체하고 장착중인 값을 On해주고
                                    // UI의 보라색 테투리 장착 연출을 On해준다.]
                                    _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[SEP_Bag_Slot_Index + SEP_BagPage_Index * SEP_Bag_Button.Length];
                                    _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[i] = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[SEP_Bag_Slot_Index + SEP_BagPage_Index * SEP_Bag_Button.Length];
                                    // The slot records the bag index as well as the id and grade,
                                    // so a later swap or unequip can find the bag cell again. The
                                    // bag index is SEP_Bag_Slot_Index + page *
                                    // SEP_Bag_Button.Length.
                                    _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_BagIndex_Slot[i] = SEP_Bag_Slot_Index + SEP_BagPage_Index * SEP_Bag_Button.Length;
                                    SEP_EQ_Chipset_Img[i].renderer.enabled = true;
                                    SEP_EQ_Chipset_Text[i].renderer.enabled = true;
                                    // Chipset ids are 1-based, so id - 1 is the animation frame.
                                    SEP_EQ_Chipset_Img[i].PlayAnim( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] - 1 );
                                    SEP_EQ_Chipset_Text[i].Text = "+" + _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[i];
                                    _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Equip_Bag[SEP_Bag_Slot_Index + SEP_BagPage_Index * SEP_Bag_Button.Length] = true;
                                    SEP_Equip_Text[SEP_Bag_Slot_Index].renderer.enabled = true;
                                    // Equipping ends the pick: the highlight and the flag are
                                    // cleared and SEP_Slot_Index is set to -1, so the next slot
                                    // press starts fresh.
                                    SEP_AllSelect_AniCheck[0] = false;
                                    SEP_AllSelect_Img[0].renderer.enabled = false;
                                    SEP_Bag_First_Check = false;
                                    SEP_Slot_Index = -1;
                                    _G._I.FileSave();
                                    SoundEFF_Script._I.Play( (int)SE.Equip );
                                }
                                else            // 기존에 가방 아이템 선택이 없이 있을 경우.
                                {
                                    // Without a bag pick, pressing a filled slot highlights it.
                                    // Pressing the same filled slot twice in a row (SEP_Slot_Index
                                    // already equal to i) unequips it: the bag cell is unmarked,
                                    // the slot is set to 0, and its image and grade are hidden. An
                                    // empty slot is only remembered in SEP_Slot_Index.
                                    if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] > 0 )
                                    {
                                        for ( j = 0; j < SEP_EQ_Chipset_Select_Img.Length; j++ )
                                            SEP_EQ_Chipset_Select_Img[j].renderer.enabled = false;
                                        SEP_EQ_Chipset_Select_Img[i].renderer.enabled = true;

                                        SEP_AllSelect_AniCheck[0] = true;
                                        SEP_AllSelect_Img[0].renderer.enabled = true;

                                        if ( SEP_Slot_Index == i )        // 선택한 인덱스 2번 누를 경우. [해제 연출]
                                        {
                                            int Bag_inscope_temp = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_BagIndex_Slot[i];       // 가방의 인덱스를 찾아서
                                            _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Equip_Bag[Bag_inscope_temp] = false;         // 장착중인 유무 해제
                                            if ( SEP_BagPage_Index == Bag_inscope_temp / 12 )       // 현재 페이지에서 장착중인 값이 있을 경우
                                                SEP_Equip_Text[Bag_inscope_temp % 12].renderer.enabled = false;        // 값의 유무도 해제해준다.
                                            _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] = 0;          // 0을 넣어서 Off의 개념처럼 취급
                                            SEP_EQ_Chipset_Img[i].renderer.enabled = false;         // ON되어 있던 곳을 off시킨다.
                                            SEP_EQ_Chipset_Text[i].renderer.enabled = false;

                                            _G._I.FileSave();
                                            SEP_AllSelect_AniCheck[0] = false;
                                            SEP_AllSelect_Img[0].renderer.enabled = false;
                                            for ( j = 0; j < SEP_EQ_Chipset_Select_Img.Length; j++ )
                                                SEP_EQ_Chipset_Select_Img[j].renderer.enabled = false;
                                            SoundEFF_Script._I.Play( (int)SE.Equip );
                                        }
                                        else
                                        {
                                            SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                                        }
                                    }

                                    SEP_Slot_Index = i;
                                }
                            }
                            else
                            {
                                // SEP_Slot_Index is kept so the Senbe_Slot_Buy case knows which
                                // slot to unlock.
                                SEP_Slot_Index = i;
                                MainMenu_State = State.Senbe_Slot_Buy;
                                Senbe_Slot_Buy_Panel_Open();

                                SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                            }
                        }
                    }

                    // Skill slots start at 5_SEP_Skill_Button and follow the chipset rules with
                    // bag kind 1. A skill slot stores the skill id, which is its bag index + 1,
                    // because buying a skill writes Arale_Skill_Bag[n] = n + 1. The bag cell is
                    // therefore found as id - 1, with no page arithmetic.
                    for ( i = 0; i < SEP_Skill_Button.Length; i++ )
                    {
                        if ( obj.gameObject.name.Equals( i + 5 + "_SEP_Skill_Button" ) )
                        {
                            if ( SEP_BagKind_Index != 1 )
                            {
                                SEP_BagKind_Index = 1;
                                Senbe_Equip_Setting();

                            }
                            if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] > -1 )
                            {

                                if ( SEP_Bag_First_Check )         // 기존에 가방 아이템을 선택하여 장착중일 경우. (체크박스 on)
                                {
                                    if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] > 0 )
                                    {
                                        // For example, a slot holding id 4 frees bag cell 3.
                                        int Bag_inscope_temp = _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] - 1;
                                        _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Equip_Bag[Bag_inscope_temp] = false;
                                        SEP_Equip_Text[Bag_inscope_temp].renderer.enabled = false;
                                    }

                                    // The skill bag is read at SEP_Bag_Slot_Index with no page
                                    // offset.
                                    _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] = _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Bag[SEP_Bag_Slot_Index];
                                    _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Slot[i] = _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SEP_Bag_Slot_Index];
                                    SEP_EQ_Skill_Img[i].renderer.enabled = true;
                                    SEP_EQ_Skill_Text[i].renderer.enabled = true;
                                    SEP_EQ_Skill_Img[i].PlayAnim( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] - 1 );
                                    SEP_EQ_Skill_Text[i].Text = "+" + _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Slot[i];
                                    _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Equip_Bag[SEP_Bag_Slot_Index] = true;
                                    SEP_Equip_Text[SEP_Bag_Slot_Index].renderer.enabled = true;

                                    SEP_AllSelect_AniCheck[1] = false;
                                    SEP_AllSelect_Img[1].renderer.enabled = false;
                                    SEP_Bag_First_Check = false;
                                    SEP_Slot_Index = -1;
                                    _G._I.FileSave();
                                    SoundEFF_Script._I.Play( (int)SE.Equip );
                                }
                                else            // 기존에 가방 아이템 선택이 없이 있을 경우.
                                {
                                    if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] > 0 )
                                    {
                                        for ( j = 0; j < SEP_EQ_Skill_Select_Img.Length; j++ )
                                            SEP_EQ_Skill_Select_Img[j].renderer.enabled = false;
                                        SEP_EQ_Skill_Select_Img[i].renderer.enabled = true;

                                        SEP_AllSelect_AniCheck[1] = true;
                                        SEP_AllSelect_Img[1].renderer.enabled = true;

                                        if ( SEP_Slot_Index == i )        // 선택한 인덱스 2번 누를 경우. [해제 연출]
                                        {
                                            int Bag_inscope_temp = _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] - 1;
                                            _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Equip_Bag[Bag_inscope_temp] = false;
                                            SEP_Equip_Text[Bag_inscope_temp].renderer.enabled = false;
                                            _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] = 0;

                                            SEP_EQ_Skill_Img[i].renderer.enabled = false;
                                            SEP_EQ_Skill_Text[i].renderer.enabled = false;

                                            _G._I.FileSave();
                                            SEP_AllSelect_AniCheck[1] = false;
                                            SEP_AllSelect_Img[1].renderer.enabled = false;
                                            for ( j = 0; j < SEP_EQ_Skill_Select_Img.Length; j++ )
                                                SEP_EQ_Skill_Select_Img[j].renderer.enabled = false;
                                            SoundEFF_Script._I.Play( (int)SE.Equip );
                                        }
                                        else
                                        {
                                            SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                                        }
                                    }

                                    SEP_Slot_Index = i;
                                }

                            }
                            else
                            {
                                SEP_Slot_Index = i;
                                MainMenu_State = State.Senbe_Slot_Buy;
                                Senbe_Slot_Buy_Panel_Open();
                                SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                            }
                        }
                    }

                    for ( i = 0; i < SEP_Bag_Button.Length; i++ )
                    {
                        // Bag cells start at 11_SEP_Bag_Button. Pressing a filled, unequipped item
                        // arms SEP_Bag_First_Check, so the next slot press equips it. An empty or
                        // already-equipped cell disarms the flag and clears SEP_Slot_Index.
                        if ( obj.gameObject.name.Equals( i + 11 + "_SEP_Bag_Button" ) )
                        {
                            // Both highlight arrays are cleared together, so only the one for the
                            // current bag kind ends up lit.
                            for ( j = 0; j < Bag_Select_Img.Length; j++ )
                            {
                                Bag_Select_Img[j].renderer.enabled = false;
                                Bag_Select_1_Img[j].renderer.enabled = false;
                            }

                            if ( SEP_BagKind_Index == 0 ) Bag_Select_Img[i].renderer.enabled = true;
                            else if ( SEP_BagKind_Index == 1 ) Bag_Select_1_Img[i].renderer.enabled = true;

                            if ( SEP_BagKind_Index == 0 )            // Ip 이팩트가 있는 보석 선택시,,,
                            {
                                for ( j = 0; j < SEP_EQ_Chipset_Select_Img.Length; j++ )
                                    SEP_EQ_Chipset_Select_Img[j].renderer.enabled = false;

                                if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i + SEP_BagPage_Index * SEP_Bag_Button.Length] > 0
                                    && !_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Equip_Bag[i + SEP_BagPage_Index * SEP_Bag_Button.Length] )
                                {
                                    SEP_AllSelect_AniCheck[0] = true;
                                    SEP_Bag_First_Check = true;
                                }
                                else
                                {
                                    SEP_AllSelect_AniCheck[0] = false;
                                    SEP_AllSelect_Img[0].renderer.enabled = false;
                                    SEP_Bag_First_Check = false;
                                    SEP_Slot_Index = -1;        // [가방에서 선택도중, 슬롯의 선택 이미지를 맞추었을 때, 버그 방지]
                                }

                                // The chipset info frame uses the same language + (id - 1) * 3
                                // layout as the item shop.
                                if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i + SEP_BagPage_Index * SEP_Bag_Button.Length] > 0 )
                                {
                                    SEP_Info_ChipseInfo_Img.renderer.enabled = true;
                                    int BagIndex = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i + SEP_BagPage_Index * SEP_Bag_Button.Length] - 1;
                                    SEP_Info_ChipseInfo_Img.PlayAnim( _G._I.Option_Language + BagIndex * 3 );
                                }
                                else
                                {
                                    SEP_Info_ChipseInfo_Img.renderer.enabled = false;
                                }
                            }
                            else if ( SEP_BagKind_Index == 1 )            // Ip 이팩트가 있는 스킬 선택시,,,
                            {

                                for ( j = 0; j < SEP_EQ_Skill_Select_Img.Length; j++ )
                                    SEP_EQ_Skill_Select_Img[j].renderer.enabled = false;

                                if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Bag[i] > 0 && !_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Equip_Bag[i] )
                                {
                                    SEP_AllSelect_AniCheck[1] = true;
                                    SEP_Bag_First_Check = true;
                                }
                                else
                                {

                                    SEP_AllSelect_AniCheck[1] = false;
                                    SEP_AllSelect_Img[1].renderer.enabled = false;
                                    SEP_Bag_First_Check = false;
                                    SEP_Slot_Index = -1;        // [가방에서 선택도중, 슬롯의 선택 이미지를 맞추었을 때, 버그 방지]
                                }

                                // Skill info is shown for any cell, filled or not, using frame
                                // language + i * 3 and the value from column 2 of SkillData.
                                SEP_Info_SkillInfo_Img.renderer.enabled = true;
                                SEP_Info_SkillRobo_0_Img.renderer.enabled = true;
                                SEP_Info_SkillRobo_1_Text.renderer.enabled = true;
                                SEP_Info_SkillInfo_Img.PlayAnim( _G._I.Option_Language + i * 3 );
                                SEP_Info_SkillRobo_1_Text.Text = "" + _G._I.SkillData[i, 2];
                            }
                            // SEP_Bag_Slot_Index is stored last, and the slot branches read it on
                            // a later press.
                            SEP_Bag_Slot_Index = i;

                            SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                            break;
                        }
                    }

                    if ( obj.gameObject.name.Equals( "23_SEP_Left_Button" ) )
                    {
                        // Equip bag pages wrap over 0..7, the same as the item-shop bag.
                        if ( --SEP_BagPage_Index < 0 ) SEP_BagPage_Index = 7;
                        Senbe_Equip_Bag_Setting();
                        SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                    }
                    else if ( obj.gameObject.name.Equals( "24_SEP_Right_Button" ) )
                    {
                        if ( ++SEP_BagPage_Index > 7 ) SEP_BagPage_Index = 0;
                        Senbe_Equip_Bag_Setting();
                        SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                    }
                }
                else if ( SMP_Menu_Select_Index == 1 )
                {
                    // On the upgrade tab, SLP_Choice_Index 0 shows skills and 1 shows abilities.
                    // This loop takes its bound from SEP_BagKind_Button.Length but matches SLP
                    // names starting at 3_SLP_BagKind_Button.
                    for ( i = 0; i < SEP_BagKind_Button.Length; i++ )
                    {
                        if ( obj.gameObject.name.Equals( i + 3 + "_SLP_BagKind_Button" ) )
                        {
                            if ( SLP_Choice_Index != i )
                            {
                                SLP_Choice_Index = i;
                                Senbe_Lap_Setting();
                                SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                            }

                            break;
                        }
                    }

                    for ( i = 0; i < SLP_Bag_Button.Length; i++ )
                    {
                        // Skill cells start at 5_SLP_Bag_Button. Grades run from 0 to 50: grade 0
                        // offers Buy, 1 to 49 offer Level Up, and 50 shows the max image with no
                        // price. The price shown is SkillData column 8 plus column 9 times the
                        // grade squared. For example, with 100 and 10 at grade 3, the price is 100
                        // + 10 * 9 = 190.
                        if ( obj.gameObject.name.Equals( i + 5 + "_SLP_Bag_Button" ) )
                        {
                            for ( j = 0; j < SLP_Bag_Select_Img.Length; j++ )
                                SLP_Bag_Select_Img[j].renderer.enabled = false;
                            SLP_Bag_Select_Img[i].renderer.enabled = true;
                            SLP_Max_ButtonImg.renderer.enabled = false;
                            SLP_Bag_Index = i;
                            if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] < 50 )
                            {
                                if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] == 0 )
                                {
                                    SLP_LevelUp_Button.gameObject.SetActive( false );
                                    SLP_Buy_Button.gameObject.SetActive( true );
                                }
                                else
                                {
                                    SLP_Buy_Button.gameObject.SetActive( false );
                                    SLP_LevelUp_Button.gameObject.SetActive( true );
                                }

                                SLP_SkillUP_Pirce_Text.Text = _G._I.String_Format( _G._I.SkillData[SLP_Bag_Index, 8]
                                    + _G._I.SkillData[SLP_Bag_Index, 9] * _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] * _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] );
                            }
                            else
                            {
                                SLP_SkillUP_Pirce_Text.Text = string.Empty;
                                SLP_LevelUp_Button.gameObject.SetActive( false );
                                SLP_Buy_Button.gameObject.SetActive( false );
                                SLP_Max_ButtonImg.renderer.enabled = true;
                            }

                            SLP_Info_SkillInfo_Img.renderer.enabled = true;
                            SLP_Info_SkillRobo_0_Img.renderer.enabled = true;
                            SLP_Info_SkillRobo_1_Text.renderer.enabled = true;
                            SLP_Info_SkillInfo_Img.PlayAnim( _G._I.Option_Language + i * 3 );
                            SLP_Info_SkillRobo_1_Text.Text = "" + _G._I.SkillData[i, 2];

                            SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                            break;
                        }
                    }

                    for ( i = 0; i < SLP_Ability_Button.Length; i++ )
                    {
                        // Ability cells start at 20_SLP_Ability_Button. An Arale_Ability_Bag value
                        // of 0 means not yet unlocked; SLP_Bag_Index is then set to -1, so upgrade
                        // presses do nothing. A value of 1 means unlocked. A grade below
                        // AbilityData column 1 offers Buy at grade 0 or Level Up otherwise; at the
                        // cap, the max image shows.
                        if ( obj.gameObject.name.Equals( i + 20 + "_SLP_Ability_Button" ) )
                        {
                            SLP_Max_ButtonImg.renderer.enabled = false;
                            for ( j = 0; j < SLP_Ability_Select_Img.Length; j++ )
                                SLP_Ability_Select_Img[j].renderer.enabled = false;
                            SLP_Ability_Select_Img[i].renderer.enabled = true;

                            // A bag value other than 0 or 1 leaves SLP_Bag_Index at whatever it
                            // held before.
                            if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Bag[i] == 0 )
                                SLP_Bag_Index = -1;
                            else if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Bag[i] == 1 )
                                SLP_Bag_Index = i;

                            if ( SLP_Bag_Index > -1 && _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index] < _G._I.AbilityData[SLP_Bag_Index, 1] )
                            {
                                if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index] == 0 )
                                {
                                    SLP_Buy_Button.gameObject.SetActive( true );
                                    SLP_LevelUp_Button.gameObject.SetActive( false );
                                }
                                else
                                {
                                    SLP_Buy_Button.gameObject.SetActive( false );
                                    SLP_LevelUp_Button.gameObject.SetActive( true );
                                }
                            }
                            else
                            {
                                SLP_LevelUp_Button.gameObject.SetActive( false );
                                SLP_Buy_Button.gameObject.SetActive( false );
                                // The max image appears only for an unlocked ability at its cap. A
                                // locked ability shows neither button nor max image.
                                if ( SLP_Bag_Index != -1 )
                                    SLP_Max_ButtonImg.renderer.enabled = true;
                            }

                            SLP_Info_AbilityInfo_Img.renderer.enabled = true;
                            SLP_Info_AbilityInfo_Img.PlayAnim( _G._I.Option_Language + i * 3 );

                            SoundEFF_Script._I.Play( (int)SE.Button_Act_2 );
                            break;
                        }
                    }

                    // Level Up and Buy share one branch, keyed on SLP_Choice_Index. A skill costs
                    // gold by the same formula as the displayed price, using the grade before the
                    // increment. An ability costs one skill point per level.
                    if ( obj.gameObject.name.Equals( "2_SLP_LevelUp_Button" ) ||
                        obj.gameObject.name.Equals( "2_2_SLP_Buy_Button" ) )
                    {
                        if ( SLP_Choice_Index == 0 )
                        {
                            if ( SLP_Bag_Index > -1 )
                            {
                                if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] < 50 )
                                {
                                    if ( _G._I.SaveData[_G._I.Slot_Index].Char_Gold >= _G._I.SkillData[SLP_Bag_Index, 8]
                                    + _G._I.SkillData[SLP_Bag_Index, 9] * _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] * _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] )
                                    {
                                        _G._I.SaveData[_G._I.Slot_Index].Char_Gold -= _G._I.SkillData[SLP_Bag_Index, 8]
                                    + _G._I.SkillData[SLP_Bag_Index, 9] * _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] * _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index];
                                        TopUI_Plus_Minus_Start( TopUIState.GoldDown );
                                        // Writing SLP_Bag_Index + 1 marks the skill as owned; this
                                        // is the id that skill slots store. The grade then rises
                                        // by one, and an equipped copy in a skill slot is given
                                        // the new grade so its label stays in step.
                                        _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Bag[SLP_Bag_Index] = SLP_Bag_Index + 1;
                                        _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index]++;
                                        for ( j = 0; j < _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot.Length; j++ )
                                        {
                                            if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[j] == _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Bag[SLP_Bag_Index] )
                                            {
                                                _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Slot[j] = _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index];
                                                break;
                                            }
                                        }

                                        SLP_Skill_Img[SLP_Bag_Index].PlayAnim( SLP_Bag_Index );
                                        SLP_Grade_Text[SLP_Bag_Index].Text = "+" + _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index];
                                        // After the increment, the price, buttons and max image
                                        // are recomputed from the new grade. Reaching 50 hides
                                        // both buttons.
                                        if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] < 50 )
                                        {
                                            SLP_SkillUP_Pirce_Text.Text = _G._I.String_Format( _G._I.SkillData[SLP_Bag_Index, 8]
                                    + _G._I.SkillData[SLP_Bag_Index, 9] * _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] * _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index]);
                                            if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[SLP_Bag_Index] == 0 )
                                            {
                                                SLP_Buy_Button.gameObject.SetActive( true );
                                                SLP_LevelUp_Button.gameObject.SetActive( false );
                                            }
                                            else
                                            {
                                                SLP_Buy_Button.gameObject.SetActive( false );
                                                SLP_LevelUp_Button.gameObject.SetActive( true );
                                            }
                                            SLP_Max_ButtonImg.renderer.enabled = false;
                                        }
                                        else
                                        {
                                            SLP_SkillUP_Pirce_Text.Text = string.Empty;
                                            SLP_LevelUp_Button.gameObject.SetActive( false );
                                            SLP_Buy_Button.gameObject.SetActive( false );
                                            SLP_Max_ButtonImg.renderer.enabled = true;
                                        }

                                        // Effect 13 appears 3 units above and 3 units in front of
                                        // the skill image, with that image's transform passed as
                                        // the parent argument.
                                        MainPlayScript.Effect_Make( 13, new Vector3( SLP_Skill_Img[SLP_Bag_Index].transform.position.x, SLP_Skill_Img[SLP_Bag_Index].transform.position.y + 3f, SLP_Skill_Img[SLP_Bag_Index].transform.position.z - 3f ), SLP_Skill_Img[SLP_Bag_Index].transform, 0f, 0 );


                                        _G._I.FileSave();
                                        MainMenu_TopUI_Setting();
                                        SoundEFF_Script._I.Play( (int)SE.Upgrade );
                                    }
                                    else
                                    {
                                        Senbe_Upgrade_Buy_Warning_Panel_Open();
                                        // On failure, the skill path passes 1 to the warning setup
                                        // and the ability path passes 0. The 2_SUW_OK_Button
                                        // branch then opens the shop tab matching
                                        // SLP_Choice_Index.
                                        Senbe_Upgrade_Buy_Warning_Setting( 1 );
                                    }
                                }
                            }
                        }
                        else if ( SLP_Choice_Index == 1 && SLP_Bag_Index > -1 )
                        {
                            if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index] < _G._I.AbilityData[SLP_Bag_Index, 1] )
                            {
                                // Each ability level costs exactly one skill point. After the
                                // increment, every locked ability whose AbilityData column 0,
                                // minus 1, equals this ability's index is unlocked, so column 0
                                // holds a 1-based prerequisite. A value of 0 there gives -1, which
                                // no valid index matches.
                                if ( _G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint >= 1 )
                                {
                                    _G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint--;
                                    TopUI_Plus_Minus_Start( TopUIState.APDown );
                                    _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index]++;
                                    for ( i = 0; i < SLP_Ability_Button.Length; i++ )
                                    {
                                        if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Bag[i] == 0 && _G._I.AbilityData[i, 0] - 1 == SLP_Bag_Index )
                                        {
                                            _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Bag[i] = 1;
                                            SLP_Ability_Img[i].PlayAnim( i );
                                        }
                                    }
                                    // The level text reads grade/cap, for example "3/5".
                                    Ability_Level_Text[SLP_Bag_Index].Text = "" + _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index] + "/" + _G._I.AbilityData[SLP_Bag_Index, 1];
                                    if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index] < _G._I.AbilityData[SLP_Bag_Index, 1] )
                                    {
                                        if ( _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[SLP_Bag_Index] == 0 )
                                        {
                                            SLP_Buy_Button.gameObject.SetActive( true );
                                            SLP_LevelUp_Button.gameObject.SetActive( false );
                                        }
                                        else
                                        {
                                            SLP_Buy_Button.gameObject.SetActive( false );
                                            SLP_LevelUp_Button.gameObject.SetActive( true );
                                        }
                                        SLP_Max_ButtonImg.renderer.enabled = false;
                                    }
                                    else
                                    {
                                        SLP_Buy_Button.gameObject.SetActive( false );
                                        SLP_LevelUp_Button.gameObject.SetActive( false );
                                        SLP_Max_ButtonImg.renderer.enabled = true;
                                    }

                                    _G._I.FileSave();
                                    MainMenu_TopUI_Setting();
                                    MainMenu_State = State.Senbe;
                                    MainPlayScript.Effect_Make( 13, new Vector3( SLP_Ability_Img[SLP_Bag_Index].transform.position.x, SLP_Ability_Img[SLP_Bag_Index].transform.position.y + 3f, SLP_Ability_Img[SLP_Bag_Index].transform.position.z - 3f ), SLP_Ability_Img[SLP_Bag_Index].transform, 0f, 0 );
                                    SoundEFF_Script._I.Play( (int)SE.Upgrade );
                                }
                                else
                                {
                                    Senbe_Upgrade_Buy_Warning_Panel_Open();
                                    Senbe_Upgrade_Buy_Warning_Setting( 0 );
                                }
                            }
                        }
                    }
                    // OK on the upgrade warning opens the shop on the gold tab for skills or the
                    // skill-point tab for abilities.
                    if ( obj.gameObject.name.Equals( "2_SUW_OK_Button" ) )
                    {
                        Senbe_Upgrade_Buy_Warning_Panel.Dismiss();
                        BeforeState_Save();
                        Shop_Main_Panel_Open();
                        if ( SLP_Choice_Index == 0 ) ShopKindImgSetting( 0 );
                        else ShopKindImgSetting( 1 );
                        SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                    }
                }

                // 튜토리얼
                if (obj.gameObject.name.Equals("tut_Next_Button"))      // 튜토리얼 "뒤로가기" 버튼.
                {
                    Debug.Log("튜토리얼 next버튼");
                    // The equipment tutorial uses slots 6 to 9. A non-null slot 6 is closed and
                    // TUT_EQUIP_2 opened; a non-null slot 7 is just closed. The slot 8 test is a
                    // separate if, not chained to the 6 and 7 tests: slot 8 opens TUT_EQUIP_4, and
                    // slot 9 is just closed.
                    if (Tutorial_Panel[6] != null)      // # == 6
                    {
                        Tutorial_Panel[6].Dismiss();
                        Tutorial_Panel[6] = null;
                        Tutorial_Panel_Open(TUTORIAL_KIND.TUT_EQUIP_2);
                        SoundEFF_Script._I.Play((int)SE.Button_Act_2);
                    }
                    else if (Tutorial_Panel[7] != null)     // #  == 7
                    {
                        Tutorial_Panel[7].Dismiss();
                        Tutorial_Panel[7] = null;
                        SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                    }
                    if (Tutorial_Panel[8] != null)        // #8번째 페이지의 튜토리얼을 보고 있을 경우!!
                    {
                        Tutorial_Panel[8].Dismiss();
                        Tutorial_Panel[8] = null;
                        Tutorial_Panel_Open(TUTORIAL_KIND.TUT_EQUIP_4);
                        SoundEFF_Script._I.Play((int)SE.Button_Act_2);
                       
                    }
                  
                    else if (Tutorial_Panel[9] != null)
                    {
                        Tutorial_Panel[9].Dismiss();
                        Tutorial_Panel[9] = null;

                        SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                    }

                    

                }
                break;
            case State.Senbe_Slot_Buy:
                if ( obj.gameObject.name.Equals( "2_SSB_OK_Button" ) )
                {
                    // Unlocking a slot costs 100 zemi and changes it from -1 to 0 (empty). The
                    // slot array is chosen by SEP_BagKind_Index, and the slot is the
                    // SEP_Slot_Index saved when the locked slot was pressed. Only slots 2 and 3
                    // have lock images to hide. If zemi is short, the buy panel closes and the
                    // shop warning opens while the state stays Senbe_Slot_Buy, so that warning's
                    // OK is handled in this case.
                    if(_G._I.Player_ZEMI_Point >= 100)
                    {
                        _G._I.Player_ZEMI_Point -= 100;
                        TopUI_Plus_Minus_Start( TopUIState.ZemiDown );
                        if(SEP_BagKind_Index == 0)
                        {
                            _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[SEP_Slot_Index] = 0;
                            if ( SEP_Slot_Index == 2 )
                                SEP_Lock_0_Img.renderer.enabled = false;
                            if ( SEP_Slot_Index == 3 )
                                SEP_Lock_1_Img.renderer.enabled = false;
                        }
                        else if(SEP_BagKind_Index == 1)
                        {
                            _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[SEP_Slot_Index] = 0;
                            if ( SEP_Slot_Index == 2 )
                                SEP_Lock_2_Img.renderer.enabled = false;
                            if ( SEP_Slot_Index == 3 )
                                SEP_Lock_3_Img.renderer.enabled = false;
                        }

                        _G._I.FileSave();
                        MainMenu_TopUI_Setting();
                        MainMenu_State = State.Senbe;
                        Senbe_Slot_Buy_Panel.Dismiss();
                    }
                    else
                    {
                        Senbe_Slot_Buy_Panel.Dismiss();
                        Shop_Buy_Warning_Panel_Open();
                    }
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if(obj.gameObject.name.Equals("3_SSB_Cancel_Button"))
                {
                    MainMenu_State = State.Senbe;
                    Senbe_Slot_Buy_Panel.Dismiss();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "2_SBW_OK_Button" ) )
                {
                    Shop_Buy_Warning_Panel.Dismiss();
                    // The state is set back to Senbe before BeforeState_Save, and then the zemi
                    // tab of the shop opens.
                    MainMenu_State = State.Senbe;
                    BeforeState_Save();
                    Shop_Main_Panel_Open();
                    ShopKindImgSetting( 2 );
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                break;
            case State.Senbe_Upgrade_Buy:
                break;
            case State.WorldMap:
                if ( obj.gameObject.name.Equals( "1_WMP_Close_Button" ) )
                {
                    // Closing the world map dismisses it and reopens the main menu panel.
                    MainMenu_State = State.MainMenu;
                    WorldMap_Panel.Dismiss();
                    MainMenu_Panel_Open();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }

                for ( i = 0; i < SLP_Ability_Button.Length; i++ )
                {
                    // Stage buttons start at 2_WMP_Stage_Button. Button 5 opens the endless panel
                    // only when LastClearStage is at least 10. Any other button opens its world
                    // only if WM_Open is true for it in the current mode, and the first opening
                    // shows the stage-map tutorial. The click plays either way.
                    if ( obj.gameObject.name.Equals( i + 2 + "_WMP_Stage_Button" ) )
                    {
                        if ( i == 5 )
                        {
                            if(_G._I.SaveData[_G._I.Slot_Index].LastClearStage >= 10)
                                WorldMap_Endless_Panel_Open();
                        }
                        else if(_G._I.SaveData[_G._I.Slot_Index].WM_Open[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, i] == true)
                        {
                            StageMapOpenSetting( i );
                            if (_G._I.TutorialCheck[2] == false)
                            {
                                _G._I.TutorialCheck[2] = true;
                                _G._I.FileSave();
                                Tutorial_Panel_Open(TUTORIAL_KIND.TUT_STAGEMAP);              // 튜토리얼 펑션 호출!
                            }
                        }

                        SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                        break;
                    }
                }

                for ( i = 0; i < WMP_MenuKInd_Button.Length; i++ )
                {
                    // Mode buttons start at 18_WMP_MenuKInd_Button. Once LastClearStage reaches
                    // 100, any of them flips WM_Mode_Check between 0 and 1 with XOR, saves, and
                    // redraws the map. Below 100, the press is ignored without a sound.
                    if ( obj.gameObject.name.Equals( i + 18 + "_WMP_MenuKInd_Button" ) )
                    {
                        if ( _G._I.SaveData[_G._I.Slot_Index].LastClearStage >= 100 )
                        {
                            _G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check ^= 1;
                            _G._I.FileSave();
                            WorldMap_Setting();

                            SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                        }
                        break;
                    }
                }
               
                // The endless panel's buttons are handled in this case because opening it does not
                // change MainMenu_State.
                if ( obj.gameObject.name.Equals( "2_WEP_Close_Button" ) )
                {
                    WorldMap_Endless_Panel.Dismiss();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "3_WEP_Start_Button" ) )
                {
                    // Starting endless mode resets every endless counter on MainPlayScript.
                    // Endless_Wave_HPSum is seeded from row 0 of EndlessStageData, since the wave
                    // count was just set to 0. NowStage is set to 0, and the same transition as a
                    // normal stage starts, with StateChangeKind 1.
                    WorldMap_Endless_Panel.Dismiss();
                    MainPlayScript.Endless_State = 0;
                    MainPlayScript.Endless_Stage_Check = true;
                    MainPlayScript.Endless_Wave_Count = 0;
                    MainPlayScript.Endless_Wave_TotalCount = 0;
                    MainPlayScript.Endless_Wave_HPSum = _G._I.EndlessStageData[MainPlayScript.Endless_Wave_Count, 0];
                    MainPlayScript.Endless_Wave_EXPSum = 0;
                    MainPlayScript.Endless_Wave_BossState = 0;
                    MainPlayScript.NowStage = 0;
                    MainMenu_State = State.State_Changing;
                    StateChangeKind = 1;
                    StateChangeCount = 0;
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                else if ( obj.gameObject.name.Equals( "9_WEP_Rank_Button" ) )
                {
                    print("랭킹 보기");
                    // Both leaderboard calls are made in turn, with no platform check in this
                    // branch.
                    _G._I.GoogleShowLeaderboardUI();
                    _G._I.IOSShowLeaderboardUI();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }  

                
                // 튜토리얼
                if (obj.gameObject.name.Equals("tut_Next_Button"))      // 튜토리얼 "뒤로가기" 버튼.
                {
                    Debug.Log("튜토리얼 next버튼");
                    // The world-map tutorial uses panel slot 2.
                    Tutorial_Panel[2].Dismiss();
                    Tutorial_Panel[2] = null;

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                }
                break;
            case State.WorldMap_Stage:
                if ( obj.gameObject.name.Equals( "1_WMS_Close_Button" ) )
                {
                    // Closing the stage list goes back to the world map, reopening it and
                    // redrawing it with WorldMap_Setting.
                    MainMenu_State = State.WorldMap;
                    WorldMap_Stage_Panel.Dismiss();
                    WorldMap_Panel_Open();
                    WorldMap_Setting();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                
                for ( i = 0; i < WMS_Stage_Button.Length; i++ )
                {
                    // Stage buttons start at 2_WMS_Stage_Button. An open stage, per WM_StageOpen
                    // for the current mode, world and stage, sets NowStage to world * 20 + stage;
                    // for example, world 2, stage 3 gives 43. It then clears Endless_Stage_Check
                    // and starts the transition. A closed stage only ends the loop, with no sound.
                    if ( obj.gameObject.name.Equals( i + 2 + "_WMS_Stage_Button" ) )
                    {
                       if(_G._I.SaveData[_G._I.Slot_Index].WM_StageOpen[_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check, WMP_WorldMap_Index, i])
                        {
                            MainPlayScript.NowStage = WMP_WorldMap_Index * 20 + i;
                            MainMenu_State = State.State_Changing;
                            StateChangeKind = 1;
                            StateChangeCount = 0;
                            MainPlayScript.Endless_Stage_Check = false;
                            SoundEFF_Script._I.Play( (int)SE.Button_Act_4 );
                        }
                        break;
                    }
                }

                if(obj.gameObject.name.Equals("2_WRP_OK_Button"))
                {
                    // On the review prompt, OK grants 10,000 gold, clamped to GoldMAX, and passes
                    // the full 10,000 to AchieveGoldSum. It marks the review as done and saves
                    // before opening ReviewUrl. Cancel also marks it done, so the flag is set
                    // either way.
                    _G._I.SaveData[_G._I.Slot_Index].Char_Gold += 10000;
                    if ( _G._I.SaveData[_G._I.Slot_Index].Char_Gold >= GoldMAX )
                        _G._I.SaveData[_G._I.Slot_Index].Char_Gold = GoldMAX;
                    AchieveGoldSum(10000);
                    _G._I.Player_ReviewCheck = true;
                    _G._I.FileSave();
                    WorldMap_Review_Panel.Dismiss();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                    Application.OpenURL( _G._I.ReviewUrl );

                }
                else if(obj.gameObject.name.Equals("3_WRP_Cancel_Button"))
                {
                    _G._I.Player_ReviewCheck = true;
                    _G._I.FileSave();
                    WorldMap_Review_Panel.Dismiss();
                    SoundEFF_Script._I.Play( (int)SE.Button_Act_3 );
                }
                // 튜토리얼
                if (obj.gameObject.name.Equals("tut_Next_Button"))      // 튜토리얼 "뒤로가기" 버튼.
                {
                    Debug.Log("튜토리얼 next버튼");
                    // The stage-map tutorial uses panel slot 3.
                    Tutorial_Panel[3].Dismiss();
                    Tutorial_Panel[3] = null;
                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                }
                break;
        }
    }
}
