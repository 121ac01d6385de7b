using System;

using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour {

    #region - 구매 및 업그레이드 -

    /// <summary>
    /// Upgrade panel, loaded once and cached in Senbe_Upgrade_Panel. Level-up and buy are hidden on
    /// every open, so they stay hidden until something else activates them.
    /// </summary>
    void Senbe_Lap_Panel_Open() {
        // 강화 패널 프리팹을 최초 한번만 읽어서 화면에 출력한다
        if (Senbe_Upgrade_Panel == null) {
            Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Senbe_Upgrade_Panel") as GameObject).name = "Senbe_Upgrade_Panel";
            Senbe_Upgrade_Panel = GameObject.Find("Senbe_Upgrade_Panel").GetComponent<UIPanel>();
            Senbe_Upgrade_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            // 데이터 참조--------------------------------------------------------------------
            SLP_InfoBG_0_Img = GameObject.Find("0_SLP_InfoBG_0_Img").GetComponent<PackedSprite>();           // 강화용 어라레 출력 간단 배경 0
            SLP_InfoBG_1_Img = GameObject.Find("0_SLP_InfoBG_1_Img").GetComponent<PackedSprite>();           // 강화용 어라레 출력 간단 배경 1

            SLP_LevelUp_Button = GameObject.Find("2_SLP_LevelUp_Button").GetComponent<UIButton>();            // 강화 패널, 레벨업 버튼
            SLP_LevelUp_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            SLP_Buy_Button = GameObject.Find("2_2_SLP_Buy_Button").GetComponent<UIButton>();                  // 강화 패널, 구매 버튼
            SLP_Buy_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            SLP_Max_ButtonImg = GameObject.Find("2_1_SLP_Max_Button").GetComponent<PackedSprite>();           // MAX 글자
            // The MAX label is hidden only when the prefab is first loaded, not on later opens.
            SLP_Max_ButtonImg.renderer.enabled = false;

            // 정보창
            SLP_Info_SkillName_Img = GameObject.Find("4_0_SLP_Info_SkillName_Img").GetComponent<PackedSprite>();              // 스킬 이름
            SLP_Info_SkillInfo_Img = GameObject.Find("4_1_SLP_Info_SkillInfo_Img").GetComponent<PackedSprite>();              // 스킬 정보
            SLP_Info_SkillRobo_0_Img = GameObject.Find("4_2_SLP_Info_SkillRobo_0_Img").GetComponent<PackedSprite>();          // 스킬로보 표시 이미지
            SLP_Info_SkillRobo_1_Text = GameObject.Find("4_3_SLP_Info_SkillRobo_1_Text").GetComponent<SpriteText>();          // 0 : 이 스킬은 아라레 로보()와만 함께 할 수 있습니다.  1 : () 는 로보 타입 
            SLP_Info_AbilityInfo_Img = GameObject.Find("4_5_SLP_Info_AbilityInfo_Img").GetComponent<PackedSprite>();          // 어빌리티 정보

            for (int i = 0; i < SLP_BagKind_Button.Length; i++) {
                // Name prefixes continue the prefab numbering: bag kind from 3, bag from 5, price
                // 17, ability from 20.
                SLP_BagKind_Button[i] = GameObject.Find((i+3) + "_SLP_BagKind_Button").GetComponent<UIButton>();          // 스킬탭, 어빌리티탭 버튼
                SLP_BagKind_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
            }

            for (int i = 0; i < SLP_Bag_Button.Length; i++) {
                SLP_Bag_Button[i] = GameObject.Find((i+5) + "_SLP_Bag_Button").GetComponent<UIButton>();
                SLP_Bag_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] ts = SLP_Bag_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform t in ts) {
                    if (t.name.Equals("Skill_Img")) {
                        SLP_Skill_Img[i] = t.GetComponent<PackedSprite>();                                    // 어라레가 소유한 스킬 이미지 셋팅
                    }
                    else if (t.name.Equals("Bag_Select_Img")) {
                        SLP_Bag_Select_Img[i] = t.GetComponent<PackedSprite>();                               // 스킬 선택 이미지 셋팅
                    }
                    else if (t.name.Equals("Grade_Text")) {                                                  // 어라레가 소유한 스킬 이미지 그레이드 수치 셋팅
                        SLP_Grade_Text[i] = t.GetComponent<SpriteText>();
                    }
                }
            }

                // 강화 비용 -----------------------------------------------------------------               
            SLP_SkillUP_Pirce_Text = GameObject.Find("17_SLP_SkillUP_Pirce_Text").GetComponent<SpriteText>();                          // 스킬강화 비용 (Tab 스킬 일때만)


            for (int i = 0; i < SLP_Ability_Button.Length; i++) {
                SLP_Ability_Button[i] = GameObject.Find((i+20) + "_SLP_Ability_Button").GetComponent<UIButton>();                     // 어라레가 소유한 어빌리티 버튼
                SLP_Ability_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] ts = SLP_Ability_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform t in ts) {
                    if (t.name.Equals("Ability_Img")) {                                // 어라레가 소유한 어빌리티 이미지 셋팅
                        SLP_Ability_Img[i] = t.GetComponent<PackedSprite>();
                    }
                    else if (t.name.Equals("Ability_Select_Img")) {                    // 어라레가 소유한 어빌리티 선택 이미지 셋팅
                        SLP_Ability_Select_Img[i] = t.GetComponent<PackedSprite>();
                    }
                    else if (t.name.Equals("Ability_Level_Text")) {                     // 어라레가 소유한 어빌리티 이미지 그레이드 수치 셋팅
                        Ability_Level_Text[i] = t.GetComponent<SpriteText>();
                    }
                }
            }

        }
        // UI 연출 -----------------------------------------------------------
        Senbe_Upgrade_Panel.BringIn();

        // 버튼 Off
        SLP_LevelUp_Button.gameObject.SetActive(false);
        SLP_Buy_Button.gameObject.SetActive(false);
    }
    void Senbe_Lap_Setting() {

        #region - 리셋 -

        // 0 shows the skill background, any other value the ability one. Senbe_S_A_Bag_Setting
        // only acts on exactly 0 or 1, so any other value changes the background but leaves the
        // bag as it was.
        if (SLP_Choice_Index == 0) {                    // 강화창 인포 초기화
            SLP_InfoBG_0_Img.renderer.enabled = true;                           // 강화창 인포 "스킬" 초기화
            SLP_InfoBG_1_Img.renderer.enabled = false;                          // 강화창 인포 "어빌리티" 

        }
        else {
            SLP_InfoBG_0_Img.renderer.enabled = false;                          // 강화창 인포 "스킬"
            SLP_InfoBG_1_Img.renderer.enabled = true;                           // 강화창 인포 "어빌리티" 초기화

        }
        // 인포 초기화----------------------------------
        SLP_Info_SkillName_Img.renderer.enabled = false;                        // 스킬 이름
        SLP_Info_SkillInfo_Img.renderer.enabled = false;                        // 스킬 정보
        SLP_Info_SkillRobo_0_Img.renderer.enabled = false;                      // 스킬로보 표시 이미지
        SLP_Info_SkillRobo_1_Text.renderer.enabled = false;                     // 로보 탑재 표시 텍스트

        SLP_Info_AbilityInfo_Img.renderer.enabled = false;                      // 어빌리티 정보

        

        // 강화 비용 초기화
        SLP_SkillUP_Pirce_Text.Text = string.Empty;                             // 기존에 나타나 있던 강화 비용 초기화
        //-------------------------------------------
        for (int i = 0; i < SLP_Bag_Select_Img.Length; i++) {
            // Clears selection marks from an earlier visit, matching SLP_Bag_Index = -1 below.
            SLP_Bag_Select_Img[i].renderer.enabled = false;                     // 소유 스킬 이미지 배경 초기화
        }


        for (int i = 0; i < SLP_Ability_Select_Img.Length; i++) {
            SLP_Ability_Select_Img[i].renderer.enabled = false;                     // 소유 어빌리티 이미지 배경 초기화
        }

        for (int i = 0; i < Ability_Level_Text.Length; i++) {
            // Ability_Level_Text is indexed alongside SLP_Ability_Button in the bag pass, so the
            // two arrays need the same length.
            Ability_Level_Text[i].renderer.enabled = false;                        // 기존에 띄워져 있던 글자 초기화
        }

        #endregion

        // Must run after the reset above. It re-enables only the parts the current tab needs.
        Senbe_S_A_Bag_Setting();
    }
    void Senbe_S_A_Bag_Setting() {

        // -1 means no skill or ability is chosen for upgrade.
        SLP_Bag_Index = -1;                         // 강화 슬롯 초기화

        if (SLP_Choice_Index == 0) {                // 강화하고자 하는 인덱스가 스킬일때

            for (int i = 0; i < SLP_Ability_Button.Length; i++) {                           // 소유 어빌리티 화면에서 치우기
                SLP_Ability_Button[i].gameObject.SetActive(false);
                SLP_Ability_Img[i].renderer.enabled = false;
                Ability_Level_Text[i].renderer.enabled = false;
            }

            for (int j = 0; j < SLP_Bag_Button.Length; j++) {                               // 스킬 이미지 초기화

                SLP_Bag_Button[j].gameObject.SetActive(true);                               // 소유 스킬 버튼 활성화

                // Skill frames follow the equip bag rule: frame j when unlocked, j + 12 when
                // locked.
                SLP_Skill_Img[j].renderer.enabled = true;                                   // 어라레가 소유한 스킬 이미지 셋팅

                // 데이터 載-------------------------------------------------------
                if (_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Bag[j] > 0) {                    // 스킬 버튼이 잠겨있지 않다면
                    SLP_Skill_Img[j].PlayAnim(j);                                                 // 스킬 출력
                    // The grade renderer is not toggled on this path. Locked entries are blanked
                    // by setting an empty string instead.
                    SLP_Grade_Text[j].Text = "+" + _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[j];   // 그레이드 출력   
                }
                else {                                                                  // 스킬 버튼이 잠겨있다면
                    SLP_Skill_Img[j].PlayAnim(j + 12);                                          // 스킬 잠금 이미지 출력
                    SLP_Grade_Text[j].Text = string.Empty;                                      // 그레이드 미개방
                }
            }
        }
        else if (SLP_Choice_Index == 1) {           // 강화하고자 하는 인덱스가 어빌리티일때

            for (int i = 0; i < SLP_Ability_Button.Length; i++) {                           // 어빌 버튼 초기화
                SLP_Ability_Button[i].gameObject.SetActive(true);                               // 소유 어빌리티 버튼 활성화
                
                SLP_Ability_Img[i].renderer.enabled = true;                                     // 소유 어빌리티 출력
                // Plays the unlocked frame first. A locked ability then overrides it with a frame
                // offset by the ability button count. With 6 buttons, locked ability 2 plays frame
                // 8. Unlike skills, this offset changes if the button count changes.
                SLP_Ability_Img[i].PlayAnim(i);                                                 // 소유 어빌 이미지 출력
                Ability_Level_Text[i].renderer.enabled = true;                                  // 그레이드 수치 표시

                if(_G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Bag[i] == 0) {                // 어빌 이미지 잠금 버튼
                    SLP_Ability_Img[i].PlayAnim(i + SLP_Ability_Button.Length);
                }
                // Shows the current level over _G._I.AbilityData[i, 1], for example "3/10". It is
                // written for locked abilities too.
                Ability_Level_Text[i].Text = _G._I.SaveData[_G._I.Slot_Index].Arale_Ability_Grade_Bag[i] + "/" + _G._I.AbilityData[i, 1];
            }
            for (int i = 0; i < SLP_Bag_Button.Length; i++) {                               // 스킬 버튼 초기화
                    // Skill buttons are deactivated, not just hidden, so they take no input on the
                    // ability tab.
                    SLP_Bag_Button[i].gameObject.SetActive(false);                              // 버튼 비활성화
                    SLP_Skill_Img[i].renderer.enabled = false;                                  // 이미지 비활성화
                    SLP_Grade_Text[i].Text = string.Empty;                                      // 그레이드 출력 없음
                
            }
        }
    }

    /// <summary>
    /// Upgrade warning popup, loaded once and reused. This method does not choose between the AP
    /// and Gold note images.
    /// </summary>
    void Senbe_Upgrade_Buy_Warning_Panel_Open() {

        if (Senbe_Upgrade_Buy_Warning_Panel == null) {
            Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Senbe_Upgrade_Buy_Warning_Panel") as GameObject).name = "Senbe_Upgrade_Buy_Warning_Panel";
            Senbe_Upgrade_Buy_Warning_Panel = GameObject.Find("Senbe_Upgrade_Buy_Warning_Panel").GetComponent<UIPanel>();
            Senbe_Upgrade_Buy_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            SUW_AP_Note_Img = GameObject.Find("1_SUW_AP_Note_Img").GetComponent<PackedSprite>();                              // 강화 수치에 따른 문구
            SUW_Gold_Note_Img = GameObject.Find("1_SUW_Gold_Note_Img").GetComponent<PackedSprite>();                          // 강화 수치에 따른 문구
            SUW_OK_Button = GameObject.Find("2_SUW_OK_Button").GetComponent<UIButton>();                                      // 구매 창 닫기
            SUW_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

        }
        // UI 연출 -----------------------------------------------------------
        Senbe_Upgrade_Buy_Warning_Panel.BringIn();
        //----------------------------------------------------------------------
    }
    #endregion

}
