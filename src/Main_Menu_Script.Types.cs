using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour
{
    // 튜토리얼 타입
    public enum TUTORIAL_KIND
    {
        TUT_MAINMENU_1,
        TUT_MAINMENU_2,
        TUT_WORLDMAP,
        TUT_STAGEMAP,
        TUT_FRIEND,
        TUT_SHOP,
        TUT_EQUIP_1,
        TUT_EQUIP_2,
        TUT_EQUIP_3,
        TUT_EQUIP_4,
        TUT_BANK,
        TUT_BATTLE_NORMAL_1,
        TUT_BATTLE_NORMAL_2,
        TUT_BATTLE_NORMAL_3,
        TUT_BATTLE_NORMAL_4,
        TUT_BATTLE_RANDOM_1,
        TUT_BATTLE_RANDOM_2,
        TUT_BATTLE_ESCORT_1,
        TUT_BATTLE_ESCORT_2,
        /// <summary>
        /// New tutorial kinds go above this point, per the comment below; the position of each name
        /// fixes its integer value, so inserting or reordering shifts every later value.
        /// </summary>
        TUT_BATTLE_ENDLESS,
        // 여기 기입하지 말고 위에다 기입할것!!
    }

    /// <summary>
    /// Each counter has a separate rising and falling state.
    /// </summary>
    private enum TopUIState
    {
        GoldUp,             // 골드 증가 중
        GoldDown,           // 골드 감소 중
        APUp,               // AP 증가 중
        APDown,             // AP 감소 중
        ZemiUp,             // Zemi 증가 중
        ZemiDown,           // Zemi 감소 중
    };

    /// <summary>
    /// Y position and phase of the stage map's bobbing creature.
    /// </summary>
    private struct WMP_StageAlienANI
    {
        public enum state
        {
            enStep_Ready,
            enStep_Up,
            enStep_Down,
            enStep_Compelete,
        }

        public state Step;
        public float Ypos;
    }
}
