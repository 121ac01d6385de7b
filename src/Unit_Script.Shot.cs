/*
 * Spawns a unit's projectiles from prefabs, tracks them in the Shot_OJ slot array, and clears them
 * again. Shot_Make takes the first empty slot and picks a prefab by shot kind. It instantiates the
 * prefab, renames it, finds it again by that name, puts it under the "2_Play_Object" root and
 * places it relative to the unit or its target, usually with a sound. Kinds numerically below 1000
 * are initialised at the end with Atk_Result, followed by Unit_ATK_Init; the skill branches call
 * Shot_Init themselves, with power taken from SkillData at the AraleSkill_Index and
 * AraleSkill_Grade that AraleSkillShot stores. Shot_Destroy removes every live shot and empties
 * its slot so Shot_Make can fill it again.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour {

    /// <summary>
    /// Spawns at most one shot per call, into the lowest-indexed null slot of Shot_OJ; when every
    /// slot is occupied the loop body never runs, so nothing is spawned, no sound plays, ShotCount
    /// is not advanced and the shared initialisation at the end is skipped.
    /// </summary>
    private void Shot_Make(enShotKind ShotKind)
    {
        for (int i = 0; i < Shot_OJ.Length; i++)
        {
            if (Shot_OJ[i] == null)
            {
                // Builds the name suffix that lets the freshly made clone be found again; for
                // example a frame time of 0.016, a random 512.3 and a counter of 41 give 553.316,
                // so the object becomes "Shot_<unit name>_553.316". The counter is read here
                // before it is incremented below.
                float FileName = Time.deltaTime + Random.Range(0f, 1000f) + MainPlayScript.ShotCount;
                // The pre-increment advances the shared counter on MainPlayScript, which every
                // unit uses, and resets it to 0 once it reaches 9999, so the value added above
                // stays in 0..9998.
                if (++MainPlayScript.ShotCount >= 9999)
                {
                    MainPlayScript.ShotCount = 0;
                }
                // Every branch follows the same order: instantiate and rename, look the clone up
                // by that exact name, reparent, then position. The lookup only works because the
                // rename happens first.
                if (ShotKind == enShotKind.MADJACK_BASIC_SHOT)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/0_MadJackShot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    // GameObject.Find searches the whole scene by name and returns the renamed
                    // clone; GetComponent then needs a Shot_Script on the prefab's root object, or
                    // the slot receives null.
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    // Reparenting keeps the world position, so the localPosition assigned next is
                    // what decides placement, and it is read in the coordinate space of
                    // "2_Play_Object". The offsets are added to the unit's own local coordinates.
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Spawns 30 units ahead of the unit and 1 higher, at the same depth; for a
                    // unit at (100, 50, 0) the shot starts at (130, 51, 0).
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 30, Unit_Transform.localPosition.y + 1, Unit_Transform.localPosition.z);
                    SoundEFF_Script._I.Play(47);
                }
                else if (ShotKind == enShotKind.kind_2)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/2_Porry_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 22, Unit_Transform.localPosition.y - 6, Unit_Transform.localPosition.z);
                    // The number passed to Play selects the effect sound for this kind; each
                    // branch passes its own index, and several branches play no sound at all.
                    SoundEFF_Script._I.Play(0);
                }
                else if (ShotKind == enShotKind.kind_4)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/4_Midori_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // This kind is placed 8 ahead and one step deeper in z, and unlike most
                    // branches it plays no sound.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 8, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z + 1);
                }
                else if (ShotKind == enShotKind.kind_6 || ShotKind == enShotKind.kind_94)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/6_Chibiru_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;

                    // Both kinds share one prefab and differ only in horizontal placement: kind_6
                    // spawns 8 to the right of the unit and kind_94 8 to the left, mirroring the
                    // start point.
                    if (ShotKind == enShotKind.kind_6)
                    {
                        Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 8, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z + 1);
                    }
                    else if (ShotKind == enShotKind.kind_94)
                    {
                        Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 8, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z + 1);
                    }
                    // The sound is played after the position choice, so both kinds share it.
                    SoundEFF_Script._I.Play(36);
                }
                else if (ShotKind == enShotKind.BULB_ROBOT_SHOT)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/7_TsururinTsun_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 7, Unit_Transform.localPosition.y + 12, Unit_Transform.localPosition.z + 1);
                    SoundEFF_Script._I.Play(38);
                }
                else if (ShotKind == enShotKind.BULB_ROBOT_SPECIAL_SHOT)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/7_1_TsururinTsun_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 12, Unit_Transform.localPosition.y + 12, Unit_Transform.localPosition.z + 1);
                    SoundEFF_Script._I.Play(28);
                }
                else if (ShotKind == enShotKind.kind_11)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/11_Turbo_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Spawns above the enemy picked by Tubo_Atk_Index rather than beside this
                    // unit: x is the world x of that enemy's Distace_Point, y is 100 above this
                    // unit and z is fixed at -25.
                    Shot_OJ[i].transform.localPosition = new Vector3(MainPlayScript.EnemyUnit[Tubo_Atk_Index].Distace_Point.position.x, Unit_Transform.localPosition.y + 100, -25);
                }
                else if (ShotKind == enShotKind.kind_701)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/11_1_Turbo_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Same placement as kind_11 with a different prefab, and, like kind_11, no
                    // sound.
                    Shot_OJ[i].transform.localPosition = new Vector3(MainPlayScript.EnemyUnit[Tubo_Atk_Index].Distace_Point.position.x, Unit_Transform.localPosition.y + 100, -25);
                }
                else if (ShotKind == enShotKind.kind_12 || ShotKind == enShotKind.kind_95)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/12_Oboccha_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Offset 7 behind and 30 up from the unit; the kind_702 and kind_96 branch
                    // below uses the same prefab, offset and sound.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7, Unit_Transform.localPosition.y + 30, Unit_Transform.localPosition.z + 1);
                    SoundEFF_Script._I.Play(56);
                }
                else if (ShotKind == enShotKind.kind_702 || ShotKind == enShotKind.kind_96)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/12_Oboccha_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7, Unit_Transform.localPosition.y + 30, Unit_Transform.localPosition.z + 1);
                    SoundEFF_Script._I.Play(56);
                }
                else if (ShotKind == enShotKind.kind_14 || ShotKind == enShotKind.kind_35 || ShotKind == enShotKind.kind_41)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/14_Mosquito_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Three kinds share this prefab and spawn 11 to the left and 10 up, one step
                    // deeper in z.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 11, Unit_Transform.localPosition.y + 10, Unit_Transform.localPosition.z + 1);
                    SoundEFF_Script._I.Play(62);
                }
                else if (ShotKind == enShotKind.kind_22 || ShotKind == enShotKind.kind_32)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/22_MosquitoBoss_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Placed like the previous group but 13 up instead of 10, with the same sound
                    // index.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 11, Unit_Transform.localPosition.y + 13, Unit_Transform.localPosition.z + 1);
                    SoundEFF_Script._I.Play(62);
                }
                else if (ShotKind == enShotKind.kind_18 || ShotKind == enShotKind.kind_23 || ShotKind == enShotKind.kind_29)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/18_Joedan_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Spawns 35 to the left and 4 up from the unit.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 35, Unit_Transform.localPosition.y + 4, Unit_Transform.localPosition.z + 1);
                    SoundEFF_Script._I.Play(0);
                }
                else if (ShotKind == enShotKind.kind_21 || ShotKind == enShotKind.kind_26 || ShotKind == enShotKind.kind_38 || ShotKind == enShotKind.kind_44
                         || ShotKind == enShotKind.kind_49 || ShotKind == enShotKind.kind_50 || ShotKind == enShotKind.kind_56 || ShotKind == enShotKind.kind_61 || ShotKind == enShotKind.kind_72)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/21_UnchiRobot_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Drops from 550 above the unit. The left offset is column 4 of the EnemyData
                    // row UnitIndex - 13, scaled by 0.8, so a stored 100 puts the shot 80 to the
                    // left; UnitIndex must be at least 13 for that row index to be valid. Depth is
                    // one less than the z of the player unit chosen by Atk_Index.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - (_G._I.EnemyData[UnitIndex - 13, 4] * 0.8f), Unit_Transform.localPosition.y + 550, MainPlayScript.PlayerUnit[Atk_Index].transform.localPosition.z - 1);
                }
                else if (ShotKind == enShotKind.kind_25 || ShotKind == enShotKind.kind_46)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/25_Dodongadon_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // The two x terms net to +2.5, so a unit at x 100 spawns the shot at 102.5, 20
                    // up and one step shallower in z; the next line tilts it -45 degrees about z.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7.5f + 10, Unit_Transform.localPosition.y + 20, Unit_Transform.localPosition.z - 1);
                    Shot_OJ[i].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -45));
                    SoundEFF_Script._I.Play(65);
                }
                else if (ShotKind == enShotKind.kind_31 || ShotKind == enShotKind.kind_87 || ShotKind == enShotKind.kind_97)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/31_BibiruMan_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Spawns 25 to the left and 3.5 below the unit.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 25, Unit_Transform.localPosition.y - 3.5f, Unit_Transform.localPosition.z + 1);
                    SoundEFF_Script._I.Play(20);
                }
                else if (ShotKind == enShotKind.kind_45 || ShotKind == enShotKind.kind_47 || ShotKind == enShotKind.kind_48
                         || ShotKind == enShotKind.kind_53 || ShotKind == enShotKind.kind_54 || ShotKind == enShotKind.kind_55
                         || ShotKind == enShotKind.kind_63 || ShotKind == enShotKind.kind_64 || ShotKind == enShotKind.kind_65
                         || ShotKind == enShotKind.kind_68 || ShotKind == enShotKind.kind_73 || ShotKind == enShotKind.kind_79)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/45_SpyRobot_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Spawns 550 above this unit, at the world x of the targeted player unit's
                    // Distace_Point and 11 less than that point's world z, so the shot falls onto
                    // the target rather than leaving from the shooter.
                    Shot_OJ[i].transform.localPosition = new Vector3(MainPlayScript.PlayerUnit[Atk_Index].Distace_Point.position.x, Unit_Transform.localPosition.y + 550, MainPlayScript.PlayerUnit[Atk_Index].Distace_Point.position.z - 11);
                }
                else if (ShotKind == enShotKind.kind_57 || ShotKind == enShotKind.kind_67)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/57_Swan_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Spawns 35 to the left and 4 below the unit.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 35, Unit_Transform.localPosition.y - 4, Unit_Transform.localPosition.z + 1);
                    SoundEFF_Script._I.Play(65);
                }
                else if (ShotKind == enShotKind.kind_66 || ShotKind == enShotKind.kind_77 || ShotKind == enShotKind.kind_83)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/66_Santa_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Spawns 3 to the right and 3.5 below the unit, with no sound.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x + 3, Unit_Transform.localPosition.y - 3.5f, Unit_Transform.localPosition.z + 1);
                }
                else if (ShotKind == enShotKind.kind_1000)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/100_Arale_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7, Unit_Transform.localPosition.y + 30, Unit_Transform.localPosition.z + 1);
                    // Skill shots pass their own power to Shot_Init: column 0 of the skill row
                    // plus column 1 times the grade, so base 50, step 10 and grade 3 give 50 + 30
                    // = 80. The position matches the kind_12 branch.
                    Shot_OJ[i].Shot_Init(ShotKind, UnitIndex, Atk_Index, _G._I.SkillData[AraleSkill_Index, 0] + (_G._I.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade));
                    SoundEFF_Script._I.Play(56);
                }
                else if (ShotKind == enShotKind.kind_1001)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/101_Arale_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7, Unit_Transform.localPosition.y + 30, Unit_Transform.localPosition.z + 1);
                    // Here the third argument to Shot_Init is built from the skill row instead of
                    // being Atk_Index: column 6 plus the grade divided by column 7, so column 6 =
                    // 2, column 7 = 5 and grade 10 give 2 + 2 = 4. The power is computed as in the
                    // kind_1000 branch.
                    Shot_OJ[i].Shot_Init(ShotKind, UnitIndex, _G._I.SkillData[AraleSkill_Index, 6] + (AraleSkill_Grade / _G._I.SkillData[AraleSkill_Index, 7]), _G._I.SkillData[AraleSkill_Index, 0] + (_G._I.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade));
                    SoundEFF_Script._I.Play(53);
                }
                else if (ShotKind == enShotKind.kind_1002)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/102_Arale_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // The same as the kind_1001 branch except the prefab, a spawn point 35 up
                    // instead of 30, and the sound index.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 7, Unit_Transform.localPosition.y + 35, Unit_Transform.localPosition.z + 1);
                    Shot_OJ[i].Shot_Init(ShotKind, UnitIndex, _G._I.SkillData[AraleSkill_Index, 6] + (AraleSkill_Grade / _G._I.SkillData[AraleSkill_Index, 7]), _G._I.SkillData[AraleSkill_Index, 0] + (_G._I.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade));
                    SoundEFF_Script._I.Play(55);
                }
                else if (ShotKind == enShotKind.AIR_SHOT)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/105_Arale_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Spawns 50 to the left and 100 above the unit at the same depth, with skill
                    // power and no sound.
                    Shot_OJ[i].transform.localPosition = new Vector3(Unit_Transform.localPosition.x - 50, Unit_Transform.localPosition.y + 100, Unit_Transform.localPosition.z);
                    Shot_OJ[i].Shot_Init(ShotKind, UnitIndex, Atk_Index, _G._I.SkillData[AraleSkill_Index, 0] + (_G._I.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade));
                }
                else if (ShotKind == enShotKind.kind_1006)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/106_Arale_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;

                    // The shot takes the unit's current position before the unit moves, so it
                    // appears where the unit stood.
                    Shot_OJ[i].transform.localPosition = Unit_Transform.localPosition;
                    // Swapping this line with the previous one would put the shot 1000 higher. The
                    // unit itself is lifted 1000 while keeping its x and z.
                    Unit_Transform.localPosition = new Vector3(Unit_Transform.localPosition.x, Unit_Transform.localPosition.y + 1000, Unit_Transform.localPosition.z);
                    Shot_OJ[i].Shot_Init(ShotKind, UnitIndex, Atk_Index, _G._I.SkillData[AraleSkill_Index, 0] + (_G._I.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade));
                }
                else if (ShotKind == enShotKind.BIG_MISSILE)
                {
                    (Instantiate(Resources.Load("0_Prefab/11_CharEffect_Prefab/107_Arale_Shot_Prefab") as GameObject) as GameObject).name = "Shot_" + Unit_Transform.name + "_" + FileName; ;
                    Shot_OJ[i] = GameObject.Find("Shot_" + Unit_Transform.name + "_" + FileName).GetComponent<Shot_Script>();
                    Shot_OJ[i].transform.parent = GameObject.Find("2_Play_Object").transform;
                    // Starts at fixed x -550 and y 0, not relative to the unit. It keeps the z it
                    // has after reparenting, which comes from the prefab's spawn position
                    // converted into the play root's space.
                    Shot_OJ[i].transform.localPosition = new Vector3(-550, 0, Shot_OJ[i].transform.localPosition.z);
                    Shot_OJ[i].Shot_Init(ShotKind, UnitIndex, Atk_Index, _G._I.SkillData[AraleSkill_Index, 0] + (_G._I.SkillData[AraleSkill_Index, 1] * AraleSkill_Grade));
                }


                // Every kind numerically below 1000 is initialised here with the current Atk_Index
                // and Atk_Result, after which Unit_ATK_Init is called. The skill kinds that called
                // Shot_Init inside their own branch are not meant to reach this step.
                if ((int)ShotKind < 1000)
                {
                    Shot_OJ[i].Shot_Init(ShotKind, UnitIndex, Atk_Index, Atk_Result);
                    Unit_ATK_Init();
                }

                // Stops after the first empty slot has been used, so one call never fills two
                // slots.
                break;
            }
        }
    }

    /// <summary>
    /// Destroys the GameObject of every occupied slot and sets the slot to null. Setting it
    /// explicitly makes the slot count as free for Shot_Make at once, even though Unity removes the
    /// object only at the end of the frame. Empty slots are skipped, so calling this twice is
    /// harmless.
    /// </summary>
    public void Shot_Destroy()
    {
        for (int i = 0; i < Shot_OJ.Length; i++)
        {
            if (Shot_OJ[i] != null)
            {
                Destroy(Shot_OJ[i].gameObject);

                Shot_OJ[i] = null;
            }
        }
    }

    public void AraleSkillShot(int TempIndex, int TempGrade)
    {
        // The index and grade stored here are what the skill branches of Shot_Make read from
        // SkillData when they compute shot power, so they must be set before those shots are
        // spawned.
        AraleSkill_Index = TempIndex;
        AraleSkill_Grade = TempGrade;

        // The skill animation is JACK_SP_1 plus the skill index, so index 2 plays the
        // state two entries after JACK_SP_1. It is only started when it is not already
        // playing, so a repeated call does not restart it.
        if ((int)AniKind != (int)AniState.JACK_SP_1 + AraleSkill_Index)
        {
            AniPlay(AniState.JACK_SP_1 + AraleSkill_Index);
        }
        // Starts a fresh attack sequence: Atk_Check, Atk_AniCheck and AraleSkillCheck are raised,
        // Atk_Operation_Check is cleared, and the target index, animation step and both animation
        // timers go back to 0. Atk_Index is 0 afterwards, and the skill branches of Shot_Make pass
        // Atk_Index on to Shot_Init.
        Atk_Check = true;
        Atk_Operation_Check = false;
        Atk_Index = 0;
        Atk_AniCheck = true;
        Atk_AniIndex = 0;
        Atk_AniTime_0 = 0;
        Atk_AniTime_1 = 0;
        AraleSkillCheck = true;
    }
}
