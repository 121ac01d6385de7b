using System;

using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour {

    #region - 장비 -
    /// <summary>
    /// Loads the equip panel prefab only on the first open. Later opens reuse the cached panel and
    /// only replay BringIn and ChipsetEmptyOrder.
    /// </summary>
    void Senbe_Equip_Panel_Open() {
        // 장비 패널 프리팹을 최초 한번만 읽어서 화면에 출력한다
        if (Senbe_Equip_Panel == null) {
            // Instantiate names the copy with a "(Clone)" suffix. The rename is what lets the Find
            // on the next line locate it.
            Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Senbe_Equip_Panel") as GameObject).name = "Senbe_Equip_Panel";
            Senbe_Equip_Panel = GameObject.Find("Senbe_Equip_Panel").GetComponent<UIPanel>();
            // The panel is parented under 1_UI_Object after lookup. Every Find in this block
            // searches the whole scene, so these child names must be unique among active objects.
            Senbe_Equip_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            // 데이터 참조--------------------------------------------------------------------
            SEP_InfoBG_1_Img = GameObject.Find("0_SEP_InfoBG_1_Img").GetComponent<PackedSprite>();               // 어라레 출력용 간단히 들어있는 이미지 InfoBG_1
            SEP_InfoBG_2_Img = GameObject.Find("0_SEP_InfoBG_2_Img").GetComponent<PackedSprite>();               // 어라레 출력용 간단히 들어있는 이미지 InfoBG_2

            // 잠금 슬롯 4개-
            SEP_Lock_0_Img = GameObject.Find("0_SEP_Lock_0_Img").GetComponent<PackedSprite>();                    // 슬롯 0 : 칩셋 3번째
            SEP_Lock_1_Img = GameObject.Find("0_SEP_Lock_1_Img").GetComponent<PackedSprite>();                    // 슬롯 1 : 칩셋 4번째
            SEP_Lock_2_Img = GameObject.Find("0_SEP_Lock_2_Img").GetComponent<PackedSprite>();                    // 슬롯 2 : 스킬 3번째
            SEP_Lock_3_Img = GameObject.Find("0_SEP_Lock_3_Img").GetComponent<PackedSprite>();                    // 슬롯 3 : 스킬 4번째

            // 칩셋,스킬탭 버튼
            SEP_AllSelect_Img[0] = GameObject.Find("9_SEP_ChipsetAll_Select_Img").GetComponent<PackedSprite>();   // 칩셋탭-칩셋탭을 선택한 상태면 이미지 출력
            SEP_AllSelect_Img[1] = GameObject.Find("10_SEP_SkillAll_Select_Img").GetComponent<PackedSprite>();    // 스킬탭-스킬탭을 선택한 상태면 이미지 출력

            // 장착 코스튬 - 칩셋
            for (int i = 0; i < SEP_Chipset_Button.Length; i++) {
                // Button names carry fixed prefab prefixes: chipset from 1, skill from 5, bag kind
                // from 9, bag from 11, arrows 23 and 24, page icon 25. Changing an array length
                // means renaming the prefab objects to match.
                SEP_Chipset_Button[i] = GameObject.Find((i+1) + "_SEP_Chipset_Button").GetComponent<UIButton>();
                SEP_Chipset_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                // GetComponentsInChildren also returns the button's own transform. If a child with
                // an expected name is missing, that array entry is never assigned here, and
                // Senbe_Equip_Setting will touch its renderer.
                Transform[] ts = SEP_Chipset_Button[i].gameObject.GetComponentsInChildren<Transform>();        // (해당 버튼의 안에있는 이미지)찾기
                foreach (Transform trans in ts) {
                    if (trans.name.Equals("Chipset_Img")) {             // 이미지 셋팅
                        SEP_EQ_Chipset_Img[i] = trans.GetComponent<PackedSprite>();
                    }
                    else if (trans.name.Equals("Chipset_Select_Img")) { // 선택 이미지 셋팅
                        SEP_EQ_Chipset_Select_Img[i] = trans.GetComponent<PackedSprite>();
                    }
                    else if (trans.name.Equals("Grade_Text")) {       // 칩셋 이미지 그레이드
                        SEP_EQ_Chipset_Text[i] = trans.GetComponent<SpriteText>();
                    }
                }
            }

            // 정보창
            SEP_Info_ChipseInfo_Img = GameObject.Find("4_SEP_Info_ChipseInfo_Img").GetComponent<PackedSprite>();  // 칩셋정보
            SEP_Info_SkillInfo_Img = GameObject.Find("7_SEP_Info_SkillInfo_Img").GetComponent<PackedSprite>();    // 스킬정보
            SEP_Info_SkillRobo_0_Img = GameObject.Find("8_SEP_Info_SkillRobo_0_Img").GetComponent<PackedSprite>();// 스킬로보 표시 이미지
            SEP_Info_SkillRobo_1_Text = GameObject.Find("8_SEP_Info_SkillRobo_1_Text").GetComponent<SpriteText>(); // 0 : 이 스킬은 아라레 로보()와만 함께 할 수 있습니다.  1 : () 는 로보 타입 

            // 장착 코스튬 - 스킬
            for (int i = 0; i < SEP_Skill_Button.Length; i++) {
                SEP_Skill_Button[i] = GameObject.Find((i+5) + "_SEP_Skill_Button").GetComponent<UIButton>();
                SEP_Skill_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] ts = SEP_Skill_Button[i].gameObject.GetComponentsInChildren<Transform>();        // (해당 버튼의 안에있는 이미지)찾기
                foreach (Transform trans in ts) {
                    if (trans.name.Equals("Skill_Img")) {                   // 이미지 셋팅
                        SEP_EQ_Skill_Img[i] = trans.GetComponent<PackedSprite>();
                    }
                    else if (trans.name.Equals("Skill_Select_Img")) {     // 선택 이미지 셋팅
                        SEP_EQ_Skill_Select_Img[i] = trans.GetComponent<PackedSprite>();
                    }
                    else if (trans.name.Equals("Grade_Text")) {           // 스킬 이미지 그레이드
                        SEP_EQ_Skill_Text[i] = trans.GetComponent<SpriteText>();
                    }
                }
            }

            // 탭 버튼-
            for (int i = 0; i < SEP_BagKind_Button.Length; i++) {
                SEP_BagKind_Button[i] = GameObject.Find((i+9) + "_SEP_BagKind_Button").GetComponent<UIButton>();
                SEP_BagKind_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] ts = SEP_BagKind_Button[i].gameObject.GetComponentsInChildren<Transform>();        // (해당 버튼의 안에있는 이미지)찾기
                foreach (Transform trans in ts) {
                    if (trans.name.Equals("SEP_BagKind_Off_Img")) {
                        SEP_BagKind_Off_Img[i] = trans.GetComponent<PackedSprite>();
                    }
                }
            }

            // 소유 코스튬
            for (int i = 0; i < SEP_Bag_Button.Length; i++) {
                SEP_Bag_Button[i] = GameObject.Find((i+11) + "_SEP_Bag_Button").GetComponent<UIButton>();
                SEP_Bag_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] ts = SEP_Bag_Button[i].gameObject.GetComponentsInChildren<Transform>();        // (해당 버튼의 안에있는 이미지)찾기
                foreach (Transform trans in ts) {
                    if (trans.name.Equals("Chipset_Img")) {                         // 어라레가 소유한 칩셋 이미지 셋팅
                        SEP_Chipset_Img[i] = trans.GetComponent<PackedSprite>();
                    }
                    else if (trans.name.Equals("Skill_Img")) {                      // 어라레가 소유한 스킬 이미지 셋팅
                        SEP_Skill_Img[i] = trans.GetComponent<PackedSprite>();
                    }
                    else if (trans.name.Equals("Bag_Select_Img")) {                 // 어라레가 소유한 스킬&칩셋 선택 이미지 셋팅
                        Bag_Select_Img[i] = trans.GetComponent<PackedSprite>();
                    }
                    else if (trans.name.Equals("Bag_Select_1_Img")) {               // 기존에 장착한 어라레 스킬or칩셋 선택할 시 출력할 1번 장착 표기 이미지
                        Bag_Select_1_Img[i] = trans.GetComponent<PackedSprite>();
                    }
                    else if (trans.name.Equals("Equip_Text")) {                     // 장착 표시
                        SEP_Equip_Text[i] = trans.GetComponent<PackedSprite>();
                    }
                    else if (trans.name.Equals("Grade_Text")) {                     // 어라레가 소유한 스킬 or 칩셋 이미지 그레이드
                        SEP_Grade_Text[i] = trans.GetComponent<SpriteText>();
                    }
                }
            }

            // 소유 코스튬 페이지 좌우 화살표 버튼
            SEP_LR_Button[0] = GameObject.Find("23_SEP_Left_Button").GetComponent<UIButton>();
            SEP_LR_Button[0].SetValueChangedDelegate(MainMenu_Button_Delegate);
            SEP_LR_Button[1] = GameObject.Find("24_SEP_Right_Button").GetComponent<UIButton>();
            SEP_LR_Button[1].SetValueChangedDelegate(MainMenu_Button_Delegate);

            // 페이지 순서 출력
            SEP_PageIcon_Img = GameObject.Find("25_SEP_PageIcon_Img").GetComponent<PackedSprite>();
        }

        // UI 연출 -----------------------------------------------------------
        Senbe_Equip_Panel.BringIn();
        // Runs on every open, not only when the prefab is first loaded.
        ChipsetEmptyOrder();
        //----------------------------------------------------------------------
    }
    /// <summary>
    /// Slot values use -1 for locked, 0 for empty, and a positive item number otherwise. The sprite
    /// frame is that number minus one. The skill arrays are indexed by the chipset loop counter, so
    /// Arale_Skill_Slot, Arale_Skill_Grade_Slot and the skill UI arrays must be at least as long as
    /// Arale_Chipset_Slot.
    /// </summary>
    void Senbe_Equip_Setting() {                                                                    // 초기 설정
        // 스킬 탭 : 인포창 예외처리
        if (SEP_BagKind_Index == 0) {                    // 칩셋탭
            // Tab 0 is chipset, any other value is skill. Only the chipset tab pages, so the
            // arrows and page icon are hidden on the skill tab.
            SEP_InfoBG_1_Img.renderer.enabled = true;                       // 칩셋 장착용 간단하게 들어가있는 이미지
            SEP_InfoBG_2_Img.renderer.enabled = false;                      // 스킬 장착용 간단하게 들어가있는 이미지
            
            SEP_BagKind_Off_Img[0].renderer.enabled = false;                // 칩셋 off 

            SEP_BagKind_Off_Img[1].renderer.enabled = true;                 // 스킬 off -

            SEP_LR_Button[0].gameObject.SetActive(true);                    // 소유 코스튬 페이지 전환 버튼(좌)
            SEP_LR_Button[1].gameObject.SetActive(true);                    // 소유 코스튬 페이지 전환 버튼(우)

            SEP_PageIcon_Img.renderer.enabled = true;                       // 페이지 이미지 숫자판
        }
        else {
            SEP_InfoBG_1_Img.renderer.enabled = false;                      // 칩셋 장착용 간단하게 들어가있는 이미지
            SEP_InfoBG_2_Img.renderer.enabled = true;                       // 스킬 장착용 간단하게 들어가있는 이미지
            
            SEP_BagKind_Off_Img[0].renderer.enabled = true;                 // 칩셋 off 

            SEP_BagKind_Off_Img[1].renderer.enabled = false;                // 스킬 off -

            SEP_LR_Button[0].gameObject.SetActive(false);                   // 소유 코스튬 페이지 전환 버튼(좌)
            SEP_LR_Button[1].gameObject.SetActive(false);                   // 소유 코스튬 페이지 전환 버튼(우)

            SEP_PageIcon_Img.renderer.enabled = false;                      // 페이지 이미지 숫자판
        }
        //------------------

        for (int i = 0; i < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot.Length; i++) {
            // 칩셋 장착 슬롯 초기 설정---------------------------------------------------------
            if (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] == -1 || _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] == 0) {
                // Both -1 (locked) and 0 (empty) hide the image and grade. The lock overlay below
                // is decided separately.
                SEP_EQ_Chipset_Img[i].renderer.enabled = false;                                 // 칩셋 장착 슬롯 이미지 On/Off
                SEP_EQ_Chipset_Text[i].renderer.enabled = false;                                // 칩셋 장착 이미지 그레이드 켜기/끄기
            }
            else {
                SEP_EQ_Chipset_Img[i].renderer.enabled = true;                                  // 칩셋 장착 슬롯 이미지 On/Off
                SEP_EQ_Chipset_Text[i].renderer.enabled = true;                                 // 칩셋 장착 이미지 그레이드 켜기/끄기
                // Item number 3 plays frame 2. Frame 0 belongs to item 1 because value 0 means
                // empty.
                SEP_EQ_Chipset_Img[i].PlayAnim(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[i] - 1);               // 장착 칩셋 출력
                SEP_EQ_Chipset_Text[i].Text = "+" + _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Slot[i];  // 장착 칩셋 그레이드 출력
            }

            // 스킬 장착 슬롯 초기 설정---------------------------------------------------------
            if (_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] == -1 || _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] == 0) {
                SEP_EQ_Skill_Img[i].renderer.enabled = false;                                 // 스킬 장착 슬롯 이미지 On/Off
                SEP_EQ_Skill_Text[i].renderer.enabled = false;                                // 스킬 장착 이미지 그레이드 켜기/끄기
            }
            else {
                SEP_EQ_Skill_Img[i].renderer.enabled = true;                                  // 스킬 장착 슬롯 이미지 On/Off
                SEP_EQ_Skill_Text[i].renderer.enabled = true;                                 // 스킬 장착 이미지 그레이드 켜기/끄기
                SEP_EQ_Skill_Img[i].PlayAnim(_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[i] - 1);                 // 장착 스킬 출력
                SEP_EQ_Skill_Text[i].Text = "+" + _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Slot[i];  // 장착 스킬 그레이드 출력
            }
            // Equipped-slot highlights are always cleared, pairing with SEP_Slot_Index = -1 below.
            SEP_EQ_Chipset_Select_Img[i].renderer.enabled = false;
            SEP_EQ_Skill_Select_Img[i].renderer.enabled = false;
        }

        // 장착 코스튬 이미지 관련----------------------------------------------------------------
        SEP_Info_ChipseInfo_Img.renderer.enabled = false;                                                // 칩셋 장착 이미지 Off
        SEP_Info_SkillInfo_Img.renderer.enabled = false;                                                 // 스킬 장착 이미지 Off
        SEP_Info_SkillRobo_0_Img.renderer.enabled = false;                                               // 로보 정보 이미지 Off
        SEP_Info_SkillRobo_1_Text.renderer.enabled = false;                                              // 로보 장착 표기 텍스트 Off

        #region - 장착부 잠긴 슬롯 강제 초기화 -

        // Only slot indices 2 and 3 have lock images. Lock_0 and Lock_1 follow chipset slots 2 and
        // 3, and Lock_2 and Lock_3 follow skill slots 2 and 3. Slots 0 and 1 are never drawn as
        // locked, and these arrays need at least 4 entries. Only -1 locks; an empty 0 shows
        // unlocked.
        if (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[2] == -1) SEP_Lock_0_Img.renderer.enabled = true;            // 장착 슬롯 0번 슬롯 잠금 OK
        else SEP_Lock_0_Img.renderer.enabled = false;                                                                       // 장착 슬롯 0번 슬롯 잠금 No

        if (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Slot[3] == -1) SEP_Lock_1_Img.renderer.enabled = true;            // 장착 슬롯 1번 슬롯 잠금 OK
        else SEP_Lock_1_Img.renderer.enabled = false;                                                                       // 장착 슬롯 1번 슬롯 잠금 No

        if (_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[2] == -1) SEP_Lock_2_Img.renderer.enabled = true;             // 장착 슬롯 2번 슬롯 잠금 OK
        else SEP_Lock_2_Img.renderer.enabled = false;                                                                       // 장착 슬롯 2번 슬롯 잠금 No

        if (_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Slot[3] == -1) SEP_Lock_3_Img.renderer.enabled = true;             // 장착 슬롯 3번 슬롯 잠금 OK
        else SEP_Lock_3_Img.renderer.enabled = false;                                                                       // 장착 슬롯 3번 슬롯 잠금 No

        #endregion

        // -1 means no equip slot is selected.
        SEP_Slot_Index = -1;                    // 선택 슬롯 초기화
        // Must be reset before Senbe_Equip_Bag_Setting, which reads the page index to pick bag
        // entries.
        SEP_BagPage_Index = 0;                  // 소유 코스튬 첫 페이지로 돌아가기

        Senbe_Equip_Bag_Setting();              // 소유 코스튬의 칩셋과 스킬 이미지 설정(그레이드 포함)
    }
    /// <summary>
    /// Redraws the bag for the current tab. It runs at setup and when the tab changes, and always
    /// drops any pending bag selection. On the chipset tab the page icon is moved once per button
    /// to x = 61.5 + page × 6.5, so page 2 sits at 74.5.
    /// </summary>
    void Senbe_Equip_Bag_Setting() {                                         // 초기 혹은 칩셋,스킬 소유 버튼 변환 시 설정
        for (int i = 0; i < SEP_Bag_Button.Length; i++) {

            // 탭 버튼 초기화----------------------------------------------
            if (SEP_BagKind_Index == 0) {           // 칩셋탭,스킬탭 버튼 Setting-----
                // 버튼 활성화 비활성화
                SEP_Bag_Button[i].renderer.enabled = true;                          // 버튼 출력
                // Every indicator is switched off first, so entries from a previous page or tab do
                // not linger. The data pass below only turns things back on.
                SEP_Chipset_Img[i].renderer.enabled = true;                         // 칩셋 이미지 : 출력
                SEP_Skill_Img[i].renderer.enabled = false;                          // 스킬 이미지 : 미출력
                Bag_Select_Img[i].renderer.enabled = false;                         // 칩셋,스킬 배경 버튼
                Bag_Select_1_Img[i].renderer.enabled = false;                       // 1번 장착중인 칩셋,스킬 버튼
                SEP_Equip_Text[i].renderer.enabled = false;                         // 장착 표시 Off
                SEP_Grade_Text[i].renderer.enabled = false;                         // 어라레가 장착한 스킬 이미지 그레이드 수치

                // 데이터 載 -------------------------------------------------
                if (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i + (SEP_BagPage_Index * SEP_Bag_Button.Length)] == 0) {          //칸이 비었다면
                    // The chipset bag is paged. Entry = button + page × button count, so with 12
                    // buttons, button 3 on page 1 reads entry 15. Nothing here bounds
                    // SEP_BagPage_Index, so Arale_Chipset_Bag and its equip and grade arrays must
                    // cover the last page.
                    SEP_Chipset_Img[i].renderer.enabled = false;                                                      // 칩셋 or 스킬 이미지 : 미탑재
                }
                else {
                    SEP_Chipset_Img[i].renderer.enabled = true;                                                       // 칩셋 or 스킬 이미지 : 탑재

                    // Same frame rule as the equip slots: bag value minus one.
                    SEP_Chipset_Img[i].PlayAnim(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[i + (SEP_BagPage_Index * SEP_Bag_Button.Length)] - 1);    //데이터에 담겨있는 순서대로 이미지 순서에 맞게 출력

                    // On the chipset tab the equip mark can only appear on a filled entry. On the
                    // skill tab it is checked even for locked skills.
                    if (_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Equip_Bag[i + (SEP_BagPage_Index * SEP_Bag_Button.Length)] == true) {  // 장착 표시
                        SEP_Equip_Text[i].renderer.enabled = true;                                                      // 장착 표시 On
                    }
                    SEP_Grade_Text[i].renderer.enabled = true;                                                              // 칩셋 이미지 그레이드
                    SEP_Grade_Text[i].Text = "+" + _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[i + (SEP_BagPage_Index * SEP_Bag_Button.Length)];    // 어라레가 장착한 칩셋 or 스킬 이미지 그레이드 수치
                }

                // 소유 코스튬 페이지 표시 --------------------------------------------
                SEP_PageIcon_Img.transform.localPosition = new Vector3((61.5f) + (SEP_BagPage_Index * 6.5f), -47.45f, -2f);
            }
            // 스킬사이드버튼
            else if (SEP_BagKind_Index == 1) {      // 스킬탭,칩셋탭 버튼 Setting-
                // 버튼 활성화 비활성화
                SEP_Bag_Button[i].renderer.enabled = false;                         // 버튼 출력
                // The skill tab has no paging. Entry i is read directly, and the bag button's own
                // renderer is hidden.
                SEP_Chipset_Img[i].renderer.enabled = false;                        // 칩셋 이미지 : 미출력
                SEP_Skill_Img[i].renderer.enabled = true;                           // 스킬 이미지 : 출력
                Bag_Select_Img[i].renderer.enabled = false;                         // 칩셋,스킬 배경 버튼
                Bag_Select_1_Img[i].renderer.enabled = false;                       // 1번 장착중인 칩셋,스킬 버튼
                SEP_Equip_Text[i].renderer.enabled = false;                         // 장착 표시 Off
                SEP_Grade_Text[i].renderer.enabled = false;                         // 어라레가 장착한 스킬 이미지 그레이드 수치

                // 데이터 載 -------------------------------------------------
                if (_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Bag[i] > 0) {          //스킬 버튼이 잠겨있지 않다면
                    // The frame comes from the bag position, not the stored value. The value only
                    // decides locked (0 or less) versus unlocked.
                    SEP_Skill_Img[i].PlayAnim(i);                                                           //스킬 출력

                    SEP_Grade_Text[i].renderer.enabled = true;                                              // 스킬 그레이드 수치 On
                    SEP_Grade_Text[i].Text = "+" + _G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Grade_Bag[i];    // 어라레가 장착한 칩셋 or 스킬 이미지 그레이드 수치
                }
                else {                                                                                  // 스킬 버튼이 잠겨있다면
                    // Locked art sits 12 frames after the unlocked art, so locked skill 3 plays
                    // frame 15. A locked skill never shows a grade.
                    SEP_Skill_Img[i].PlayAnim(i + 12);                                                      // 스킬 잠금 이미지 출력
                }

                if (_G._I.SaveData[_G._I.Slot_Index].Arale_Skill_Equip_Bag[i] == true) {    // 장착 표시
                    SEP_Equip_Text[i].renderer.enabled = true;                              // 장착 표시 On
                }
            }
        }

        // 칩셋 스킬 탭버튼 초기화---------------------------------------------------------
        for (int i = 0; i < SEP_AllSelect_Img.Length; i++) {
            // Tab highlight animations are stopped and their timers zeroed, so a tab switch starts
            // them from rest.
            SEP_AllSelect_Img[i].renderer.enabled = false;                               // 칩셋 or 스킬 탭 선택 표시 Off(Tab)
            SEP_AllSelect_AniCheck[i] = false;
            SEP_AllSelect_AniTime[i] = 0.0f;
        }

        // 기존에 저장해둔 어라레 장착 설정값 초기화 ---------------------------------------------------------------
        SEP_Bag_First_Check = false;
        // -1 means no bag entry is chosen, together with SEP_Bag_First_Check false. Any half-done
        // pick is dropped on every redraw.
        SEP_Bag_Slot_Index = -1;
    }
    /// <summary>
    /// Slot purchase popup, loaded once and reused. The note image frame is the language option, so
    /// the note sprite frames are ordered by language index. It is replayed on every open, so a
    /// language change shows on the next open.
    /// </summary>
    void Senbe_Slot_Buy_Panel_Open() {
        // 슬롯 확장 구매 패널 프리팹을 최초 한번만 읽어서 화면에 출력한다
        if (Senbe_Slot_Buy_Panel == null) {
            Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Senbe_Slot_Buy_Panel") as GameObject).name = "Senbe_Slot_Buy_Panel";
            Senbe_Slot_Buy_Panel = GameObject.Find("Senbe_Slot_Buy_Panel").GetComponent<UIPanel>();
            Senbe_Slot_Buy_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            SSB_Note_Img = GameObject.Find("1_SSB_Note_Img").GetComponent<PackedSprite>();                    // 슬롯 확장에 관한 문구
            SSB_OK_Button = GameObject.Find("2_SSB_OK_Button").GetComponent<UIButton>();                      // 슬롯 확장 이벤트 실행[OK]
            SSB_Cancel_Button = GameObject.Find("3_SSB_Cancel_Button").GetComponent<UIButton>();              // 팝업창 종료[Cancel]
            SSB_OK_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            SSB_Cancel_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);


        }
        // UI 연출 -----------------------------------------------------------
        Senbe_Slot_Buy_Panel.BringIn();
        //----------------------------------------------------------------------
        SSB_Note_Img.PlayAnim(_G._I.Option_Language);
       
    }
    #endregion

}
