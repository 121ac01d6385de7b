/*
 * Builds and resets the in-play panels: the map background, the character status bar and minimap,
 * the unit and skill controls, a random selection row and the pause menu. Each *_Open method loads
 * its prefab from Resources only while its cached panel field is null. It then renames the clone,
 * finds it again by that name, parents it under "2_Play_Object" or "1_UI_Object", and caches child
 * components looked up by fixed GameObject names; later calls skip all of that and only call
 * BringIn. The *_Setting methods read those cached fields, so each must run after its matching
 * Open. Stage type is decided by NowStage % 20 and Endless_Stage_Check, and saved values come from
 * _G._I.SaveData at _G._I.Slot_Index.
 */
using UnityEngine;

public partial class Main_Play_Script : MonoBehaviour {

    //#####################################################################################################
    //#####################################################################################################

    void PlayMapImg_Panel_Open () {
        // Everything inside this block runs once, when the panel is first built; the code after it
        // runs on every open, so per-stage visibility is reapplied even when the panel is reused.
        if(PlayMapImg_Panel == null) {
            GameObject GO_PlayMapImg_Panel = Instantiate( Resources.Load( "0_Prefab/2_MainPlay_Prefab/PlayMapImg_Panel" ) as GameObject ) as GameObject;
            // Renaming drops the "(Clone)" suffix Unity adds to instantiated objects, and the
            // GameObject.Find on the next line depends on that exact name.
            GO_PlayMapImg_Panel.name = "PlayMapImg_Panel";
            PlayMapImg_Panel = GameObject.Find("PlayMapImg_Panel").GetComponent<UIPanel>();
            PlayMapImg_Panel.transform.parent = GameObject.Find( "2_Play_Object" ).transform;
            PlayMapImg_Panel.transform.localPosition = new Vector3( 0, 0, 0 );
            
            /////
            PMI_BG_Img = GameObject.Find( "0_PMI_BG_Img" ).GetComponent<SimpleSprite>();
            // Boss stages, where NowStage % 20 == 4 (for example 24), shift the background to x
            // -150, and other stages leave it at 0; this only runs at creation, so the offset
            // follows whichever stage first built the panel.
            PMI_BG_Img.transform.localPosition = new Vector3( 0, 0, 0 );
            if(NowStage % 20 == 4) {
                PMI_BG_Img.transform.localPosition = new Vector3( -150, 0, 0 );
            }
            
            Texture Temp_BG_Texture = null;
            if(!Endless_Stage_Check) {//일반 스테이지
                // Integer division NowStage / 20 picks the map set, and the position within the
                // block of 20 picks the variant: NowStage 33 gives 1 and 13, so it loads
                // "1_LoadImg/PlayMap_1_1", while NowStage 25 loads "1_LoadImg/PlayMap_1".
                if(NowStage % 20 < 10) {
                    Temp_BG_Texture = Resources.Load( "1_LoadImg/PlayMap_" + (NowStage / 20) ) as Texture;
                } else {
                    Temp_BG_Texture = Resources.Load( "1_LoadImg/PlayMap_" + (NowStage / 20) + "_" + (NowStage / 20) ) as Texture;
                }
            } else {//엔드리스 스테이지
                // The integer Random.Range excludes its upper bound, so Temp is 0 to 4, and the
                // second roll picks the plain or suffixed variant with even odds.
                int Temp = Random.Range( 0, 5 );
                if(Random.Range( 0, 100 ) < 50) {
                    Temp_BG_Texture = Resources.Load( "1_LoadImg/PlayMap_" + Temp ) as Texture;
                } else {
                    Temp_BG_Texture = Resources.Load( "1_LoadImg/PlayMap_" + Temp + "_" + Temp ) as Texture;
                }
            }
            _G._I.SimpleSpriteSetting( PMI_BG_Img, Temp_BG_Texture, 620, 200 );
            
            /////
            PlayMapBG_Button = GameObject.Find( "0_PMI_BG_Button" ).GetComponent<UIButton>();

            /////
            for(int i = 0; i < PMI_Barricade_Img.Length; i++) {
                // Names are offset by 2, so index 0 finds "2_PMI_Barricade_Img", index 1 finds
                // "3_PMI_Barricade_Img", and so on for the array's length.
                PMI_Barricade_Img[i] = GameObject.Find( (2 + i) + "_PMI_Barricade_Img" ).GetComponent<PackedSprite>();
            }
            PMI_EndLine_Img = GameObject.Find( "5_PMI_EndLine_Img" ).GetComponent<PackedSprite>();
            PMI_LeftBlock_Img = GameObject.Find( "10_PMI_LeftBlock_Img" ).GetComponent<PackedSprite>();
        }
        PlayMapImg_Panel.BringIn();
        PMI_LeftBlock_Img.renderer.enabled = true;
        // The left block image is shown by default and hidden only on boss stages.
        if(NowStage % 20 == 4) {
            PMI_LeftBlock_Img.renderer.enabled = false;
        }

        // The background button is hidden on every open, not just at creation.
        PlayMapBG_Button.gameObject.SetActive( false );
        
        //TextMesh 종류
        if(!Endless_Stage_Check) {
            // Boss stages move every barricade to x -26.52146, keeping its y and z, then show them
            // all and hide the end line.
            if(NowStage % 20 == 4) {//보스
                for(int i = 0; i < PMI_Barricade_Img.Length; i++) {
                    PMI_Barricade_Img[i].transform.localPosition = new Vector3( -26.52146f, PMI_Barricade_Img[i].transform.localPosition.y, PMI_Barricade_Img[i].transform.localPosition.z );
                }
                for(int i = 0; i < PMI_Barricade_Img.Length; i++) {
                    PMI_Barricade_Img[i].renderer.enabled = true;
                }
                PMI_EndLine_Img.renderer.enabled = false;
            } else if(NowStage % 20 == 14) {//엔드스테이지
                for(int i = 0; i < PMI_Barricade_Img.Length; i++) {
                    PMI_Barricade_Img[i].renderer.enabled = false;
                }
                PMI_EndLine_Img.renderer.enabled = true;
            } else {//일반스테이지
                for(int i = 0; i < PMI_Barricade_Img.Length; i++) {
                    PMI_Barricade_Img[i].renderer.enabled = false;
                }
                PMI_EndLine_Img.renderer.enabled = false;
            }
        } else {//엔드리스 스테이지
            // Endless stages move the barricades to x 274.2774 instead and show them, with no end
            // line.
            for(int i = 0; i < PMI_Barricade_Img.Length; i++) {
                PMI_Barricade_Img[i].transform.localPosition = new Vector3( 274.2774f, PMI_Barricade_Img[i].transform.localPosition.y, PMI_Barricade_Img[i].transform.localPosition.z );
            }
            for(int i = 0; i < PMI_Barricade_Img.Length; i++) {
                PMI_Barricade_Img[i].renderer.enabled = true;
            }
            PMI_EndLine_Img.renderer.enabled = false;
        }
    }

    void Play_Arale_UI_Panel_Open () {
        // Same create-once pattern as the map panel, but its local position is left as the prefab
        // had it.
        if(Play_Arale_UI_Panel == null) {
            GameObject GO_Play_Arale_UI_Panel = Instantiate( Resources.Load( "0_Prefab/2_MainPlay_Prefab/Play_Arale_UI_Panel" ) as GameObject ) as GameObject;
            GO_Play_Arale_UI_Panel.name = "Play_Arale_UI_Panel";
            Play_Arale_UI_Panel = GameObject.Find( "Play_Arale_UI_Panel" ).GetComponent<UIPanel>();
            Play_Arale_UI_Panel.transform.parent = GameObject.Find( "1_UI_Object" ).transform;
            //HP
            PUP_Arale_HP_Img = GameObject.Find( "4_PUP_Arale_HP_Img" ).GetComponent<PackedSprite>();
            
            //Burning
            for(int i = 0; i < PUP_Arale_Burning_Img.Length; i++) {
                // Burning image names start at 5, so index 0 finds "5_PUP_Arale_Burning_Img".
                PUP_Arale_Burning_Img[i] = GameObject.Find( (5 + i) + "_PUP_Arale_Burning_Img" ).GetComponent<PackedSprite>();
            }
            PUP_Arale_Bur_Star_Img = GameObject.Find( "8_PUP_Arale_Bur_Star_Img" ).GetComponent<PackedSprite>();
            PUP_Arale_Bur_Star_Eff_Img = GameObject.Find( "9_PUP_Arale_Bur_Star_Eff_Img" ).GetComponent<PackedSprite>();
            PUP_Arale_Bur_Star_Num_Img = GameObject.Find( "10_PUP_Arale_Bur_Star_Num_Img" ).GetComponent<PackedSprite>();

            //Level
            PUP_Arale_Level_Text = GameObject.Find( "11_PUP_Arale_Level_Text" ).GetComponent<SpriteText>();

            //Control
            PUP_Arale_Stop_Button = GameObject.Find( "12_PUP_Arale_Stop_Button" ).GetComponent<UIButton>();
            // Every button wired in these panels reports to the single MainPlay_Button_Delegate.
            PUP_Arale_Stop_Button.SetValueChangedDelegate( MainPlay_Button_Delegate );
            PUP_Arale_Stop_Img = GameObject.Find( "13_PUP_Arale_Stop_Img" ).GetComponent<PackedSprite>();
            PUP_Arale_Burning_Button = GameObject.Find( "13_PUP_Arale_Burning_Button" ).GetComponent<UIButton>();
            PUP_Arale_Burning_Button.SetValueChangedDelegate( MainPlay_Button_Delegate );

            //MiniMap
            PUP_MiniMap_Gauge_Img = GameObject.Find( "1_PUP_MiniMap_Gauge_Img" ).GetComponent<PackedSprite>();
            PUP_MiniMap_AralePos_Img = GameObject.Find( "2_PUP_MiniMap_AralePos_Img" ).GetComponent<PackedSprite>();
            // Slot 0 is the normal wave marker and slot 1 the boss marker, while slot 2 is the
            // "7_" object that Play_Arale_UI_Setting shows only on regular stages.
            PUP_MiniMap_EnemyWave_Img[0] = GameObject.Find( "3_PUP_MiniMap_EnemyWave_Img" ).GetComponent<PackedSprite>();//일반
            PUP_MiniMap_EnemyWave_Img[1] = GameObject.Find( "4_PUP_MiniMap_EnemyWave_Img" ).GetComponent<PackedSprite>();//보스
            PUP_MiniMap_EnemyWave_Img[2] = GameObject.Find( "7_PUP_MiniMap_EnemyWave_Img" ).GetComponent<PackedSprite>();
            PUP_MiniMap_EndIcon_Img[0] = GameObject.Find( "5_PUP_MiniMap_EndIcon_Img" ).GetComponent<PackedSprite>();
            PUP_MiniMap_EndIcon_Img[1] = GameObject.Find( "6_PUP_MiniMap_EndIcon_Img" ).GetComponent<PackedSprite>();

            //Scroll Button
            PUP_ScreenLeft_Button = GameObject.Find( "2_PUP_ScreenLeft_Button" ).GetComponent<UIButton>();
            PUP_ScreenRight_Button = GameObject.Find( "3_PUP_ScreenRight_Button" ).GetComponent<UIButton>();
            PUP_Pause_Button = GameObject.Find( "60_PUP_Pause_Button" ).GetComponent<UIButton>();
            PUP_ScreenLeft_Button.SetValueChangedDelegate( MainPlay_Button_Delegate );
            PUP_ScreenRight_Button.SetValueChangedDelegate( MainPlay_Button_Delegate );
            PUP_Pause_Button.SetValueChangedDelegate( MainPlay_Button_Delegate );

            ////////////////
            ///준비 고 연기 스파크
            PUP_Ready_Img = GameObject.Find( "90_PUP_Ready_Img" ).GetComponent<PackedSprite>();
            PUP_Go_Img = GameObject.Find( "91_PUP_Go_Img" ).GetComponent<PackedSprite>();
            PUP_Smoke_Img = GameObject.Find( "92_PUP_Smoke_Img" ).GetComponent<PackedSprite>();
            PUP_Spark_Img = GameObject.Find( "93_PUP_Spark_Img" ).GetComponent<PackedSprite>();

            //Warning
            PUP_Warning_Img = GameObject.Find( "4_PUP_Warning_Img" ).GetComponent<PackedSprite>();

            //초기 세팅
            MiniMap_Gauge_Rect = PUP_MiniMap_Gauge_Img.GetUVs();
        }
        // MiniMap_Gauge_Rect, set just above from the gauge's UVs, is captured only when the panel
        // is first built.
        Play_Arale_UI_Panel.BringIn();
    }

    /// <summary>
    /// Resets the status panel for a stage start using fields cached by Play_Arale_UI_Panel_Open,
    /// which must run first; the Ready image starts fully transparent at x -200 while Go, smoke and
    /// spark are hidden.
    /// </summary>
    void Play_Arale_UI_Setting () {
        PUP_Ready_Img.renderer.enabled = true;
        PUP_Go_Img.renderer.enabled = false;
        PUP_Smoke_Img.renderer.enabled = false;
        PUP_Spark_Img.renderer.enabled = false;
        PUP_Ready_Img.transform.localPosition = new Vector3( -200, PUP_Ready_Img.transform.localPosition.y, PUP_Ready_Img.transform.localPosition.z );
        PUP_Ready_Img.SetColor( new Color( 1, 1, 1, 0 ) );
        PUP_Go_Img.transform.localPosition = new Vector3( 0, 0, -1 );

        //HP
        PUP_Arale_HP_Img.transform.localRotation = Quaternion.Euler( new Vector3( 0, 0, 0 ) );

        //Burning
        PUP_Arale_Burning_Img[0].transform.localRotation = Quaternion.Euler( new Vector3( 0, 0, 90 ) );
        // All three burning images are turned 90 degrees on z, and only index 0 stays visible.
        PUP_Arale_Burning_Img[1].transform.localRotation = Quaternion.Euler( new Vector3( 0, 0, 90 ) );
        PUP_Arale_Burning_Img[2].transform.localRotation = Quaternion.Euler( new Vector3( 0, 0, 90 ) );
        PUP_Arale_Burning_Img[1].renderer.enabled = false;
        PUP_Arale_Burning_Img[2].renderer.enabled = false;
        PUP_Arale_Bur_Star_Img.PlayAnim( 0 );
        PUP_Arale_Bur_Star_Eff_Img.renderer.enabled = false;
        PUP_Arale_Bur_Star_Num_Img.renderer.enabled = false;

        //Level
        PUP_Arale_Level_Text.Text = "" + _G._I.SaveData[_G._I.Slot_Index].Char_Level;

        //Control
        if(_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[26] == 0) {
            // Ability grade slot 26 selects the stop image: grade 0 plays animation 2, any other
            // value plays 0.
            PUP_Arale_Stop_Img.PlayAnim( 2 );
        } else {
            PUP_Arale_Stop_Img.PlayAnim( 0 );
        }

        //MiniMap
        PUP_MiniMap_Gauge_Img.SetSize( 55, 6 );
        
        // Every branch puts the character marker and the second end icon at (-24, 0.5, -2), which
        // MiniMap_Arale produces for map x -280; the branches differ only in which markers are
        // shown.
        if(!Endless_Stage_Check) {
            if(NowStage % 20 == 4) {//보스
                // Boss and endless stages show wave markers 0 and 1 and no end icon.
                PUP_MiniMap_AralePos_Img.transform.localPosition = new Vector3( -24, 0.5f, -2 );

                PUP_MiniMap_EnemyWave_Img[0].renderer.enabled = true;
                PUP_MiniMap_EnemyWave_Img[1].renderer.enabled = true;
                PUP_MiniMap_EnemyWave_Img[2].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[0].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[1].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3( -24, 0.5f, -2 );
            } else if(NowStage % 20 == 14) {//엔드스테이지
                // Position 14 shows wave markers 0 and 1 plus end icon 1.
                PUP_MiniMap_AralePos_Img.transform.localPosition = new Vector3( -24, 0.5f, -2 );

                PUP_MiniMap_EnemyWave_Img[0].renderer.enabled = true;
                PUP_MiniMap_EnemyWave_Img[1].renderer.enabled = true;
                PUP_MiniMap_EnemyWave_Img[2].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[0].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[1].renderer.enabled = true;
                PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3( -24, 0.5f, -2 );
            } else {//일반스테이지
                // Regular stages show only wave marker 2 and end icon 0.
                PUP_MiniMap_AralePos_Img.transform.localPosition = new Vector3( -24, 0.5f, -2 );

                PUP_MiniMap_EnemyWave_Img[0].renderer.enabled = false;
                PUP_MiniMap_EnemyWave_Img[1].renderer.enabled = false;
                PUP_MiniMap_EnemyWave_Img[2].renderer.enabled = true;
                PUP_MiniMap_EndIcon_Img[0].renderer.enabled = true;
                PUP_MiniMap_EndIcon_Img[1].renderer.enabled = false;
                PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3( -24, 0.5f, -2 );
            }
        } else {//엔드리스 스테이지
            PUP_MiniMap_AralePos_Img.transform.localPosition = new Vector3( -24, 0.5f, -2 );

            PUP_MiniMap_EnemyWave_Img[0].renderer.enabled = true;
            PUP_MiniMap_EnemyWave_Img[1].renderer.enabled = true;
            PUP_MiniMap_EnemyWave_Img[2].renderer.enabled = false;
            PUP_MiniMap_EndIcon_Img[0].renderer.enabled = false;
            PUP_MiniMap_EndIcon_Img[1].renderer.enabled = false;
            PUP_MiniMap_EndIcon_Img[1].transform.localPosition = new Vector3( -24, 0.5f, -2 );
        }

        //Warning
        PUP_Warning_Img.renderer.enabled = false;
    }

    void MiniMap_Arale () {
        // Scales the first player unit's local x by 24 / 280 in float math: x 140 gives 12, and x
        // -280 gives -24, the start position set in Play_Arale_UI_Setting; y and z stay fixed.
        PUP_MiniMap_AralePos_Img.transform.localPosition = new Vector3( PlayerUnit[0].transform.localPosition.x * 24 / 280, 0.5f, -2 );
    }

    void Play_Control_UI_Panel_Open () {
        // Same create-once pattern, parented under "1_UI_Object".
        if(Play_Control_UI_Panel == null) {
            GameObject GO_Play_Control_UI_Panel = Instantiate( Resources.Load( "0_Prefab/2_MainPlay_Prefab/Play_Control_UI_Panel" ) as GameObject ) as GameObject;
            GO_Play_Control_UI_Panel.name = "Play_Control_UI_Panel";
            Play_Control_UI_Panel = GameObject.Find( "Play_Control_UI_Panel" ).GetComponent<UIPanel>();
            Play_Control_UI_Panel.transform.parent = GameObject.Find( "1_UI_Object" ).transform;

            //Point
            PUP_Summon_Point_Img = GameObject.Find( "5_PUP_Summon_Point_Img" ).GetComponent<PackedSprite>();
            PUP_Summon_Point = GameObject.Find( "6_PUP_Summon_Point_Text" ).GetComponent<SpriteText>();
            PUP_Summon_Max_Point = GameObject.Find( "7_PUP_Summon_Max_Point_Text" ).GetComponent<SpriteText>();
            PUP_SpellPoint_Img = GameObject.Find( "9_PUP_SpellPoint_Img" ).GetComponent<PackedSprite>();
            PUP_SpellPoint_Text = GameObject.Find( "10_PUP_SpellPoint_Text" ).GetComponent<SpriteText>();
            PUP_MaxSpellPoint_Text = GameObject.Find( "11_PUP_MaxSpellPoint_Text" ).GetComponent<SpriteText>();

            //Unit_Button
            for(int i = 0; i < PUP_Unit_Button.Length; i++) {
                // Unit button names start at 20, so index 0 finds "20_PUP_Unit_Button".
                PUP_Unit_Button[i] = GameObject.Find( (i + 20) + "_PUP_Unit_Button" ).GetComponent<UIButton>();
                PUP_Unit_Button[i].SetValueChangedDelegate( MainPlay_Button_Delegate );
                // GetComponentsInChildren includes the button's own transform and, by default,
                // only active children; children are matched by exact name, and a name that is not
                // found leaves that array slot unchanged.
                Transform[] GamePlay_Child_List2 = PUP_Unit_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach(Transform _Child2 in GamePlay_Child_List2) {
                    if(_Child2.name.Equals( "UnitIcon_Img" )) {
                        PUP_UnitIcon_Img[i] = _Child2.GetComponent<PackedSprite>();
                    } else if(_Child2.name.Equals( "Use_Battery_Text" )) {
                        PUP_Use_Battery_Text[i] = _Child2.GetComponent<SpriteText>();
                    } else if(_Child2.name.Equals( "UnitLock_Img" )) {
                        PUP_UnitLock_Img[i] = _Child2.GetComponent<PackedSprite>();
                    } else if(_Child2.name.Equals( "UnitCoolTime_Img" )) {
                        PUP_UnitCoolTime_Img[i] = _Child2.GetComponent<PackedSprite>();
                        // Each cooldown image's UVs are stored per button, once, at creation time.
                        Unit_CoolTime_Rect[i] = PUP_UnitCoolTime_Img[i].GetUVs();
                    }
                }
            }

            //Skill_Button
            for(int i = 0; i < PUP_Skill_Button.Length; i++) {
                // Skill button names start at 40, so index 0 finds "40_PUP_Skill_Button".
                PUP_Skill_Button[i] = GameObject.Find( (i + 40) + "_PUP_Skill_Button" ).GetComponent<UIButton>();
                PUP_Skill_Button[i].SetValueChangedDelegate( MainPlay_Button_Delegate );
                Transform[] GamePlay_Child_List3 = PUP_Skill_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach(Transform _Child3 in GamePlay_Child_List3) {
                    if(_Child3.name.Equals( "Skill_Img" )) {
                        PUP_Skill_Img[i] = _Child3.GetComponent<PackedSprite>();
                    } else if(_Child3.name.Equals( "Use_Robovitan_Text" )) {
                        PUP_Use_Robovitan_Text[i] = _Child3.GetComponent<SpriteText>();
                    }
                }
            }

            //Z CNV 아이템 버튼
            PUP_Left_Button = GameObject.Find( "50_PUP_Left_Button" ).GetComponent<UIButton>();
            PUP_Left_Button.SetValueChangedDelegate( MainPlay_Button_Delegate );
            PUP_Right_Button = GameObject.Find( "51_PUP_Right_Button" ).GetComponent<UIButton>();
            PUP_Right_Button.SetValueChangedDelegate( MainPlay_Button_Delegate );
            Left_Button_Img = GameObject.Find( "Left_Button_Img" ).GetComponent<PackedSprite>();
            Right_Button_Img = GameObject.Find( "Right_Button_Img" ).GetComponent<PackedSprite>();
        }
        Play_Control_UI_Panel.BringIn();
    }
    
    /// <summary>
    /// Computes the summon and spell point maxima from base data, equipped chipsets and ability
    /// grades, zeroes both current values and all cooldowns, then fills the unit and skill buttons;
    /// it needs Play_Control_UI_Panel_Open first.
    /// </summary>
    void Play_Control_UI_Setting () {
        //Summon_Point Setting
        Summon_Max_Point = _G._I.AraleData[9];
        for(int i = 0; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot.Length; i++) {
            if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] == 6) {
                // Each chipset slot holding item 6 adds ItemData[5,1] plus ItemData[5,2] for each
                // point of its grade plus Ability_Chipset_Up. For example, with base 100, one such
                // slot at grade 2, Ability_Chipset_Up 1, and ItemData values 10 and 5, it adds 10
                // + 5 * 3 = 25, giving 125.
                Summon_Max_Point += (_G._I.ItemData[5, 1] + _G._I.ItemData[5, 2] * (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[i] + Ability_Chipset_Up));
            }
        }
        // Ability grade slot 6 adds AbilityData[6,3] per grade; grade 3 at 4 per grade takes the
        // example above to 137.
        Summon_Max_Point += _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[6] * _G._I.AbilityData[6, 3];
        Summon_Point = 0;
        // The bar width is integer math on a 21-unit width, so 68 of 137 points gives 68 * 21 /
        // 137 = 10; the current value was just zeroed, so the bar starts at width 0.
        PUP_Summon_Point_Img.SetSize( ( int )Summon_Point * 21 / ( int )Summon_Max_Point, 10 );
        PUP_Summon_Point.Text = "" + ( int )Summon_Point;
        PUP_Summon_Max_Point.Text = "/" + ( int )Summon_Max_Point;

        //SpellPoint Setting
        MaxSpellPoint = _G._I.AraleData[12];
        for(int i = 0; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot.Length; i++) {
            if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] == 8) {
                // Uses the same formula as the summon maximum, but with chipset item 8, ItemData
                // row 7, base AraleData[12] and ability grade slot 9.
                MaxSpellPoint += (_G._I.ItemData[7, 1] + _G._I.ItemData[7, 2] * (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[i] + Ability_Chipset_Up));
            }
        }
        MaxSpellPoint += _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[9] * _G._I.AbilityData[9, 3];
        SpellPoint = 0;
        PUP_SpellPoint_Img.SetSize( ( int )SpellPoint * 21 / ( int )MaxSpellPoint, 10 );
        PUP_SpellPoint_Text.Text = "" + ( int )SpellPoint;
        PUP_MaxSpellPoint_Text.Text = "/" + ( int )MaxSpellPoint;

        //Time Setting
        oldSummonPoint_Time = 0;
        oldSpellPointTime = 0;
        // Cooldowns are cleared along with the point timers, so no unit starts a stage cooling
        // down.
        for(int i = 0; i < Unit_CoolTime.Length; i++) {
            Unit_CoolTime[i] = 0f;
        }

        //Unit_Button
        for(int i = 0; i < PUP_Unit_Button.Length; i++) {
            // Icon animations step by two per button, so button 3 plays animation 6.
            PUP_UnitIcon_Img[i].PlayAnim( 0 + i * 2 );
            //잠금 일 때
            if(_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] == 100) {
                PUP_UnitLock_Img[i].renderer.enabled = false;
                PUP_Use_Battery_Text[i].Text = "" + _G._I.UnitData[i, 0];
                PUP_UnitCoolTime_Img[i].renderer.enabled = false;
            } else if(_G._I.SaveData[_G._I.Slot_Index].Unit_Lock[i] == 0) {
                PUP_UnitLock_Img[i].renderer.enabled = true;
                PUP_Use_Battery_Text[i].Text = "";
                PUP_UnitCoolTime_Img[i].renderer.enabled = false;
            } else {
                PUP_UnitLock_Img[i].renderer.enabled = true;
                PUP_Use_Battery_Text[i].Text = "";
                PUP_UnitCoolTime_Img[i].renderer.enabled = false;
            }
        }

        //Skill_Button
        for(int i = 0; i < PUP_Skill_Button.Length; i++) {
            // Skill slot -1 plays animation 24 and slot 0 plays 25, both with no cost shown; a
            // skill id n of 1 or more plays animation n - 1 + 12 and shows SkillData[n - 1, 2], so
            // id 3 plays 14 and reads SkillData[2, 2].
            if(_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] == -1) {
                PUP_Skill_Img[i].PlayAnim( 24 );
                PUP_Use_Robovitan_Text[i].Text = "";
            } else if(_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] == 0) {
                PUP_Skill_Img[i].PlayAnim( 25 );
                PUP_Use_Robovitan_Text[i].Text = "";
            } else {
                PUP_Skill_Img[i].PlayAnim( (_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] - 1) + 12 );
                PUP_Use_Robovitan_Text[i].Text = "" + _G._I.SkillData[(_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] - 1), 2];
            }
        }
    }

    void Play_Random_UI_Panel_Open () {
        // Same create-once pattern; select button names start at 2, so index 0 finds
        // "2_PRU_Select_Button".
        if(Play_Random_UI_Panel == null) {
            GameObject GO_Play_Random_UI_Panel = Instantiate( Resources.Load( "0_Prefab/2_MainPlay_Prefab/Play_Random_UI_Panel" ) as GameObject ) as GameObject;
            GO_Play_Random_UI_Panel.name = "Play_Random_UI_Panel";
            Play_Random_UI_Panel = GameObject.Find( "Play_Random_UI_Panel" ).GetComponent<UIPanel>();
            Play_Random_UI_Panel.transform.parent = GameObject.Find( "1_UI_Object" ).transform;
            
            //Select_Button
            for(int i = 0; i < PRU_Select_Button.Length; i++) {
                PRU_Select_Button[i] = GameObject.Find( ( i + 2) + "_PRU_Select_Button" ).GetComponent<UIButton>();
                PRU_Select_Button[i].SetValueChangedDelegate( MainPlay_Button_Delegate );
                Transform[] GamePlay_Child_List2 = PRU_Select_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach(Transform _Child2 in GamePlay_Child_List2) {
                    // Children are matched by exact name, the same way as in the unit buttons,
                    // filling the icon and skill image arrays at the button's index.
                    if(_Child2.name.Equals( "0_UnitIcon_Img" )) {
                        PRU_UnitIcon_Img[i] = _Child2.GetComponent<PackedSprite>();
                    } else if(_Child2.name.Equals( "1_Skill_Img" )) {
                        Skill_Img[i] = _Child2.GetComponent<PackedSprite>();
                    }
                }
            }
        }
        Play_Random_UI_Panel.BringIn();
        // On every open, each select button is put at x 110, deactivated, and both of its images
        // are hidden, so the row always starts empty.
        for(int i = 0; i < PRU_Select_Button.Length; i++) {
            PRU_Select_Button[i].transform.localPosition = new Vector3( 110f, PRU_Select_Button[i].transform.localPosition.y, PRU_Select_Button[i].transform.localPosition.z );
            PRU_Select_Button[i].gameObject.SetActive( false );
            PRU_UnitIcon_Img[i].renderer.enabled = false;
            Skill_Img[i].renderer.enabled = false;
        }
    }
    
    void Pause_Panel_Open () {
        // Same create-once pattern, holding only the exit and resume buttons.
        if(Pause_Panel == null) {
            GameObject GO_Pause_Panel = Instantiate( Resources.Load( "0_Prefab/2_MainPlay_Prefab/Pause_Panel" ) as GameObject ) as GameObject;
            GO_Pause_Panel.name = "Pause_Panel";
            Pause_Panel = GameObject.Find( "Pause_Panel" ).GetComponent<UIPanel>();
            Pause_Panel.transform.parent = GameObject.Find( "1_UI_Object" ).transform;

            //Pause
            PAP_EXIT_Button = GameObject.Find( "2_PAP_EXIT_Button" ).GetComponent<UIButton>();
            // Exit and resume both report to the shared MainPlay_Button_Delegate, like the other
            // play buttons.
            PAP_EXIT_Button.SetValueChangedDelegate( MainPlay_Button_Delegate );
            PAP_Resume_Button = GameObject.Find( "3_PAP_Resume_Button" ).GetComponent<UIButton>();
            PAP_Resume_Button.SetValueChangedDelegate( MainPlay_Button_Delegate );
        }
        Pause_Panel.BringIn();
    }
}
