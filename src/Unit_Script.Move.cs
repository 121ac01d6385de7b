/*
 * Runs one per-frame movement step for a unit. Death or SenbeModeCheck stops everything. Otherwise
 * the shock, knockback and stun timers count down first: each can move or shake the image, and
 * when it ends it clears the attack state. If none of those states, an attack, attack cooldown or
 * Wait_Check blocks movement, the unit then walks according to its UnitIndex group. Indices up to
 * 12 walk right toward PlayerUnitEndXPos, limited by MainPlayScript's stop effect. Listed enemy
 * groups walk left with a vertical bob driven by AniIndex, and most wrap from EnemyEndXPos back to
 * EnemyStartXPos. All distances and timers are scaled by Time.deltaTime, so the method expects to
 * run once per frame.
 */
using UnityEngine;

public partial class Unit_Script : MonoBehaviour
{
    /// <summary>
    /// Reads and writes shared fields of this partial class (timers, attack flags, JumpMove, the
    /// position limits) and of MainPlayScript, so its results depend on the order in which other
    /// code sets those fields within a frame.
    /// </summary>
    void Move_Operation() {
        // 죽었거나 보호모드일경우 움직이지 않는다.
        if (Die_Check || SenbeModeCheck) {
            return;
        }

        // Set by any active shock, knockback or stun block. The three blocks are separate ifs, so
        // more than one can tick in the same frame, and any of them stops the walking code further
        // down.
        var t_Stop_Check = false;

        // 충격중일경우 움직임
        if (ShockTime > 0) {
            // -1 means no anchor has been saved yet. The first shocked frame records the image's
            // current x, and the shake then swings around that anchor until the shock ends.
            if (Shock_EffectXpos == -1) {
                Shock_EffectXpos = Unit_Img.transform.position.x;
            }
            
            // Accumulates frame time so the shake flips at most once every 0.1 seconds, not once
            // per frame.
            Shock_RollTime += Time.deltaTime;

            if (Shock_RollTime >= 0.1f) {
                // Flips the image to 3 units left or right of the anchor. Example with anchor 100:
                // at x=100 (>=100) it goes to 97; at the next flip 97<100 gives 103; then 103
                // gives 97 again, and so on.
                if (Unit_Img.transform.position.x >= Shock_EffectXpos) {
                    Unit_Img.transform.position = new Vector3(Shock_EffectXpos - 3, Unit_Img.transform.position.y, Unit_Img.transform.position.z);
                }
                else {
                    Unit_Img.transform.position = new Vector3(Shock_EffectXpos + 3, Unit_Img.transform.position.y, Unit_Img.transform.position.z);
                }

                Shock_RollTime = 0;
            }

            // Example: ShockTime 0.25 at about 60 frames per second lasts roughly 15 calls, giving
            // two or three flips.
            ShockTime -= Time.deltaTime;

            // On expiry the image goes back to the anchor x and the anchor resets to -1, so the
            // next shock captures a fresh position.
            if (ShockTime <= 0) {
                ShockTime = 0;
                Unit_Img.transform.position = new Vector3(Shock_EffectXpos, Unit_Img.transform.position.y, Unit_Img.transform.position.z);
                Shock_EffectXpos = -1;
                // Flags the shock effect object in MainPlayScript.Effect_OJ by its stored index.
                // That index must still point at this unit's effect when the shock ends.
                MainPlayScript.Effect_OJ[Shock_Effect_OJ_Index].Destroy_Check = true;

                // Cancels any attack that was in progress and restarts the cooldown at the full
                // Atk_delay. Atk_Now_delay is not decreased in this method, so walking stays
                // blocked until other code brings it to zero or below.
                Atk_Check = false;
                Atk_Operation_Check = false;
                Atk_Now_delay = Atk_delay;
                Atk_Index = -1;

                Shock_RollTime = 0;
            }

            // Shock forbids walking for this frame even though the image is shaking.
            t_Stop_Check = true;
        }

        // 넉백중일경우 움직임
        if (KnockBackTime > 0) {
            // The Die animation is used as the knockback pose. It is started only if it is not
            // already playing, so the animation is not restarted every frame.
            if (AniKind != AniState.Die) {
                AniPlay(AniState.Die);
            }

            // Index 0 is pushed through MainPlayScript.Button_LeftMove_Operation with the distance
            // for this frame. Other indices up to 12 are translated toward negative x, and every
            // higher index toward positive x. Example: KnockBackDistace 50 at deltaTime 0.02 moves
            // 1 unit per frame.
            if (UnitIndex == 0) {
                MainPlayScript.Button_LeftMove_Operation(KnockBackDistace * Time.deltaTime);
            }
            else if (UnitIndex <= 12) {
                Unit_Img.transform.Translate((KnockBackDistace * -1) *Time.deltaTime, 0,0);
            }
            else {
                Unit_Img.transform.Translate(KnockBackDistace* Time.deltaTime, 0, 0);
            }

            // Called on every knockback frame, after the horizontal push for that frame.
            JumpMoveUnitPos_Setting();

            KnockBackTime -= Time.deltaTime;

            // At the end of knockback the attack state is reset the same way as after a shock, and
            // the unit returns to Stand so the Die pose does not remain.
            if (KnockBackTime <= 0) {
                KnockBackTime = 0;
                Atk_Check = false;
                Atk_Operation_Check = false;
                Atk_Now_delay = Atk_delay;
                Atk_Index = -1;

                if (AniKind != AniState.Stand) {
                    AniPlay(AniState.Stand);
                }
            }

            t_Stop_Check = true;
        }

        // 기절중일경우 움직임
        if (StunTime > 0) {
            // A stunned unit holds the Stand animation and does not move horizontally.
            if (AniKind != AniState.Stand) {
                AniPlay(AniState.Stand);
            }

            JumpMoveUnitPos_Setting();

            StunTime -= Time.deltaTime;

            if (StunTime <= 0) {
                StunTime = 0;
                // Flags the stun effect in MainPlayScript.Effect_OJ once the timer reaches zero,
                // in the same way as the shock effect above.
                MainPlayScript.Effect_OJ[Stun_Effect_OJ_Index].Destroy_Check = true;

                Atk_Check = false;
                Atk_Operation_Check = false;
                Atk_Now_delay = Atk_delay;
                Atk_Index = -1;
            }

            // Like shock and knockback, stun blocks walking for the whole frame, including the
            // frame on which it expires.
            t_Stop_Check = true;
        }

        // 공격중이거나 공격쿨타임 일경우 움직이지 않는다.
        // 대기모드일경우 움직이지 않는다
        if (Atk_Check || Atk_Now_delay > 0 || Wait_Check|| t_Stop_Check) {
            return;
        }

        // 기절,충격,무브 일경우가 아니고 공격도 아닐경우 진행
        if (UnitIndex == 0) { 
        }
        else if(UnitIndex == 10 || UnitIndex== 11) { // 아랄&오로라
            if (AniKind == AniState.RightMove) {
                // The offset is applied on every call while AniIndex holds a value, not once per
                // animation frame. Several calls on frames 0 to 2 therefore lift the image by
                // several multiples of 0.1, and frame 5 snaps all three back to the stored
                // JumpMove heights.
                var t_Go_UpDown = 0.1f;

                if (AniIndex == 0) {
                    // Unit_Img moves up while Distace_Point and Arale_Aurora_Img move down by the
                    // same amount, so the three always shift in opposite directions.
                    Unit_Img.transform.position =new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);

                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);

                    Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, Arale_Aurora_Img.transform.position.y - t_Go_UpDown, Arale_Aurora_Img.transform.position.z);
                }
                else if (AniIndex == 1) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);

                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - (t_Go_UpDown), Distace_Point.position.z);

                    Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, Arale_Aurora_Img.transform.position.y - t_Go_UpDown, Arale_Aurora_Img.transform.position.z);

                }
                else if (AniIndex == 2) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);

                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - (t_Go_UpDown), Distace_Point.position.z);

                    Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, Arale_Aurora_Img.transform.position.y - t_Go_UpDown, Arale_Aurora_Img.transform.position.z);

                }
                else if (AniIndex == 3) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);

                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + (t_Go_UpDown), Distace_Point.position.z);

                    Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, Arale_Aurora_Img.transform.position.y + t_Go_UpDown, Arale_Aurora_Img.transform.position.z);
                }
                else if (AniIndex == 4) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);

                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);

                    Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, Arale_Aurora_Img.transform.position.y + (t_Go_UpDown), Arale_Aurora_Img.transform.position.z);
                }
                else if(AniIndex == 5) {
                    // Frame 5 resets any drift from frames 0 to 4 by writing JumpMove[0], [1] and
                    // [2] as absolute y values.
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0],  Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                    Arale_Aurora_Img.transform.position = new Vector3(Arale_Aurora_Img.transform.position.x, JumpMove[2], Arale_Aurora_Img.transform.position.z);
                }

                // Without an active stop effect the unit walks right and is clamped at
                // PlayerUnitEndXPos in local space.
                if (MainPlayScript.Stop_Effect_Check == false) {
                    Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                    if (Unit_Img.transform.localPosition.x >= PlayerUnitEndXPos) {
                        Unit_Img.transform.localPosition = new Vector3(PlayerUnitEndXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                    }
                }
                else {
                    // With a stop effect the limit is 5 units left of the effect's local x.
                    // Example: effect at 50 gives limit 45; a unit at 44 with Speed 100 and
                    // deltaTime 0.02 moves to 46 and is clamped to 45. On the next frame 45<=45
                    // holds, so it moves to 47 and is clamped to 45 again. The unit therefore
                    // holds at the limit.
                    if (Unit_Img.transform.localPosition.x <= MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f) {
                        Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                        if (Unit_Img.transform.localPosition.x >= MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f) {
                            Unit_Img.transform.localPosition = new Vector3(MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                        }
                    }
                    else {
                        // A unit already past the limit when the stop effect starts is not pulled
                        // back. It keeps walking and is clamped only at PlayerUnitEndXPos.
                        Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                        if (Unit_Img.transform.localPosition.x >= PlayerUnitEndXPos) {
                            Unit_Img.transform.localPosition = new Vector3(PlayerUnitEndXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                        }
                    }
                }
            }
        }
        else if (UnitIndex <= 12) { // 유닛은
            // Covers every index up to 12 that was not caught by the branches above. The walking
            // and clamping rules are the same as for 10 and 11, but without the bob.
            if (AniKind == AniState.RightMove) {
                if (MainPlayScript.Stop_Effect_Check == false) {
                    Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                    if (Unit_Img.transform.localPosition.x >= PlayerUnitEndXPos) {
                        Unit_Img.transform.localPosition = new Vector3(PlayerUnitEndXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                    }
                }
                else {
                    if (Unit_Img.transform.localPosition.x <= MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f) {
                        Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                        if (Unit_Img.transform.localPosition.x >= MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f) {
                            Unit_Img.transform.localPosition = new Vector3(MainPlayScript.Effect_OJ[MainPlayScript.Stop_Effect_OJ_Index].Unit_Transform.localPosition.x - 5f, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                        }
                    }
                    else {
                        Unit_Img.transform.Translate(Time.deltaTime * Speed, 0, 0);

                        if (Unit_Img.transform.localPosition.x >= PlayerUnitEndXPos) {
                            Unit_Img.transform.localPosition = new Vector3(PlayerUnitEndXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                        }
                    }
                }
            }
        }
        else if (UnitIndex == 21 || UnitIndex == 26|| UnitIndex ==38 || UnitIndex == 44 || UnitIndex == 49 || UnitIndex == 50 || UnitIndex == 56 || UnitIndex == 61|| UnitIndex ==72) {
            //class 몬스터1
            if (AniKind== AniState.LeftMove) {
                // This group moves left only while AniIndex is between 1 and 3. On the other
                // frames it stands in place horizontally.
                if (AniIndex >= 1 && AniIndex <= 3) {
                    Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);
                }

                // Bob of 0.5 per call: up on frames 1 and 2, down on frame 3. Because that is two
                // raises against one lowering, the image drifts upward until frame 4 snaps both
                // objects back to JumpMove[0] and JumpMove[1].
                var t_Go_UpDown = 0.5f;

                if (AniIndex == 1) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 2) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 3) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 4) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                }

                // Wraparound: once the local x reaches EnemyEndXPos or less, the unit jumps back
                // to EnemyStartXPos and walks the lane again. The y value is kept.
                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos) {
                    Unit_Img.transform.localPosition = new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }
        }
        else if (UnitIndex == 25 || UnitIndex == 46 ) {
            //class 몬스터2 다리4개 몬스터
            if (AniKind == AniState.LeftMove) {
                // Moves left only on frames 1 to 4. Frame 0 and frame 5 leave x unchanged.
                if (AniIndex >= 1 && AniIndex <= 4) {
                    Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);
                }

                var t_Go_UpDown = 0.5f;

                // Two raises of 0.5 (frames 1 and 2) and two lowerings (frames 3 and 4). The rise
                // and fall balance only when each frame lasts the same number of calls, and frame
                // 5 snaps both objects back to the JumpMove heights in case they do not.
                if (AniIndex == 1) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 2) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 3) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 4) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 5) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                }

                // Same EnemyEndXPos to EnemyStartXPos wraparound as the other left-walking groups.
                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos) {
                    Unit_Img.transform.localPosition = new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }

        }
        else if (UnitIndex == 30 || UnitIndex==39 || UnitIndex == 59) {
            // class 몬스터3 다리 4개 움직이는몬스터
            if (AniKind == AniState.LeftMove) {
                // This group moves left on every frame, whatever AniIndex is.
                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                var t_Go_UpDown = 0.2f;

                // Steps of 0.2: up on frames 1 to 4, down on frames 5 to 8, and frame 9 snaps both
                // objects to JumpMove. Frame 0 applies no vertical change.
                if (AniIndex == 1) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 2) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 3) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 4) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 5) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 6) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 7) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 8) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 9) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                }

                // Wraps from EnemyEndXPos back to EnemyStartXPos.
                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos) {
                    Unit_Img.transform.localPosition = new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }
        }
        else if (UnitIndex == 43 || UnitIndex == 88 || UnitIndex ==98) {
            // class 몬스터4 다리 4개 움직이는몬스터
            if (AniKind == AniState.LeftMove) { // 해골왕
                // Moves left on every frame, with the bob starting at frame 0 instead of frame 1.
                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                var t_Go_UpDown = 0.2f;

                // Steps of 0.2: up on frames 0 to 2, down on frames 3 and 4. The extra raise is
                // undone when frame 5 snaps both objects to JumpMove[0] and JumpMove[1].
                if (AniIndex == 0) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 1) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 2) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 3) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 4) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 5) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                }

                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos) {
                    Unit_Img.transform.localPosition = new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }
        }
        else if (UnitIndex == 45 || UnitIndex == 47 || UnitIndex == 48 || UnitIndex == 53 || UnitIndex == 54 || UnitIndex == 55 || UnitIndex == 63 || UnitIndex == 64 || UnitIndex == 65 || UnitIndex == 68 || UnitIndex == 73 || UnitIndex == 79) {
            //class 몬스터5 90도 몬스터
            if (AniKind == AniState.LeftMove) {
                // Moves left on every frame with a smaller bob of 0.1.
                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                var t_Go_UpDown = 0.1f;

                // Up on frames 0 to 3 and down on frames 4 to 6, for a net rise of one step per
                // call pattern. Frame 7 snaps both objects back to the JumpMove heights.
                if (AniIndex == 0) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 1) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 2) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 3) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 4) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 5) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 6) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 7) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, JumpMove[0], Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, JumpMove[1], Distace_Point.position.z);
                }

                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos) {
                    Unit_Img.transform.localPosition = new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }
        }
        else if (UnitIndex == 52 || UnitIndex== 75) {
            //class 몬스터6 90도 몬스터 뿌리가내려가고 3챕에 있는 쿠타르 다리부분
            if (AniKind == AniState.LeftMove) {
                // Horizontal movement and the bob happen only on frames 5 to 8. Earlier frames
                // leave the unit where it is.
                if (AniIndex >= 5 && AniIndex <= 8) {
                    var t_Go_UpDown = 0.6f;

                    Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                    // A single 0.6 raise on frame 6 and a matching drop on frame 8. There is no
                    // JumpMove snap here, so the height returns to its start only if frames 6 and
                    // 8 each last the same number of calls.
                    if (AniIndex == 6) {
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                    }

                    if (AniIndex == 8) {
                        Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                        Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                    }
                }

                // Wraps from EnemyEndXPos back to EnemyStartXPos like the other left walkers.
                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos) {
                    Unit_Img.transform.localPosition = new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }
        }
        else if (UnitIndex == 58 || UnitIndex == 89 || UnitIndex == 99 ) {
            //class 몬스터7 대각선으로 위아래 움직이는 몬스터
            if (AniKind == AniState.LeftMove) {
                // Moves left in two windows, frames 3 to 5 and frames 9 to 11.
                if ((AniIndex >= 3 && AniIndex <= 5) || (AniIndex >= 9 && AniIndex <= 11)) {
                    Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);
                }

                // This group shifts Unit_Img's localPosition by 0.1 and leaves Distace_Point
                // alone: down on frames 0 and 6, up on frames 1 and 7. Each down and up pair
                // cancels when the two frames last equally long.
                if (AniIndex == 0 || AniIndex == 6) {
                    Unit_Img.transform.localPosition = new Vector3(Unit_Img.transform.localPosition.x, Unit_Img.transform.localPosition.y - 0.1f, Unit_Img.transform.localPosition.z);
                }
                else if (AniIndex == 1 || AniIndex == 7 ) {
                    Unit_Img.transform.localPosition = new Vector3(Unit_Img.transform.localPosition.x, Unit_Img.transform.localPosition.y + 0.1f, Unit_Img.transform.localPosition.z);
                }

                // Wraps from EnemyEndXPos back to EnemyStartXPos.
                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos) {
                    Unit_Img.transform.localPosition = new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }
        }
        else if (UnitIndex == 66 || UnitIndex == 77 || UnitIndex == 83) {
            //class 몬스터8 날아가는 몬스터
            if (AniKind == AniState.LeftMove) {
                // Walking left stops at a fixed local x of -300 instead of wrapping, so the unit
                // stays there until its animation changes.
                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                if (Unit_Img.transform.localPosition.x <= -300f) {
                    Unit_Img.transform.localPosition = new Vector3(-300f, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }
            else if (AniKind == AniState.RightMove) {
                // Walking right runs at twice Speed. Example: Speed 50 at deltaTime 0.02 moves 2
                // units per frame.
                Unit_Img.transform.Translate(Time.deltaTime * (Speed * 2), 0, 0);

                // Once the local x reaches 400 the unit sets its own Destroy_Check, which marks it
                // for removal.
                if (Unit_Img.transform.localPosition.x >= 400f) {
                    Destroy_Check = true;
                }
            }
        }
        else if(UnitIndex== 92 || UnitIndex== 102) {
            //class 몬스터9 계속왔다갔다하는 몬스터, 그리고 올라가면 거위턱안하고 밑으로떨어지는 몬스터
            if (AniKind == AniState.LeftMove) {
                // While JumpMove[0] is zero the method returns here and this group does not move
                // at all.
                if (JumpMove[0] == 0) {
                    return;
                }

                // Uses exact float equality with the stored heights. When both objects sit
                // precisely at those values, Unit_Img is lifted 15 units and Distace_Point is
                // lowered 15 units before walking continues. Any later bob breaks the equality, so
                // the lift does not repeat on the next frame.
                if (Unit_Img.transform.position.y == JumpMove[0] && Distace_Point.position.y == JumpMove[1]) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + 15, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - 15, Distace_Point.position.z);
                }

                // Moves left on every frame, after the possible lift.
                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0);

                var t_Go_UpDown = 0.2f;

                // Steps of 0.2: up on frames 0 and 1, down on frames 2 and 3. There is no JumpMove
                // snap in this group.
                if (AniIndex == 0) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 1) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y + t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y - t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 2) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }
                else if (AniIndex == 3) {
                    Unit_Img.transform.position = new Vector3(Unit_Img.transform.position.x, Unit_Img.transform.position.y - t_Go_UpDown, Unit_Img.transform.position.z);
                    Distace_Point.position = new Vector3(Distace_Point.position.x, Distace_Point.position.y + t_Go_UpDown, Distace_Point.position.z);
                }

                // Wraps from EnemyEndXPos back to EnemyStartXPos.
                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos) {
                    Unit_Img.transform.localPosition = new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }
        }
        else {
            // Any index not listed in a group above walks left at Speed with no vertical motion.
            if (AniKind == AniState.LeftMove) {
                Unit_Img.transform.Translate(Time.deltaTime * -Speed, 0, 0); //제로동굴에 있는 갇힌 로맨틱 몬스터

                // Same EnemyEndXPos to EnemyStartXPos wraparound as the grouped enemies.
                if (Unit_Img.transform.localPosition.x <= EnemyEndXPos) {
                    Unit_Img.transform.localPosition = new Vector3(EnemyStartXPos, Unit_Img.transform.localPosition.y, Unit_Img.transform.localPosition.z);
                }
            }
        }
    }
}
