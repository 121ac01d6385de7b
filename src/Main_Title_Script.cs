/*
 * Drives the title screen as a small state machine held in Title_State. Update runs per-frame work
 * in MainOperation and reads the Escape key, button presses arrive in Title_Button_Delegate, and
 * LateUpdate runs the hand-off to the main menu. Each panel is built from a Resources prefab the
 * first time it opens, cached in a field, and afterwards only brought in or dismissed. Starting a
 * slot enters State_Changing, where StateChangeCount steps through the tutorial check, panel
 * teardown with an asset unload, and finally the switch of _G._I.Main_State once unloading
 * finishes. All title work pauses while _G._I.Main_Operation is set or the global state is not
 * Title.
 */
using UnityEngine;

public class Main_Title_Script : MonoBehaviour
{
    /// <summary>
    /// Starts at the enum default Logo1, so the first MainOperation call moves straight on to
    /// TitleImg, or to Slot_Select when Cheat_Check is set.
    /// </summary>
    State Title_State;
    Main_Menu_Script MainMenuScript;
    Main_Camera_Script CameraScript;

    UIPanel Logo_Panel;
    SimpleSprite Title_BG_Img;
    PackedSprite Title_Touch_Text_Img;
    PackedSprite Title_Gocchan_Img;
    SpriteText Version_Text;
    UIButton Logo_Button;
    UIButton Facebook_Button;
    /// <summary>
    /// Seconds since the touch text last snapped back; it is reset to zero once it passes 0.5.
    /// </summary>
    float Logo_Ani_Time = 0.0f;
    /// <summary>
    /// Direction of the Gocchan image bob: true moves it up until y reaches 67, and false moves it
    /// down until y drops below 63.
    /// </summary>
    bool Logo_Ani_Up = true;

    UIPanel Slot_Panel;
    /// <summary>
    /// These arrays are fixed at two entries, but the loops that fill and read them run to
    /// _G._I.SaveData.Length, so that length must not exceed 2.
    /// </summary>
    UIButton[] Slot_Button = new UIButton[2];
    /// <summary>
    /// Second index 0 is the background shown for a slot whose EmptyCheck is false; index 1 is the
    /// background shown otherwise.
    /// </summary>
    PackedSprite[,] Slot_ButtonBG_Img = new PackedSprite[2, 2];
    /// <summary>
    /// Second index holds the level, star, gold, hour and minute texts in that order, matched by
    /// child name in Slot_Panel_Open.
    /// </summary>
    SpriteText[,] Slot_Number_Text = new SpriteText[2, 5];

    UIPanel[] Slot_Button_Panel = new UIPanel[2];
    UIButton[] Slot_Start_Button = new UIButton[2];
    UIButton[] Slot_Delete_Button = new UIButton[2];
    /// <summary>
    /// -1 means no slot's button panel is open. Slot_Panel_Setting resets it, so the next slot
    /// press always brings in that slot's panel.
    /// </summary>
    int Slot_Now_Open_Index = -1;

    UIPanel SaveDataDelete_Panel;
    PackedSprite SDD_Note_Img;
    UIButton SDD_OK_Button;
    UIButton SDD_Cancel_Button;

    UIPanel GameExit_Panel;
    PackedSprite GEP_Note_Img;
    UIButton GEP_OK_Button;
    UIButton GEP_Cancel_Button;

    UIPanel Openning_Panel;
    /// <summary>
    /// Set when a new slot starts with the opening, and read once in StateChange_Opration to pass
    /// true to MainMenu_Init.
    /// </summary>
    bool OpenningCheck = false;
    /// <summary>
    /// A value of 0 or 1 lets MainOperation start the title BGM. A value of 2 marks the music as
    /// started, so it is not restarted every frame.
    /// </summary>
    int SoundCheck = 0;

    /// <summary>
    /// Handle returned by Resources.UnloadUnusedAssets in Panel_All_Destroy; it is polled while
    /// StateChangeCount is 2.
    /// </summary>
    AsyncOperation UnloadCheck;
    /// <summary>
    /// 0 means State_Changing was just entered, 1 means the tutorial check is done and teardown is
    /// pending in LateUpdate, and 2 means the hand-off is waiting for the unload to finish.
    /// </summary>
    int StateChangeCount = 0;

    void Awake()
    {
        // Global start-up and in-app purchase setup run in Awake, ahead of this object's Start.
        _G._I.OnApplicationStart();

        InAppManager.instance.Init();
    }

    void Start()
    {
        // Both scripts sit on the same "0_Script" object, which is found by name.
        MainMenuScript = GameObject.Find("0_Script").GetComponent<Main_Menu_Script>();
        CameraScript = GameObject.Find("0_Script").GetComponent<Main_Camera_Script>();

        // The camera is set up before the logo panel comes in. Start does not open the slot panel;
        // that waits for the logo press.
        Title_Camera_Init();
        Logo_Panel_Open();

        _G._I.IOSGameCenterLogin();
    }

    void Update()
    {
        // Skips all title work during a global operation or once the game has left the Title
        // state. This is how the title stops after the hand-off to the main menu.
        if (_G._I.Main_Operation || _G._I.Main_State != _G.State.Title)
        {
            return;
        }

        MainOperation();
        Cancel_Key_Check();
    }

    void LateUpdate()
    {
        if (_G._I.Main_Operation || _G._I.Main_State != _G.State.Title)
        {
            return;
        }
        // Runs in LateUpdate, so a StateChangeCount set to 1 by MainOperation during this frame's
        // Update is torn down in the same frame.
        StateChange_Opration();
    }

    public void Title_Init()
    {
        // Goes back to the title directly in Slot_Select, skipping the touch screen. Any panel
        // removed by Panel_All_Destroy is rebuilt by its Open method.
        Title_Camera_Init();

        Title_State = State.Slot_Select;

        Logo_Panel_Open();
        Slot_Panel_Open();
        Title_Touch_Text_Img.renderer.enabled = false;
        Title_Gocchan_Img.renderer.enabled = true;
        Logo_Ani_Up = true;
        Facebook_Button.gameObject.SetActive(true);
    }

    void Title_Camera_Init()
    {
        // Shows only the UI camera with a skybox clear and turns the play camera off.
        CameraScript.UI_Camera_Enabled(true);
        CameraScript.UI_Camera_Clear(CameraClearFlags.Skybox);
        CameraScript.Play_Camera_Enabled(false);
    }

    void MainOperation()
    {
        switch (Title_State)
        {
            case State.Logo1:
                Title_State = State.TitleImg;
                if (_G._I.Cheat_Check == true)
                {
                    Title_State = State.Slot_Select;
                }

                // Logo1 lasts a single frame. Resetting SoundCheck here lets the BGM check at the
                // end of this same call start the music.
                SoundCheck = 0;
                break;
            case State.Logo2:
                break;
            case State.TitleImg:
                // The touch text rises by Logo_Ani_Time * 0.3 each frame, so it speeds up. At 60
                // fps, frame n adds about n * 0.005 units, roughly 2.3 units over the 30 frames
                // before the 0.5 s cutoff. After that it snaps back to y = -80.
                Logo_Ani_Time += Time.deltaTime;
                if (Logo_Ani_Time <= 0.5f)
                {
                    Title_Touch_Text_Img.transform.localPosition = new Vector3(Title_Touch_Text_Img.transform.localPosition.x, Title_Touch_Text_Img.transform.localPosition.y + (Logo_Ani_Time * 0.3f), Title_Touch_Text_Img.transform.localPosition.z);
                }
                else
                {
                    Title_Touch_Text_Img.transform.localPosition = new Vector3(Title_Touch_Text_Img.transform.localPosition.x, -80.0f, Title_Touch_Text_Img.transform.localPosition.z);
                    Logo_Ani_Time = 0.0f;
                }

                // The Gocchan image moves 0.1 per frame between 63 and 67, about 40 frames each
                // way. It turns on the first frame at or past either bound.
                if (Logo_Ani_Up == true)
                {
                    Title_Gocchan_Img.transform.localPosition = new Vector3(Title_Gocchan_Img.transform.localPosition.x, Title_Gocchan_Img.transform.localPosition.y + 0.1f, Title_Gocchan_Img.transform.localPosition.z);

                    if (Title_Gocchan_Img.transform.localPosition.y >= 67.0f)
                    {
                        Logo_Ani_Up = false;
                    }
                }
                else
                {
                    Title_Gocchan_Img.transform.localPosition = new Vector3(Title_Gocchan_Img.transform.localPosition.x, Title_Gocchan_Img.transform.localPosition.y - 0.1f, Title_Gocchan_Img.transform.localPosition.z);

                    if (Title_Gocchan_Img.transform.localPosition.y < 63.0f)
                    {
                        Logo_Ani_Up = true;
                    }
                }
                break;
            case State.Slot_Select:
                // With Cheat_Check set, slot 0 starts at once without the opening; it is marked
                // used and saved if it was not already.
                if (_G._I.Cheat_Check == true)
                {
                    Title_State = State.State_Changing;
                    StateChangeCount = 0;

                    _G._I.Slot_Index = 0;
                    if (_G._I.SaveData[_G._I.Slot_Index].EmptyCheck == false)
                    {
                        _G._I.SaveData[_G._I.Slot_Index].EmptyCheck = true;
                        MainMenuScript.ItemListOrderSetting();
                        _G._I.FileSave();
                    }
                }
                break;
            case State.Slot_Delete:
                break;
            case State.GameExit:
                break;
            case State.Openning:
                // The opening is normally left through opnningNextButton; Cheat_Check_6 skips
                // straight to the hand-off.
                if (_G._I.Cheat_Check_6 == true)
                {
                    Title_State = State.State_Changing;
                }
                break;
            case State.State_Changing:
                // Only the first frame in State_Changing does work here, and setting the count to
                // 1 hands off to StateChange_Opration in LateUpdate. The first main-menu tutorial
                // is flagged and saved before it opens, so it appears only once.
                if (StateChangeCount == 0)
                {
                    StateChangeCount = 1;
                    if (_G._I.TutorialCheck[0] == false)
                    {
                        _G._I.TutorialCheck[0] = true;
                        _G._I.FileSave();
                        MainMenuScript.Tutorial_Panel_Open(Main_Menu_Script.TUTORIAL_KIND.TUT_MAINMENU_1, false);
                    }
                }
                break;
        }

        // Music starts only when Option_BG_Sound is 0. Setting SoundCheck to 2 stops it from
        // restarting until Logo1 resets the counter.
        if (_G._I.Option_BG_Sound == 0 && (SoundCheck == 0 || SoundCheck == 1))
        {
            SoundCheck = 2;
            SoundBGM_Script._I.Play(0);
        }
    }

    public void Title_Button_Delegate(IUIObject obj)
    {
        // Same guard as Update, so presses are ignored during an operation or after the title has
        // been left.
        if (_G._I.Main_Operation || _G._I.Main_State != _G.State.Title)
        {
            return;
        }

        switch (Title_State)
        {
            case State.TitleImg:
                // The logo press moves to slot selection. It hides the touch text, opens the slot
                // panel and re-shows the Facebook button that Logo_Panel_Open hid.
                if (obj.gameObject.name.Equals("Logo_Button"))
                {
                    Title_State = State.Slot_Select;
                    Title_Touch_Text_Img.renderer.enabled = false;
                    Title_Gocchan_Img.renderer.enabled = true;
                    Logo_Ani_Up = true;
                    Slot_Panel_Open();
                    Facebook_Button.gameObject.SetActive(true);

                    SoundEFF_Script._I.Play((int)SE.Button_Act_2);
                }
                break;
            case State.Slot_Select:
                if (obj.gameObject.name.Equals("Facebook_Button"))
                {
                    Application.OpenURL(_G._I.FacebookUrl);

                    SoundEFF_Script._I.Play((int)SE.Button_Act_2);
                }
                else if (obj.gameObject.name.Equals("GoogleAchieve_Button"))
                {
                    _G._I.GoogleShowAchievementsUI();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_2);
                }

                // The start and delete checks sit inside the slot loop, so they match on the first
                // pass (i = 0) and break. Both slot panels name their buttons 0_Start_Button and
                // 1_Delete_Button, so Slot_Now_Open_Index decides which slot is meant.
                for (int i = 0; i < _G._I.SaveData.Length; i++)
                {
                    if (obj.gameObject.name.Equals(i + "_SP_Slot_Button"))
                    {
                        // Pressing the slot that is already open does not reopen its panel, but
                        // the other slot's panel is still dismissed below.
                        if (Slot_Now_Open_Index != i)
                        {
                            Slot_Now_Open_Index = i;
                            Slot_Button_Panel_Open(i);
                        }

                        // Only one slot's button panel stays up; the panel at the other index is
                        // dismissed.
                        if (i == 0)
                        {
                            if (Slot_Button_Panel[1] != null)
                            {
                                Slot_Button_Panel[1].Dismiss();
                            }
                        }
                        else
                        {
                            if (Slot_Button_Panel[0] != null)
                            {
                                Slot_Button_Panel[0].Dismiss();
                            }
                        }

                        SoundEFF_Script._I.Play((int)SE.Button_Act_2);
                        break;
                    }
                    else if (obj.gameObject.name.Equals("0_Start_Button"))
                    {
                        Title_State = State.State_Changing;
                        StateChangeCount = 0;

                        // Uses the slot whose button panel is open. A slot with EmptyCheck false
                        // counts as new and plays the opening before the main menu.
                        _G._I.Slot_Index = Slot_Now_Open_Index;
                        if (_G._I.SaveData[_G._I.Slot_Index].EmptyCheck == false)
                        {
                            // Overrides State_Changing: the hand-off waits in Openning until
                            // opnningNextButton resets StateChangeCount.
                            Title_State = State.Openning;
                            SoundBGM_Script._I.Stop();
                            OpenningCheck = true;
                            Openning_Panel_Open();
                            SoundEFF_Script._I.Play(72, true);
                            // The slot is marked used and the item order is set before saving, so
                            // the slot panel shows it as filled from then on.
                            _G._I.SaveData[_G._I.Slot_Index].EmptyCheck = true;
                            MainMenuScript.ItemListOrderSetting();
                            _G._I.FileSave();
                        }

                        SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                        break;
                    }
                    else if (obj.gameObject.name.Equals("1_Delete_Button"))
                    {
                        // The delete dialog acts on _G._I.Slot_Index, which the OK branch below
                        // reads.
                        Title_State = State.Slot_Delete;
                        _G._I.Slot_Index = Slot_Now_Open_Index;
                        SaveDataDelete_Panel_Open();

                        SoundEFF_Script._I.Play((int)SE.Button_Act_2);
                        break;
                    }
                }
                break;
            case State.Slot_Delete:
                if (obj.gameObject.name.Equals("2_SDD_OK_Button"))
                {
                    // Slot_Panel_Setting redraws the now-empty slot and sets Slot_Now_Open_Index
                    // back to -1 before the slot's button panel is dismissed.
                    _G._I.SaveDataReset(_G._I.Slot_Index);
                    _G._I.FileSave();
                    Slot_Panel_Setting();
                    Title_State = State.Slot_Select;
                    SaveDataDelete_Panel.Dismiss();

                    if (Slot_Button_Panel[_G._I.Slot_Index] != null)
                    {
                        Slot_Button_Panel[_G._I.Slot_Index].Dismiss();
                    }

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                }
                else if (obj.gameObject.name.Equals("3_SDD_Cancel_Button"))
                {
                    Title_State = State.Slot_Select;
                    SaveDataDelete_Panel.Dismiss();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                }
                break;
            case State.Openning:
                if (obj.gameObject.name.Equals("opnningNextButton"))
                {
                    // Resetting the count makes MainOperation begin the hand-off on the next
                    // frame.
                    Title_State = State.State_Changing;
                    StateChangeCount = 0;
                    Openning_Panel.Dismiss();
                    // Destroyed and nulled so that Openning_Panel_Open builds a fresh panel if the
                    // opening plays again.
                    Destroy(Openning_Panel.gameObject);
                    Openning_Panel = null;
                }
                break;
            case State.GameExit:
                if (obj.gameObject.name.Equals("2_GEP_OK_Button"))
                {
                    Application.Quit();
                }
                else if (obj.gameObject.name.Equals("3_GEP_Cancel_Button"))
                {
                    // Cancel returns to slot selection, while the OK branch above quits the
                    // application without changing state.
                    Title_State = State.Slot_Select;
                    GameExit_Panel.Dismiss();

                    SoundEFF_Script._I.Play((int)SE.Button_Act_3);
                }
                break;
        }
    }

    void Cancel_Key_Check()
    {
        // Escape closes the delete dialog, opens the exit dialog from slot selection, or closes
        // the exit dialog. In any other state it is ignored.
        if (Input.GetKeyUp(KeyCode.Escape) == false)
        {
            return;
        }

        if (Title_State == State.Slot_Delete)
        {
            Title_State = State.Slot_Select;
            SaveDataDelete_Panel.Dismiss();
            SoundEFF_Script._I.Play((int)SE.Button_Act_3);
        }
        else if (Title_State == State.Slot_Select)
        {
            Title_State = State.GameExit;
            GameExit_Panel_Open();
            SoundEFF_Script._I.Play((int)SE.Button_Act_3);
        }
        else if (Title_State == State.GameExit)
        {
            Title_State = State.Slot_Select;
            GameExit_Panel.Dismiss();
            SoundEFF_Script._I.Play((int)SE.Button_Act_3);
        }
    }

    void Logo_Panel_Open()
    {
        // Built on first use. The prefab copy is renamed so the GameObject.Find calls that follow
        // resolve to it, then it is parented under "1_UI_Object" and its parts are cached.
        if (Logo_Panel == null)
        {
            GameObject Logo_Panel_OJ = Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/Logo_Panel")) as GameObject;
            Logo_Panel_OJ.name = "Logo_Panel";
            Logo_Panel = GameObject.Find("Logo_Panel").GetComponent<UIPanel>();
            Logo_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            Title_BG_Img = GameObject.Find("Title_BG_Img").GetComponent<SimpleSprite>();
            Texture Title_BG = Resources.Load("1_LoadImg/title_bg") as Texture;
            // The title background is loaded from Resources and sized 355 x 200 through
            // _G._I.SimpleSpriteSetting.
            _G._I.SimpleSpriteSetting(Title_BG_Img, Title_BG, 355.0f, 200.0f);

            Title_Touch_Text_Img = GameObject.Find("Title_Touch_Text_Img").GetComponent<PackedSprite>();

            Title_Gocchan_Img = GameObject.Find("Title_Gocchan_Img").GetComponent<PackedSprite>();

            Version_Text = GameObject.Find("Version_Text").GetComponent<SpriteText>();

            Logo_Button = GameObject.Find("Logo_Button").GetComponent<UIButton>();
            Logo_Button.SetValueChangedDelegate(Title_Button_Delegate);

            Facebook_Button = GameObject.Find("Facebook_Button").GetComponent<UIButton>();
            Facebook_Button.SetValueChangedDelegate(Title_Button_Delegate);
            // The achievements button is only wired to the delegate, not kept in a field.
            GameObject.Find("GoogleAchieve_Button").GetComponent<UIButton>().SetValueChangedDelegate(Title_Button_Delegate);
        }
        Logo_Panel.BringIn();
        // Runs on every open, so callers that need the Facebook button must reactivate it
        // afterwards, as Title_Init and the logo press do.
        Facebook_Button.gameObject.SetActive(false);

        Version_Text.Text = _G._I.Game_Version;
    }

    void Slot_Panel_Open()
    {
        if (Slot_Panel == null)
        {
            // Built once. Each slot button's parts are then matched by child name into the
            // two-dimensional arrays.
            GameObject Slot_Panel_OJ = Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/Slot_Panel")) as GameObject;
            Slot_Panel_OJ.name = "Slot_Panel";
            Slot_Panel = GameObject.Find("Slot_Panel").GetComponent<UIPanel>();
            Slot_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            for (int i = 0; i < _G._I.SaveData.Length; i++)
            {   
                // Slot buttons are found as 0_SP_Slot_Button and 1_SP_Slot_Button, the same names
                // the delegate matches.
                Slot_Button[i] = GameObject.Find(i + "_SP_Slot_Button").GetComponent<UIButton>();
                Transform[] Slot_ButtonPrefab_Childs = Slot_Button[i].gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform Child in Slot_ButtonPrefab_Childs)
                {
                    if (Child.name.Equals("0_ButtonBG_Img"))
                    {
                        Slot_ButtonBG_Img[i, 0] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("1_ButtonBG_Img"))
                    {
                        Slot_ButtonBG_Img[i, 1] = Child.GetComponent<PackedSprite>();
                    }
                    else if (Child.name.Equals("2_Level_Number_Text"))
                    {
                        Slot_Number_Text[i, 0] = Child.GetComponent<SpriteText>();
                    }
                    else if (Child.name.Equals("3_Star_Number_Text"))
                    {
                        Slot_Number_Text[i, 1] = Child.GetComponent<SpriteText>();
                    }
                    else if (Child.name.Equals("4_Gold_Number_Text"))
                    {
                        Slot_Number_Text[i, 2] = Child.GetComponent<SpriteText>();
                    }
                    else if (Child.name.Equals("5_Hour_Number_Text"))
                    {
                        Slot_Number_Text[i, 3] = Child.GetComponent<SpriteText>();
                    }
                    else if (Child.name.Equals("6_Minute_Number_Text"))
                    {
                        Slot_Number_Text[i, 4] = Child.GetComponent<SpriteText>();
                    }
                }
                Slot_Button[i].SetValueChangedDelegate(Title_Button_Delegate);
            }
        }
        Slot_Panel.BringIn();

        // Slot contents are redrawn on every open so they match the current save data.
        Slot_Panel_Setting();
    }

    void Slot_Panel_Setting()
    {
        // EmptyCheck false shows the empty background with blank texts. Otherwise the filled
        // background shows level, stars and gold (the last two through _G._I.String_Format) and
        // play time as hours and minutes.
        for (int i = 0; i < _G._I.SaveData.Length; i++)
        {
            if (_G._I.SaveData[i].EmptyCheck == false)
            {
                Slot_ButtonBG_Img[i, 0].renderer.enabled = true;
                Slot_ButtonBG_Img[i, 1].renderer.enabled = false;
                Slot_Number_Text[i, 0].Text = string.Empty;
                Slot_Number_Text[i, 1].Text = string.Empty;
                Slot_Number_Text[i, 2].Text = string.Empty;
                Slot_Number_Text[i, 3].Text = string.Empty;
                Slot_Number_Text[i, 4].Text = string.Empty;
            }
            else
            {
                Slot_ButtonBG_Img[i, 0].renderer.enabled = false;
                Slot_ButtonBG_Img[i, 1].renderer.enabled = true;
                Slot_Number_Text[i, 0].Text = string.Empty + _G._I.SaveData[i].Char_Level;
                Slot_Number_Text[i, 1].Text = string.Empty + _G._I.String_Format(_G._I.SaveData[i].Char_Star);
                Slot_Number_Text[i, 2].Text = string.Empty + _G._I.String_Format(_G._I.SaveData[i].Char_Gold);
                Slot_Number_Text[i, 3].Text = string.Empty + _G._I.SaveData[i].PlayTime_H;
                Slot_Number_Text[i, 4].Text = string.Empty + _G._I.SaveData[i].PlayTime_M;
            }
        }
        // Clears any slot choice, so the next slot press is treated as a fresh selection.
        Slot_Now_Open_Index = -1;
    }

    void Slot_Button_Panel_Open(int Select)
    {
        // Opens the Start/Delete panel for slot Select (0 or 1), loading the prefab whose name
        // carries that index.
        if (Slot_Button_Panel[Select] == null)
        {
            GameObject Slot_Button_0_Panel_OJ = Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/Slot_Button_" + Select + "_Panel")) as GameObject;
            Slot_Button_0_Panel_OJ.name = "Slot_Button_" + Select + "_Panel";
            Slot_Button_Panel[Select] = GameObject.Find("Slot_Button_" + Select + "_Panel").GetComponent<UIPanel>();
            Slot_Button_Panel[Select].transform.parent = GameObject.Find("1_UI_Object").transform;

            Transform[] Slot_Button_0_Panel_Childs = Slot_Button_Panel[Select].gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform Child in Slot_Button_0_Panel_Childs)
            {
                if (Child.name.Equals("0_Start_Button"))
                {
                    Slot_Start_Button[Select] = Child.GetComponent<UIButton>();
                }
                else if (Child.name.Equals("1_Delete_Button"))
                {
                    Slot_Delete_Button[Select] = Child.GetComponent<UIButton>();
                }
            }
            Slot_Start_Button[Select].SetValueChangedDelegate(Title_Button_Delegate);
            Slot_Delete_Button[Select].SetValueChangedDelegate(Title_Button_Delegate);
        }
        Slot_Button_Panel[Select].BringIn();
        // Delete is hidden for a slot with EmptyCheck false, so only slots in use can be reset.
        if (_G._I.SaveData[Select].EmptyCheck == false)
        {
            Slot_Delete_Button[Select].gameObject.SetActive(false);
        }
        else
        {
            Slot_Delete_Button[Select].gameObject.SetActive(true);
        }
    }

    void SaveDataDelete_Panel_Open()
    {
        if (SaveDataDelete_Panel == null)
        {
            GameObject SaveDataDelete_Panel_OJ = Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/SaveDataDelete_Panel")) as GameObject;
            SaveDataDelete_Panel_OJ.name = "SaveDataDelete_Panel";
            SaveDataDelete_Panel = GameObject.Find("SaveDataDelete_Panel").GetComponent<UIPanel>();
            SaveDataDelete_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            SDD_Note_Img = GameObject.Find("1_SDD_Note_Img").GetComponent<PackedSprite>();

            SDD_OK_Button = GameObject.Find("2_SDD_OK_Button").GetComponent<UIButton>();
            SDD_Cancel_Button = GameObject.Find("3_SDD_Cancel_Button").GetComponent<UIButton>();
            SDD_OK_Button.SetValueChangedDelegate(Title_Button_Delegate);
            SDD_Cancel_Button.SetValueChangedDelegate(Title_Button_Delegate);
        }
        SaveDataDelete_Panel.BringIn();
        // The note image's animation index follows _G._I.Option_Language.
        SDD_Note_Img.PlayAnim(_G._I.Option_Language);
    }

    void GameExit_Panel_Open()
    {
        if (GameExit_Panel == null)
        {
            GameObject GameExit_Panel_OJ = Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/GameExit_Panel")) as GameObject;
            GameExit_Panel_OJ.name = "GameExit_Panel";
            GameExit_Panel = GameObject.Find("GameExit_Panel").GetComponent<UIPanel>();
            GameExit_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

            GEP_Note_Img = GameObject.Find("1_GEP_Note_Img").GetComponent<PackedSprite>();

            GEP_OK_Button = GameObject.Find("2_GEP_OK_Button").GetComponent<UIButton>();
            GEP_Cancel_Button = GameObject.Find("3_GEP_Cancel_Button").GetComponent<UIButton>();
            GEP_OK_Button.SetValueChangedDelegate(Title_Button_Delegate);
            GEP_Cancel_Button.SetValueChangedDelegate(Title_Button_Delegate);
        }
        GameExit_Panel.BringIn();
        GEP_Note_Img.PlayAnim(_G._I.Option_Language);
    }

    public void OnOpenningStop()
    {
        // Reached through Openning_Script. It stops sound effects, puts the "opening" Animator
        // into playback mode, enables the tab animator, shows two text sprites and wires
        // opnningNextButton. Each step returns early when its component is missing, which leaves
        // the later steps undone, including the next button.
        SoundEFF_Script._I.Stop();

        Animator ac = GameObject.Find("opening").GetComponent<Animator>();
        if (null == ac)
        {
            return;
        }
        ac.StartPlayback();
        Debug.Log("openning stop");

        Animator ac2 = GameObject.Find("opening_tab").GetComponent<Animator>();
        if (null == ac2)
        {
            return;
        }
        ac2.enabled = true;

        SpriteRenderer t1 = GameObject.Find("open_txt_4").GetComponent<SpriteRenderer>();
        if (null == t1)
        {
            return;
        }
        t1.enabled = true;

        SpriteRenderer t2 = GameObject.Find("open_txt_5").GetComponent<SpriteRenderer>();
        if (null == t2)
        {
            return;
        }
        t2.enabled = true;

        var ui = GameObject.Find("opnningNextButton").GetComponent<UIButton>();
        if(null == ui)
        {
            return;
        }
        ui.SetValueChangedDelegate(Title_Button_Delegate);
    }

    void Openning_Panel_Open()
    {
        // Besides Panel_All_Destroy, the next-button handler also destroys this panel, so it is
        // rebuilt each time the opening plays.
        if (Openning_Panel == null)
        {
            GameObject Openning_Panel_OJ = Instantiate(Resources.Load("0_Prefab/0_Title_Prefab/Openning_Panel")) as GameObject;
            Openning_Panel_OJ.name = "Openning_Panel";
            Openning_Panel = GameObject.Find("Openning_Panel").GetComponent<UIPanel>();
            Openning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
            Debug.Log("openning");
        }
        Openning_Panel.BringIn();
    }

    void StateChange_Opration()
    {
        // Step 1 destroys every title panel, starts the asset unload and builds the main menu,
        // passing whether the opening just played. Step 2 waits for the unload before switching
        // Main_State, after which Update and LateUpdate stop running title logic.
        if (StateChangeCount == 1)
        {
            StateChangeCount = 2;
            Panel_All_Destroy();
            if (OpenningCheck == true)
            {
                OpenningCheck = false;
                MainMenuScript.MainMenu_Init(true);
            }
            else
            {
                MainMenuScript.MainMenu_Init(false);
            }
        }
        else if (StateChangeCount == 2 && UnloadCheck.isDone)
        {
            StateChangeCount = 0;
            _G._I.Main_State = _G.State.MainMenu;
        }
    }

    public void Panel_All_Destroy()
    {
        // Each cached panel is destroyed and its field nulled, so the Open methods rebuild it
        // later. Then assets left unreferenced are unloaded, and the new handle replaces
        // UnloadCheck.
        PanelDestroy(ref Logo_Panel);
        PanelDestroy(ref Slot_Panel);
        PanelDestroy(ref SaveDataDelete_Panel);
        PanelDestroy(ref Slot_Button_Panel[0]);
        PanelDestroy(ref Slot_Button_Panel[1]);
        PanelDestroy(ref GameExit_Panel);
        PanelDestroy(ref Openning_Panel);

        UnloadCheck = Resources.UnloadUnusedAssets();
    }

    void PanelDestroy(ref UIPanel Panel_OJ)
    {
        // ref lets the caller's field or array slot be set to null; panels that are already null
        // are skipped.
        if (Panel_OJ != null)
        {
            Destroy(Panel_OJ.gameObject);
            Panel_OJ = null;
        }
    }

    /// <summary>
    /// Slot_Delete, GameExit and Openning are modal states that are left only through their buttons
    /// or, for the first two, the Escape key.
    /// </summary>
    enum State
    {
        Logo1,
        Logo2,
        TitleImg,
        Slot_Select,
        Slot_Delete,
        GameExit,
        Openning,
        State_Changing,
    }
}
