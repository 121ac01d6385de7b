/*
 * Handles Escape-key back navigation in the main menu and builds the main menu, option, staff,
 * help and tutorial panels from prefabs under Resources. Cancel_Key_Check reads MainMenu_State,
 * dismisses the panels of the current screen, moves the state back one level and plays a button
 * sound, but does nothing while any tutorial panel exists. Each *_Open method instantiates its
 * prefab only while its cached panel field is null. It then finds the prefab's children by fixed
 * names with GameObject.Find, caches them in fields and wires every button to
 * MainMenu_Button_Delegate. It calls BringIn on every call, whether or not the panel was just
 * built. Option_Setting and MainMenu_TopUI_Setting read those cached fields, so the matching open
 * method must have run first.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour
{
    void Cancel_Key_Check()//ESC Key check
    {
        // GetKeyUp is true only on the frame the key is released, so holding Escape gives one back
        // step, not one per frame.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // A non-null entry means that tutorial panel was built and not destroyed; Unity's
            // overloaded null check also treats destroyed panels as null. While any entry is
            // non-null, Escape is ignored in every menu state.
            bool Tutorial_On = false;
            for (int i = 0; i < Tutorial_Panel.Length; i++)
            {
                if (Tutorial_Panel[i] != null)
                {
                    Tutorial_On = true;
                    break;
                }
            }
            if (Tutorial_On)
            {
                return;
            }

            switch (MainMenu_State)
            {
                // From the top menu nothing is dismissed here; the state becomes State_Changing
                // with StateChangeKind 0, and the transition is left to the code that reads those
                // two fields.
                case State.MainMenu:
                    MainMenu_State = State.State_Changing;
                    StateChangeKind = 0;
                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                // The option, staff and help panels all run under State.Option, so each is
                // dismissed if it was ever built; the null checks skip panels not yet created.
                case State.Option:
                    MainMenu_State = State.MainMenu;
                    if (Option_Main_Panel != null)
                        Option_Main_Panel.Dismiss();
                    if (Option_Staff_Panel != null)
                        Option_Staff_Panel.Dismiss();
                    if (Option_Tutorial_Panel != null)
                        Option_Tutorial_Panel.Dismiss();
                    // Turns the main menu buttons and background renderer back on through
                    // MainMenu_Button_Active.
                    MainMenu_Button_Active(true);

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                // Achieve_Main_Panel is dismissed without a null check, so this state expects the
                // panel to exist; the main menu buttons are not re-enabled in this case.
                case State.Achieve:
                    MainMenu_State = State.MainMenu;
                    Achieve_Main_Panel.Dismiss();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                case State.Shop:
                    // The next state is not set here; BeforeState_Move decides it, and the shop
                    // panel and its cash warning are dismissed afterwards.
                    BeforeState_Move();
                    Shop_Main_Panel.Dismiss();
                    if (Shop_CashBuy_Warning_Panel != null)
                        Shop_CashBuy_Warning_Panel.Dismiss();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                case State.Shop_Buy:
                    // Steps back one level to Shop, so only the buy panel and its warning close
                    // and the shop main panel stays up.
                    MainMenu_State = State.Shop;
                    if (Shop_Buy_Panel != null)
                        Shop_Buy_Panel.Dismiss();
                    if (Shop_Buy_Warning_Panel != null)
                        Shop_Buy_Warning_Panel.Dismiss();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                // Escape leaves the state unchanged and plays no sound in this state.
                case State.Shop_Connect:                //구글 플레이 연결때는 이닛에서 전부 파괴
                    break;
                case State.Police:
                    MainMenu_State = State.MainMenu;
                    Police_Main_Panel.Dismiss();
                    if (Police_Upgrade_Warning_Panel != null)
                        Police_Upgrade_Warning_Panel.Dismiss();
                    MainMenu_Button_Active(true);

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                // Returns to State.Police, closing only the unit-buy panel and the shared upgrade
                // warning; the police main panel stays up and menu buttons stay as they are.
                case State.Police_Unit_Buy:
                    MainMenu_State = State.Police;
                    Police_Unit_Buy_Panel.Dismiss();
                    if (Police_Upgrade_Warning_Panel != null)
                        Police_Upgrade_Warning_Panel.Dismiss();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                case State.Item_Shop:
                    MainMenu_State = State.MainMenu;
                    ItemShop_Main_Panel.Dismiss();
                    if (ItemShop_Buy_Warning_Panel != null)
                        ItemShop_Buy_Warning_Panel.Dismiss();
                    if (ItemShop_Full_Warning_Panel != null)
                        ItemShop_Full_Warning_Panel.Dismiss();
                    if (ItemShop_Star_Warning_Panel != null)
                        ItemShop_Star_Warning_Panel.Dismiss();
                    MainMenu_Button_Active(true);

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                // The item shop sub-states have empty cases, so Escape has no effect while buying,
                // selling or in the random screens. Any state not listed, such as State_Changing,
                // also falls through with no action.
                case State.Item_Shop_Buy:
                    break;
                case State.Item_Shop_Sell:
                    break;
                case State.Item_Shop_Random:
                    break;
                case State.Item_Shop_RandomAni:
                    break;
                case State.Senbe:
                    // Closes the Senbe main panel together with each Senbe sub-panel that was
                    // built, then restores the main menu buttons.
                    MainMenu_State = State.MainMenu;
                    Senbe_Main_Panel.Dismiss();
                    if (Senbe_Equip_Panel != null)
                        Senbe_Equip_Panel.Dismiss();
                    if (Senbe_Upgrade_Panel != null)
                        Senbe_Upgrade_Panel.Dismiss();
                    if (Senbe_Upgrade_Buy_Warning_Panel != null)
                        Senbe_Upgrade_Buy_Warning_Panel.Dismiss();
                    MainMenu_Button_Active(true);

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                case State.Senbe_Slot_Buy:
                    // Goes back to State.Senbe; the warning dismissed here is
                    // Shop_Buy_Warning_Panel, the same field the Shop_Buy case uses.
                    MainMenu_State = State.Senbe;
                    Senbe_Slot_Buy_Panel.Dismiss();
                    if (Shop_Buy_Warning_Panel != null)
                        Shop_Buy_Warning_Panel.Dismiss();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                case State.Senbe_Upgrade_Buy:
                    // Only the upgrade warning closes; the Senbe main panel and upgrade panel stay
                    // open.
                    MainMenu_State = State.Senbe;
                    if (Senbe_Upgrade_Buy_Warning_Panel != null)
                        Senbe_Upgrade_Buy_Warning_Panel.Dismiss();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                case State.WorldMap:
                    // Instead of MainMenu_Button_Active, this case calls MainMenu_Panel_Open. That
                    // reuses the cached panel, brings it in, refreshes the top values and
                    // recomputes the achievement badge.
                    MainMenu_State = State.MainMenu;
                    WorldMap_Panel.Dismiss();
                    if (WorldMap_Endless_Panel != null)
                        WorldMap_Endless_Panel.Dismiss();
                    MainMenu_Panel_Open();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
                case State.WorldMap_Stage:
                    // The world map panel is reopened before WorldMap_Setting runs, so the setting
                    // step works on a panel that is already brought in.
                    MainMenu_State = State.WorldMap;
                    WorldMap_Stage_Panel.Dismiss();
                    WorldMap_Panel_Open();
                    WorldMap_Setting();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);                 //버튼음
                    break;
            }
        }
    }

    //--MainMenu State--
    //--------MainMenu_Panel----------
    void MainMenu_Panel_Open()
    {
        // The panel and its controls are built and cached only on the first call; later calls skip
        // straight to BringIn and the refresh steps below.
        if (MainMenu_Panel == null)
        {
            // Instantiate names the clone with a "(Clone)" suffix, so the object is renamed before
            // GameObject.Find looks it up by its plain name.
            Object MainMenu_Panel_Prefab = Resources.Load("0_Prefab/1_MainMenu_Prefab/MainMenu_Panel") as GameObject;
            Object MainMenu_Panel_Object = Object.Instantiate(MainMenu_Panel_Prefab);
            MainMenu_Panel_Object.name = "MainMenu_Panel";
            MainMenu_Panel = GameObject.Find("MainMenu_Panel").GetComponent<UIPanel>();
            // Every panel in this file is parented under the same "1_UI_Object" scene object.
            MainMenu_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            MMP_BG_Img = GameObject.Find("17_MMP_BG_Img").GetComponent<SimpleSprite>();
            Texture MMP_BG_Img_Texture = Resources.Load("1_LoadImg/MainMenu") as Texture;
            _G._I.SimpleSpriteSetting(MMP_BG_Img, MMP_BG_Img_Texture, 355f, 200f);

            MMP_Gold_Text = GameObject.Find("1_MMP_Gold_Text").GetComponent<SpriteText>();
            MMP_SkillPoint_Text = GameObject.Find("2_MMP_SkillPoint_Text").GetComponent<SpriteText>();
            MMP_CashPoint_Text = GameObject.Find("3_MMP_CashPoint_Text").GetComponent<SpriteText>();

            MMP_Close_Button = GameObject.Find("4_MMP_Close_Button").GetComponent<UIButton>();
            MMP_Option_Button = GameObject.Find("5_MMP_Option_Button").GetComponent<UIButton>();
            MMP_Police_Button = GameObject.Find("6_MMP_Police_Button").GetComponent<UIButton>();
            MMP_ItemShop_Button = GameObject.Find("7_MMP_ItemShop_Button").GetComponent<UIButton>();
            MMP_Senbe_Button = GameObject.Find("7_MMP_Senbe_Button").GetComponent<UIButton>();
            MMP_WorldMap_Button = GameObject.Find("8_MMP_WorldMap_Button").GetComponent<UIButton>();
            MMP_FreeZemi_Button = GameObject.Find("25_MMP_FreeZemi_Button").GetComponent<UIButton>();
            MMP_GoldShop_Button = GameObject.Find("9_MMP_GoldShop_Button").GetComponent<UIButton>();
            MMP_SkillPointShop_Button = GameObject.Find("10_MMP_SkillPointShop_Button").GetComponent<UIButton>();
            MMP_CashPointShop_Button = GameObject.Find("11_MMP_ZemiShop_Button").GetComponent<UIButton>();
            MMP_Achi_Button = GameObject.Find("15_MMP_Achi_Button").GetComponent<UIButton>();
            MMP_Achi_New_Img = GameObject.Find("16_MMP_Achi_New_Img").GetComponent<PackedSprite>();

            // Arrow images are found by names starting at 100, so i = 0 looks up
            // "100_MMP_ArrowUD_Img" and i = 1 looks up "101_MMP_ArrowUD_Img"; the array's length
            // sets how many are expected.
            for (int i = 0; i < MMP_ArrowUD_Img.Length; i++)
                MMP_ArrowUD_Img[i] = GameObject.Find((i + 100) + "_MMP_ArrowUD_Img").GetComponent<PackedSprite>();

            // All main menu buttons share one delegate, which has to tell the sender apart itself.
            MMP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_Option_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_Police_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_ItemShop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_Senbe_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_WorldMap_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_FreeZemi_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_GoldShop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_SkillPointShop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_CashPointShop_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            MMP_Achi_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }

        MainMenu_Panel.BringIn();
        // Refreshes gold, skill point and cash text on every open, so values changed in other
        // screens show on return.
        MainMenu_TopUI_Setting();
        // The badge is hidden first and then shown if any AchieveCheck entry of the current save
        // slot equals 1. For example, with entries {0, 2, 1} it is shown at i = 2 and the loop
        // stops there.
        MMP_Achi_New_Img.renderer.enabled = false;
        for (int i = 0; i < _G._I.SaveData[_G._I.Slot_Index].AchieveCheck.Length; i++)
        {
            if (_G._I.SaveData[_G._I.Slot_Index].AchieveCheck[i] == 1)
            {
                MMP_Achi_New_Img.renderer.enabled = true;
                break;
            }
        }
        // The arrow images are hidden on every open, not only when the panel is built.
        for (int i = 0; i < MMP_ArrowUD_Img.Length; i++)
            MMP_ArrowUD_Img[i].renderer.enabled = false;
    }

    void MainMenu_TopUI_Setting()
    {
        // Gold and skill points come from the current save slot, while the cash value comes from
        // Player_ZEMI_Point, which is not indexed by slot. Concatenating with string.Empty turns
        // the String_Format result into text.
        MMP_Gold_Text.Text = string.Empty + _G._I.String_Format(_G._I.SaveData[_G._I.Slot_Index].Char_Gold);
        MMP_SkillPoint_Text.Text = string.Empty + _G._I.String_Format(_G._I.SaveData[_G._I.Slot_Index].Char_SkillPoint);
        MMP_CashPoint_Text.Text = string.Empty + _G._I.String_Format(_G._I.Player_ZEMI_Point);
    }

    /// <summary>
    /// Only these buttons are toggled; the close, gold, skill point, cash shop and free buttons
    /// stay visible whatever _active is.
    /// </summary>
    void MainMenu_Button_Active(bool _active)
    {
        MMP_Option_Button.gameObject.SetActive(_active);
        MMP_Police_Button.gameObject.SetActive(_active);
        MMP_ItemShop_Button.gameObject.SetActive(_active);
        MMP_Senbe_Button.gameObject.SetActive(_active);
        MMP_WorldMap_Button.gameObject.SetActive(_active);
        MMP_Achi_Button.gameObject.SetActive(_active);
        // When the badge object is reactivated, it keeps the renderer state MainMenu_Panel_Open
        // last set.
        MMP_Achi_New_Img.gameObject.SetActive(_active);

        // For the background only the renderer is switched, so its object stays active.
        MMP_BG_Img.renderer.enabled = _active;
    }
    //--------------------------------

    //---------Option MainPanel-------------
    void Option_Main_Panel_Open()
    {
        if (Option_Main_Panel == null)
        {
            Object Option_Main_Panel_Prefab = Resources.Load("0_Prefab/1_MainMenu_Prefab/Option_Main_Panel") as GameObject;
            Object Option_Main_Panel_Object = Object.Instantiate(Option_Main_Panel_Prefab);
            Option_Main_Panel_Object.name = "Option_Main_Panel";
            Option_Main_Panel = GameObject.Find("Option_Main_Panel").GetComponent<UIPanel>();
            Option_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            // Row i is found as "(i + 17)_OMP_Move_W_BG" and placed at y = 103.6357 - i * 59.8, so
            // row 2 lands at y = -15.9643, with x and z fixed.
            for (int i = 0; i < OMP_Move_H_BG.Length; i++)
            {
                OMP_Move_H_BG[i] = GameObject.Find((i + 17) + "_OMP_Move_W_BG").GetComponent<Transform>();
                OMP_Move_H_BG[i].transform.localPosition = new Vector3(-193.5583f, (103.6357f - (i * 59.8f)), 20f);

                // GetComponentsInChildren also returns the row itself. Each child named
                // "n_PMP_BG_Img" for n from 0 to 5 is stored at column n and placed at x = n *
                // 79.8, so n = 3 sits at 239.4. The array's second dimension must hold at least 6
                // entries.
                Transform[] bg_tr = OMP_Move_H_BG[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform tr in bg_tr)
                {
                    for (int n = 0; n < 6; n++)
                    {
                        if (tr.name.Equals(n + "_PMP_BG_Img"))
                        {
                            OMP_Move_W_BG[i, n] = tr.GetComponent<Transform>();
                            OMP_Move_W_BG[i, n].transform.localPosition = new Vector3(n * 79.8f, 0, 0);
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < OMP_Language_Button.Length; i++)
            {
                // Language buttons are named from "4_" upward. If several children are named
                // "Language_BG_Img", the last one found is kept.
                OMP_Language_Button[i] = GameObject.Find((i + 4) + "_OMP_Language_Button").GetComponent<UIButton>();
                OMP_Language_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] language_tr = OMP_Language_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform tr in language_tr)
                {
                    if (tr.name.Equals("Language_BG_Img"))
                    {
                        OMP_Language_BG_Img[i] = tr.GetComponent<PackedSprite>();
                    }
                }
            }

            OMP_BG_Sound_Button = GameObject.Find("9_OMP_BG_Sound_Button").GetComponent<UIButton>();
            OMP_BG_Sound_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            // These images are found by plain scene-wide names with no number prefix, so each name
            // has to match only one active object.
            OMP_Sound_BG_Img = GameObject.Find("Sound_BG_Img").GetComponent<PackedSprite>();
            OMP_Eff_Sound_Button = GameObject.Find("10_OMP_Eff_Sound_Button").GetComponent<UIButton>();
            OMP_Eff_Sound_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            OMP_Sound_Eff_Img = GameObject.Find("Sound_Eff_Img").GetComponent<PackedSprite>();
            OMP_Vibration_Button = GameObject.Find("11_OMP_Vibration_Button").GetComponent<UIButton>();
            OMP_Vibration_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            OMP_Vibation_Img = GameObject.Find("Vibation_Img").GetComponent<PackedSprite>();
            for (int i = 0; i < OMP_Control_Button.Length; i++)
            {
                // Control buttons are named from "12_" upward, each with a "Control_BG_Img" child
                // cached the same way as the language images.
                OMP_Control_Button[i] = GameObject.Find((i + 12) + "_OMP_Control_Button").GetComponent<UIButton>();
                OMP_Control_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
                Transform[] control_tr = OMP_Control_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform tr in control_tr)
                {
                    if (tr.name.Equals("Control_BG_Img"))
                    {
                        OMP_Control_BG_Img[i] = tr.GetComponent<PackedSprite>();
                    }
                }
            }

            OMP_Help_Button = GameObject.Find("16_OMP_Help_Button").GetComponent<UIButton>();
            OMP_Help_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
            OMP_Staff_Button = GameObject.Find("15_OMP_Staff_Button").GetComponent<UIButton>();
            OMP_Staff_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }
        Option_Main_Panel.BringIn();
    }

    void Option_Setting()
    {
        // Every language image is reset to animation 0 before the chosen one gets animation 1, so
        // only one shows as selected. Option_Language is used directly as an array index and must
        // be within OMP_Language_BG_Img.
        for (int i = 0; i < OMP_Language_BG_Img.Length; i++)
            OMP_Language_BG_Img[i].PlayAnim(0);
        OMP_Language_BG_Img[_G._I.Option_Language].PlayAnim(1);

        // The sound and vibration option values are passed straight in as animation indexes.
        OMP_Sound_BG_Img.PlayAnim(_G._I.Option_BG_Sound);
        OMP_Sound_Eff_Img.PlayAnim(_G._I.Option_Eff_Sound);
        OMP_Vibation_Img.PlayAnim(_G._I.Option_Vibration);

        // Same reset-then-select pattern as the language images, indexed by Option_Control.
        for (int i = 0; i < OMP_Control_BG_Img.Length; i++)
            OMP_Control_BG_Img[i].PlayAnim(0);
        OMP_Control_BG_Img[_G._I.Option_Control].PlayAnim(1);
    }
    //--------------------------------------

    //---------Option Staff Panel(제작자)-------------
    void Option_Staff_Panel_Open()
    {
        // Built once like the other panels; its background button is wired to
        // MainMenu_Button_Delegate.
        if (Option_Staff_Panel == null)
        {
            Object Option_Staff_Panel_Prefab = Resources.Load("0_Prefab/1_MainMenu_Prefab/Option_Staff_Panel") as GameObject;
            Object Option_Staff_Panel_Object = Object.Instantiate(Option_Staff_Panel_Prefab);
            Option_Staff_Panel_Object.name = "Option_Staff_Panel";
            Option_Staff_Panel = GameObject.Find("Option_Staff_Panel").GetComponent<UIPanel>();
            Option_Staff_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            OSP_BG_Img = GameObject.Find("0_OSP_BG_Img").GetComponent<SimpleSprite>();
            Texture OSP_BG_Img_Texture = Resources.Load("1_LoadImg/staff_help_popup") as Texture;
            _G._I.SimpleSpriteSetting(OSP_BG_Img, OSP_BG_Img_Texture, 280f, 175f);

            OSP_BG_Button = GameObject.Find("1_OSP_BG_Button").GetComponent<UIButton>();
            OSP_BG_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
        }
        Option_Staff_Panel.BringIn();
    }
    //----------------------------------------
    //---------Option Tutorial Panel(도움말)-------------
    void Option_Tutorial_Panel_Open()
    {
        // Uses the same background texture as the staff panel. Tutorial page buttons are named
        // from "3_" upward.
        if (Option_Tutorial_Panel == null)
        {
            Object Option_Tutorial_Panel_Prefab = Resources.Load("0_Prefab/1_MainMenu_Prefab/Option_Tutorial_Panel") as GameObject;
            Object Option_Tutorial_Panel_Object = Object.Instantiate(Option_Tutorial_Panel_Prefab);
            Option_Tutorial_Panel_Object.name = "Option_Tutorial_Panel";
            Option_Tutorial_Panel = GameObject.Find("Option_Tutorial_Panel").GetComponent<UIPanel>();
            Option_Tutorial_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            OTP_BG_Img = GameObject.Find("0_OTP_BG_Img").GetComponent<SimpleSprite>();
            Texture OTP_BG_Img_Texture = Resources.Load("1_LoadImg/staff_help_popup") as Texture;
            _G._I.SimpleSpriteSetting(OTP_BG_Img, OTP_BG_Img_Texture, 280f, 175f);

            OTP_Close_Button = GameObject.Find("1_OTP_Close_Button").GetComponent<UIButton>();
            OTP_Close_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);

            for (int i = 0; i < OTP_Tutorial_Button.Length; i++)
            {
                OTP_Tutorial_Button[i] = GameObject.Find((i + 3) + "_OTP_Tutorial_Button").GetComponent<UIButton>();
                OTP_Tutorial_Button[i].SetValueChangedDelegate(MainMenu_Button_Delegate);
            }
        }
        Option_Tutorial_Panel.BringIn();
    }

    public void Tutorial_Panel_Open(TUTORIAL_KIND Tutorial_kind, bool isOtopionOepn = false)
    {
        // The enum value is the array index and part of the prefab path, so k = 2 loads
        // "0_Prefab/3_Turorial_Prefab/2_Tutorial" and names the clone "2_Tutorial".
        int k = (int)Tutorial_kind;
        if (Tutorial_Panel[k] == null)
        {
            Object Tutorial_Panel_Prefab = Resources.Load("0_Prefab/3_Turorial_Prefab/" + k + "_Tutorial") as GameObject;
            Object Tutorial_Panel_Object = Object.Instantiate(Tutorial_Panel_Prefab);
            Tutorial_Panel_Object.name = k + "_Tutorial";
            Tutorial_Panel[k] = GameObject.Find(k + "_Tutorial").GetComponent<UIPanel>();
            Tutorial_Panel[k].transform.parent = GameObject.Find("1_UI_Object").transform;
            // The "tut_bk" renderer is shown only when the tutorial is opened from the options,
            // and hidden otherwise.
            if (!isOtopionOepn)
            {
                GameObject.Find("tut_bk").GetComponent<SpriteRenderer>().enabled = false;
            }
            else
            {
                GameObject.Find("tut_bk").GetComponent<SpriteRenderer>().enabled = true;
            }
            Debug.Log("튜토리얼 오픈" + Tutorial_Panel[k].name + "옵션오픈?" + isOtopionOepn);
            SpriteRenderer[] tr = Tutorial_Panel[k].gameObject.GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer r in tr)
            {
                // Only children whose object name contains "text_" are changed, and only for
                // language values 0 to 2. The lookup key is the object name plus langstr for that
                // language, and when the dictionary lacks the key the prefab's own sprite stays.
                if (r.gameObject.name.IndexOf("text_") != -1 && 0 <= _G._I.Option_Language && _G._I.Option_Language < 3)
                {
                    string _filename = r.gameObject.name + langstr[_G._I.Option_Language];

                    if (_Tutorial_Spr_Dic[_G._I.Option_Language].ContainsKey(_filename))
                    {
                        r.sprite = _Tutorial_Spr_Dic[_G._I.Option_Language][_filename];
                    }
                }
            }
            // The first button named "tut_Next_Button" is cached in the shared
            // Next_Tutorial_Button field, so each newly built tutorial overwrites it; its mesh
            // renderer starts hidden.
            UIButton[] trBtn = Tutorial_Panel[k].gameObject.GetComponentsInChildren<UIButton>();
            foreach (UIButton r in trBtn)
            {
                if (r.name == "tut_Next_Button")
                {
                    Next_Tutorial_Button = r;
                    Next_Tutorial_Button.GetComponent<MeshRenderer>().renderer.enabled = false;
                    break;
                }
            }
            Debug.Log("버튼 부모는 " + Next_Tutorial_Button.transform.parent.name);
            // If StateChangeCount is 1 or the game is in PlayGame, the next button goes to
            // MainPlayScript's delegate. If StateChangeCount is 0 it goes to the menu delegate,
            // and for any other value no delegate is set here.
            if (StateChangeCount == 1 || _G._I.Main_State == _G.State.PlayGame)
            {
                Next_Tutorial_Button.SetValueChangedDelegate(MainPlayScript.MainPlay_Button_Delegate);
                Debug.Log("MainPlayScript.MainPlay_Button_Delegate");
            }
            else if (StateChangeCount == 0)
            {
                Next_Tutorial_Button.SetValueChangedDelegate(MainMenu_Button_Delegate);
                Debug.Log("MainMenu_Button_Delegate");
            }
        }
        // BringIn runs on every call, so reopening an already built tutorial shows it again
        // without rebuilding or changing its delegate.
        Tutorial_Panel[k].BringIn();
    }
}
