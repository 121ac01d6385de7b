/*
 * Prepares a unit when it loads: it links to the main play script, caches its own transform and
 * sprite, and walks its child objects to pick up named markers, gauge sprites and effect sprites,
 * hiding the attack and skill effect sprites at the start. It then fills AniData, a jagged table
 * of number sequences per animation set. Each set has either 5, 6 or 21 slots, and the trailing
 * comments name them idle, run, walk, jump, landing and smash. A lone -1 fills a slot that has no
 * real sequence. Awake writes into arrays it does not create, so Atk_Effect, AraleSkill_0,
 * AraleSkill_2, AraleSkill_5 and AniData must already be allocated, and AniData needs at least 108
 * slots.
 */
using System;
using UnityEngine;

public partial class Unit_Script : MonoBehaviour
{
	/// <summary>
	/// Unity calls Awake once per instance when the object loads, before any Start. Code elsewhere
	/// that reads the cached references or AniData therefore sees them filled, as long as it runs
	/// in Start or later.
	/// </summary>
	void Awake()
	{
		// GameObject.Find only searches active objects and returns null when none has this exact
		// name. The chained GetComponent would then throw, so the scene must hold an active
		// "0_Script" object carrying a Main_Play_Script.
		MainPlayScript = GameObject.Find("0_Script").GetComponent<Main_Play_Script>();

		// Caches the unit's own transform and sprite so later per-frame code does not have to look
		// them up again.
		Unit_Transform = GetComponent<Transform>();
		Unit_Img = GetComponent<PackedSprite>();
		// GetComponentsInChildren includes this object's own Transform as well as every active
		// descendant at any depth, but it skips inactive children unless asked to include them. A
		// sprite object that starts inactive is therefore never found here, and its field stays
		// unassigned.
		Transform[] TChild = gameObject.GetComponentsInChildren<Transform>();
		// Every child is tested against every name pattern in turn. If two children share a name,
		// the one visited later overwrites the earlier match.
		foreach( Transform tempChild in TChild )
		{
			// This else-if chain only assigns references and changes no visibility. The marker and
			// HP gauge sprites keep whatever enabled state they already have in the scene.
			if( tempChild.name.Equals("Distace_Point") )
			{
				Distace_Point = tempChild.GetComponent<Transform>();
			}
			else if( tempChild.name.Equals("HP_Gauge_BG_Img") )
			{
				HP_Gauge_BG_Img = tempChild.GetComponent<PackedSprite>();
			}
			else if( tempChild.name.Equals("HP_Gauge_Img") )
			{
				HP_Gauge_Img = tempChild.GetComponent<PackedSprite>();
			}

			// Atk_Effect's existing length sets how many names are tried. With a length of 3, only
			// "Effect_0_Img" through "Effect_2_Img" match, and an "Effect_3_Img" child is ignored.
			for( int j = 0; j < Atk_Effect.Length; ++j )
			{
				// The name is built by string concatenation, so j = 2 yields "Effect_2_Img". The
				// name must match exactly, case included, because Equals does an ordinal
				// comparison.
				if( tempChild.name.Equals("Effect_"+j+"_Img") )
				{
					// These sprites are not hidden here. They are disabled together after the
					// loop, where a null check covers slots that no child matched.
					Atk_Effect[j] = tempChild.GetComponent<PackedSprite>();
				}
			}

			// 아랄 스킬 0
			for( int k = 0; k < AraleSkill_0.Length; ++k )
			{
				// The pattern is "Skill_0_" followed by the index, so k = 1 matches
				// "Skill_0_1_Img". Slots with no matching child keep their previous value.
				if( tempChild.name.Equals("Skill_0_"+k+"_Img") )
				{
					AraleSkill_0[k] = tempChild.GetComponent<PackedSprite>();
					// Hidden as soon as it is found. A slot that never matches is never touched,
					// so no null check is needed here, unlike the Atk_Effect pass after the loop.
					AraleSkill_0[k].renderer.enabled = false;
				}
			}
			
			// 틴보이 스킬 1 - 불
			if( tempChild.name.Equals("Skill_1_0_Img") )
			{
				// A single sprite, not an array. It is cached and then hidden right away, so it
				// stays invisible until other code turns its renderer back on.
				TinBoySkillFlamethrowerEffectImg = tempChild.GetComponent<PackedSprite>();
				// Uses the legacy Component.renderer shortcut to reach the Renderer on the same
				// object. Disabling it hides the sprite but leaves the object and its scripts
				// active.
				TinBoySkillFlamethrowerEffectImg.renderer.enabled = false;
			}
			
			// 틴보이 스킬 1
			else if( tempChild.name.Equals("Skill_1_1_Img") )
			{
				// Same find-then-hide pattern as the sprite above, keyed on the exact name
				// "Skill_1_1_Img".
				TinBoy_SmashpunchEffectImg = tempChild.GetComponent<PackedSprite>();
				TinBoy_SmashpunchEffectImg.renderer.enabled = false;
			}
			
			// 틴보이 스킬 3
			else if( tempChild.name.Equals("Skill_3_0_Img") )
			{
				// Same pattern again, keyed on "Skill_3_0_Img". Any child whose name matches none
				// of the three is skipped by this chain.
				TinBoyAirshot_LaserPointImg = tempChild.GetComponent<PackedSprite>();
				TinBoyAirshot_LaserPointImg.renderer.enabled = false;
			}

			// 아랄 스킬 2
			for( int k = 0; k < AraleSkill_2.Length; ++k )
			{
				if( tempChild.name.Equals("Skill_2_"+k+"_Img") )
				{
					// Cached and then hidden at once. If AraleSkill_2 has more slots than there
					// are matching children, the extra slots stay unassigned.
					AraleSkill_2[k] = tempChild.GetComponent<PackedSprite>();
					AraleSkill_2[k].renderer.enabled = false;
				}
			}

			// 아랄 스킬 5
			for( int k = 0; k < AraleSkill_5.Length; ++k )
			{
				if( tempChild.name.Equals("Skill_5_"+k+"_Img") )
				{
					AraleSkill_5[k] = tempChild.GetComponent<PackedSprite>();
					AraleSkill_5[k].renderer.enabled = false;
				}
			}


			// 오로라
			if( tempChild.name.Equals("Aurora_Img") )
			{
				Arale_Aurora_Img = tempChild.GetComponent<PackedSprite>();
			}
		}
		
		// This runs after the loop, once every child has been seen. Only then is it known which
		// Atk_Effect slots stayed empty.
		for( int i = 0; i < Atk_Effect.Length; ++i )
		{
			// A slot with no matching "Effect_N_Img" child is skipped, so a missing child does not
			// stop Awake.
			if( Atk_Effect[i] != null )
			{
				Atk_Effect[i].renderer.enabled = false;
			}
		}


		// Set 0 has its own 21-slot layout. Slot 5 is slide and smash_attack sits at 13, so the
		// same slot number means different actions in set 0 and in the 6-slot sets further down.
		AniData[0]		= new int[21][];
		// The entries play in order and a number may appear more than once. Set 0's idle uses four
		// distinct values, 28 to 31.
		AniData[0][0]	= new int[] { 28,29,30,31 };	// idle
		AniData[0][1]	= new int[] { 40,41,42,43,44,45,46,47 };	// run
		AniData[0][2]	= new int[] { 0,1,2,3 };	// walk
		// A lone -1 stands in for a missing jump sequence. A reader gets a one-element array, not
		// null, so it has to test the value before using it as an index.
		AniData[0][3]	= new int[] { -1 };	// jump
		// Repeating a value holds it for extra steps. Here 7 appears ten times after 4, 5, 6, so
		// the sequence is 13 entries long and mostly holds its last value.
		AniData[0][4]	= new int[] { 4,5,6,7,7,7,7,7,7,7,7,7,7 };	// landing
		AniData[0][5]	= new int[] { 32,33,34,35,36,37,38,39 };	// slide
		// s1_attack ends with 29, 30, which also appear in idle, so the attack hands off into idle
		// values.
		AniData[0][6]	= new int[] { 8,9,10,29,30 };	// s1_attack
		AniData[0][7]	= new int[] { 11,11,11,12,13,29,30 };	// s2_attack
		AniData[0][8]	= new int[] { 14,15,16,16,16 };	// s3_attack1
		AniData[0][9]	= new int[] { 14,15,16,16,16 };	// s3_attack2
		// ready alternates 60 and 61 four times, giving 8 entries built from only two values.
		AniData[0][10]	= new int[] { 60,61,60,61,60,61,60,61 };	// ready
		AniData[0][11]	= new int[] { 17,17,17,18,18,19,28,29 };	// s4_attack
		AniData[0][12]	= new int[] { 14,15,16,16,16 };	// s5_attack
		AniData[0][13]	= new int[] { 8,9,10,28,29 };	// smash_attack
		AniData[0][14]	= new int[] { 28,29,30,31 };	// downstart
		AniData[0][15]	= new int[] { 48,49,50,51,52,53,54,55,56,57,58,59 };	// down
		// getup has 19 entries. The block 62, 63, 64, 65 appears three times, then 65 continues
		// for five more entries (six in a row) before 63, 62 close it.
		AniData[0][16]	= new int[] { 62,63,64,65,62,63,64,65,62,63,64,65,65,65,65,65,65,63,62 };	// getup
		AniData[0][17]	= new int[] { 28,29,30,31 };	// hit
		// smash_ready holds 24 for six entries in the middle and ends on 28, 29 from the idle
		// range.
		AniData[0][18]	= new int[] { 20,21,22,23,24,24,24,24,24,24,28,29 };	// smash_ready
		AniData[0][19]	= new int[] { 28,29,30,31,28,29,30,31,28,29,30,31 };	// sp_skill1_attack1
		// The last slot, index 20, repeats 66 five times, so this set's inner array must stay
		// sized 21.
		AniData[0][20]	= new int[] { 66,66,66,66,66 };	// sp_skill1_attack2
		
		
		// Sets 1 to 12 have five slots, 0 to 4. Reading slot 5 (smash) in them would throw
		// IndexOutOfRangeException.
		AniData[1]		= new int[5][];
		AniData[1][0]	= new int[] { 8,9,10,11 };	// idle
		AniData[1][1]	= new int[] { 12,13,14,15,16,17,18,19 };	// run
		AniData[1][2]	= new int[] { 0,1,1,1,2 };	// walk
		AniData[1][3]	= new int[] { 6,7,6,7,6,7 };	// jump
		AniData[1][4]	= new int[] { 3,4,5,5,5,5,5,5,5,5 };	// landing

		AniData[2]		= new int[5][];
		AniData[2][0]	= new int[] { 8,9,10,11,10,9,8 };	// idle
		AniData[2][1]	= new int[] { 12,13,14,15,16,17,18,19 };	// run
		AniData[2][2]	= new int[] { 0,1,2 };	// walk
		AniData[2][3]	= new int[] { 3,4,3,4,3,4,8 };	// jump
		AniData[2][4]	= new int[] { 5,6,7,7,7,7,7,7,7,7 };	// landing

		// Set 3 uses small values. Walk and jump are both -1, so only idle, run and landing carry
		// sequences.
		AniData[3]		= new int[5][];
		AniData[3][0]	= new int[] { 2,3 };					// idle
		AniData[3][1]	= new int[] { 4,5,6,7 };				// run
		AniData[3][2]	= new int[] { -1 };						// walk
		AniData[3][3]	= new int[] { -1 };						// jump
		// landing alternates 0 and 1 five times, giving ten entries.
		AniData[3][4]	= new int[] { 0,1,0,1,0,1,0,1,0,1 };	// landing

		// idle and run share the same two values, 7 and 8, in separate arrays. Editing one does
		// not change the other.
		AniData[4]		= new int[5][];
		AniData[4][0]	= new int[] { 7,8 };						// idle
		AniData[4][1]	= new int[] { 7,8 };					// run
		AniData[4][2]	= new int[] { 0,1,2,3,7 };				// walk
		AniData[4][3]	= new int[] { -1 };						// jump
		AniData[4][4]	= new int[] { 4,5,6,4,5,6,4,5,6,4 };	// landing

		AniData[5]		= new int[5][];
		AniData[5][0]	= new int[] { 7,8,9,9,8,7 };					// idle
		AniData[5][1]	= new int[] { 10,11,12,13,14,15,16,17 };					// run
		AniData[5][2]	= new int[] { 0,0,1,1 };				// walk
		AniData[5][3]	= new int[] { 2,3,2,3,4 };						// jump
		// landing holds 6 for nine entries after one 5, which makes ten in total.
		AniData[5][4] = new int[] { 5,6,6,6,6,6,6,6,6,6 };				// landing

		// run repeats idle's ten values exactly, and jump repeats walk's seven. Set 94 later
		// copies these five slots and adds a sixth.
		AniData[6]		= new int[5][];
		AniData[6][0]	= new int[] { 10,11,12,13,14,14,14,15,15,15 };			// idle
		AniData[6][1]	= new int[] { 10,11,12,13,14,14,14,15,15,15 };			// run
		AniData[6][2]	= new int[] { 0,1,2,3,4,5,6 };							// walk
		AniData[6][3]	= new int[] { 0,1,2,3,4,5,6 };							// jump
		AniData[6][4]	= new int[] { 7,8,9,9,9,9,9,9,9,9 };			// landing

		AniData[7]		= new int[5][];
		// Each value is tripled, so 8, 9, 10 stretch to nine entries.
		AniData[7][0]	= new int[] { 8,8,8,9,9,9,10,10,10 };		// idle
		AniData[7][1] = new int[] { 11,11,11,12,12,12,13,13,13 };		// run
		AniData[7][2]	= new int[] { 0,1,2 };							// walk
		AniData[7][3]	= new int[] { 0,1,2,3,3 };						// jump
		AniData[7][4]	= new int[] { 4,5,6,7,7,6,5,4 };						// landing

		AniData[8]		= new int[5][];
		AniData[8][0]	= new int[] { 9,10,11,12 };						// idle
		AniData[8][1]	= new int[] { 13,14,15,16,17,18,19,20 };						// run
		AniData[8][2]	= new int[] { 0,1,2,3 };						// walk
		AniData[8][3]	= new int[] { 4,5,6,7 };						// jump
		// landing is 8 repeated ten times, a single held value.
		AniData[8][4] = new int[] { 8,8,8,8,8,8,8,8,8,8 };					// landing

		AniData[9]		= new int[5][];
		AniData[9][0]	= new int[] { 7,8,9,8,9 };				// idle
		AniData[9][1]	= new int[] { 10,11,12,13,14,15,16,17 };				// run
		AniData[9][2]	= new int[] { 0,1,0,1 };				// walk
		AniData[9][3]	= new int[] { 2,3,2,3 };				// jump
		AniData[9][4]	= new int[] { 4,5,6,6,6,6,6,6 };		// landing

		AniData[10]		= new int[5][];
		// idle is six copies of 3. run starts and ends on 3 and rises to 6 in between.
		AniData[10][0]	= new int[] { 3,3,3,3,3,3 };			// idle
		AniData[10][1]	= new int[] { 3,4,5,6,5,4,3 };			// run
		AniData[10][2]	= new int[] { 0,1,0,1,0,1 };			// walk
		AniData[10][3]	= new int[] { 0,1,0,1,0,1 };			// jump
		// landing holds 3 for ten entries, the same value that idle holds.
		AniData[10][4]	= new int[] { 3,3,3,3,3,3,3,3,3,3 };	// landing

		AniData[11]		= new int[5][];
		AniData[11][0]	= new int[] { 6,7,8,9,8,7 };						// idle
		AniData[11][1]	= new int[] { 6,7,8,9,8,7 };							// run
		AniData[11][2]	= new int[] { 0,1,0,1,0,1,0,1 };							// walk
		AniData[11][3]	= new int[] { 0,1,0,1,0,1,0,1 };							// jump
		// landing loops 2 to 5 three times, giving twelve entries.
		AniData[11][4]	= new int[] { 2,3,4,5,2,3,4,5,2,3,4,5 };							// landing

		AniData[12]		= new int[5][];
		AniData[12][0]	= new int[] { 5,6,7,8,7,6 };			// idle
		AniData[12][1]	= new int[] { 9,10,11,12,13,14,15,16 };			// run
		AniData[12][2]	= new int[] { 0,1,2,2,2 };				// walk
		AniData[12][3]	= new int[] { 0,1,2,2,2 };				// jump
		// landing holds 3 for two entries, then 4 for eight.
		AniData[12][4]	= new int[] { 3,3,4,4,4,4,4,4,4,4 };	// landing

		// From set 13 on, each set has six slots, 0 to 5. Slot 5 carries the smash sequence.
		AniData[13]		= new int[6][];
		AniData[13][0]	= new int[] { 6,7,8,9,8,7,6 };	// idle
		AniData[13][1]	= new int[] { -1 };				// run
		AniData[13][2]	= new int[] { 0,0,0,1,2 };		// walk
		AniData[13][3]	= new int[] { -1 };				// jump
		AniData[13][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		// Eight rising values, 10 to 17. This smash pattern recurs in many of the sets below.
		AniData[13][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash

		AniData[14]		= new int[6][];
		AniData[14][0]	= new int[] { 6,7,8,9 };		// idle
		AniData[14][1]	= new int[] { -1 };				// run
		AniData[14][2]	= new int[] { 0,1,1,2 };		// walk
		AniData[14][3]	= new int[] { -1 };				// jump
		AniData[14][4]	= new int[] { 3,4,5,5,5,5,5,5,5,5 };// landing
		AniData[14][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash

		// Sets 13, 15, 16, 17, 19, 20 and 40 hold identical values in all six slots. A change
		// meant for all of them has to be made in each.
		AniData[15]		= new int[6][];
		AniData[15][0]	= new int[] { 6,7,8,9,8,7,6 };	// idle
		AniData[15][1]	= new int[] { -1 };				// run
		AniData[15][2]	= new int[] { 0,0,0,1,2 };		// walk
		AniData[15][3]	= new int[] { -1 };				// jump
		AniData[15][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[15][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash

		AniData[16]		= new int[6][];
		AniData[16][0]	= new int[] { 6,7,8,9,8,7,6 };	// idle
		AniData[16][1]	= new int[] { -1 };				// run
		AniData[16][2]	= new int[] { 0,0,0,1,2 };		// walk
		AniData[16][3]	= new int[] { -1 };				// jump
		AniData[16][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[16][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash
		
		AniData[17]		= new int[6][];
		AniData[17][0]	= new int[] { 6,7,8,9,8,7,6 };	// idle
		AniData[17][1]	= new int[] { -1 };				// run
		AniData[17][2]	= new int[] { 0,0,0,1,2 };		// walk
		AniData[17][3]	= new int[] { -1 };				// jump
		AniData[17][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[17][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash

		AniData[18]		= new int[6][];
		// Set 18 is shifted by one from set 13: idle is 7 to 10, and smash is 11 to 18.
		AniData[18][0]	= new int[] { 7,8,9,10 };		// idle
		AniData[18][1]	= new int[] { -1 };				// run
		AniData[18][2]	= new int[] { 0,1,2,3 };		// walk
		AniData[18][3]	= new int[] { -1 };				// jump
		AniData[18][4]	= new int[] { 4,5,6,6,6,6,6,6,6 };// landing
		AniData[18][5]	= new int[] { 11,12,13,14,15,16,17,18 };// smash
		
		AniData[19]		= new int[6][];
		AniData[19][0]	= new int[] { 6,7,8,9,8,7,6 };	// idle
		AniData[19][1]	= new int[] { -1 };				// run
		AniData[19][2]	= new int[] { 0,0,0,1,2 };		// walk
		AniData[19][3]	= new int[] { -1 };				// jump
		AniData[19][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[19][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash
		
		AniData[20]		= new int[6][];
		AniData[20][0]	= new int[] { 6,7,8,9,8,7,6 };	// idle
		AniData[20][1]	= new int[] { -1 };				// run
		AniData[20][2]	= new int[] { 0,0,0,1,2 };		// walk
		AniData[20][3]	= new int[] { -1 };				// jump
		AniData[20][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[20][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash
		
		// Set 21 uses only values 0 to 2. Its smash has six entries (0, 1, 1, 1, 0, 0), one more
		// than the matching slot in sets 26, 38, 44, 49, 50, 56, 61 and 72.
		AniData[21]		= new int[6][];
		AniData[21][0]	= new int[] { 0,1,1,1,0 };		// idle
		AniData[21][1]	= new int[] { -1 };				// run
		AniData[21][2]	= new int[] { 0,1,2 };			// walk
		AniData[21][3]	= new int[] { -1 };				// jump
		AniData[21][4]	= new int[] { 1,1,1,1,1,1,1,1,2 };// landing
		// The extra trailing 0 is the only difference from those later sets, where smash ends
		// after five entries.
		AniData[21][5]	= new int[] { 0,1,1,1,0,0 };		// smash

		AniData[22]		= new int[6][];
		AniData[22][0]	= new int[] { 6,7,8,9,9,8,7,6 };// idle
		AniData[22][1]	= new int[] { -1 };				// run
		AniData[22][2]	= new int[] { 0,1,1,2 };		// walk
		AniData[22][3]	= new int[] { -1 };				// jump
		AniData[22][4]	= new int[] { 3,4,5,5,5,5,5,5 };// landing
		AniData[22][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash
		
		AniData[23]		= new int[6][];
		AniData[23][0]	= new int[] { 7,8,9,10 };		// idle
		AniData[23][1]	= new int[] { -1 };				// run
		AniData[23][2]	= new int[] { 0,1,2,3 };		// walk
		AniData[23][3]	= new int[] { -1 };				// jump
		AniData[23][4]	= new int[] { 4,5,6,6,6,6,6,6,6 };// landing
		AniData[23][5]	= new int[] { 11,12,13,14,15,16,17,18 };	// smash
		
		AniData[24]		= new int[6][];
		// idle and smash carry the same eight values, 7 to 14, in separate arrays.
		AniData[24][0]	= new int[] { 7,8,9,10,11,12,13,14 };	// idle
		AniData[24][1]	= new int[] { -1 };				// run
		AniData[24][2]	= new int[] { 0,1,2,3 };		// walk
		AniData[24][3]	= new int[] { -1 };				// jump
		AniData[24][4]	= new int[] { 4,5,6,6,6,6,6,6,6,6 };// landing
		AniData[24][5]	= new int[] { 7,8,9,10,11,12,13,14 };	// smash
		
		AniData[25]		= new int[6][];
		AniData[25][0]	= new int[] { 7,8,9,10,10,9,8,7 };		// idle
		AniData[25][1]	= new int[] { -1 };				// run
		AniData[25][2]	= new int[] { 0,1,2,2,3 };		// walk
		AniData[25][3]	= new int[] { -1 };				// jump
		AniData[25][4]	= new int[] { 4,5,6,6,6,6,6,6,6,6 };// landing
		// smash holds 12 for four entries between 11 and 13.
		AniData[25][5]	= new int[] { 11,12,12,12,12,13 };		// smash
		
		AniData[26]		= new int[6][];
		// Sets 26, 38, 44, 49, 50, 56, 61 and 72 repeat these same six slots exactly.
		AniData[26][0]	= new int[] { 0,1,1,1,0 };		// idle
		AniData[26][1]	= new int[] { -1 };				// run
		AniData[26][2]	= new int[] { 0,1,2 };			// walk
		AniData[26][3]	= new int[] { -1 };				// jump
		AniData[26][4]	= new int[] { 1,1,1,1,1,1,1,1,2 };// landing
		AniData[26][5]	= new int[] { 0,1,1,1,0 };		// smash

		AniData[27]		= new int[6][];
		// Set 27 has only idle, landing and smash. idle holds 3 five times before stepping to 4
		// and 5.
		AniData[27][0]	= new int[] { 3,3,3,3,3,4,5 };		// idle
		AniData[27][1]	= new int[] { -1 };				// run
		AniData[27][2]	= new int[] { -1 };				// walk
		AniData[27][3]	= new int[] { -1 };				// jump
		AniData[27][4]	= new int[] { 0,1,2,2,2,2,2,2,2 };// landing
		AniData[27][5]	= new int[] { 6,7,8,9,10,11,12,13 };		// smash
		
		AniData[28]		= new int[6][];
		AniData[28][0]	= new int[] { 6,7,8,9,9,8,7,6 };// idle
		AniData[28][1]	= new int[] { -1 };				// run
		AniData[28][2]	= new int[] { 0,1,0,2 };		// walk
		AniData[28][3]	= new int[] { -1 };				// jump
		AniData[28][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[28][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash
		
		AniData[29]		= new int[6][];
		AniData[29][0]	= new int[] { 7,8,9,10 };		// idle
		AniData[29][1]	= new int[] { -1 };				// run
		AniData[29][2]	= new int[] { 0,1,2,3 };		// walk
		AniData[29][3]	= new int[] { -1 };				// jump
		AniData[29][4]	= new int[] { 4,5,6,6,6,6,6,6,6 };// landing
		AniData[29][5]	= new int[] { 11,12,13,14,15,16,17,18 };	// smash
		
		AniData[30]		= new int[6][];
		AniData[30][0]	= new int[] { 6,6,6,6,6,6,7,8,9 };		// idle
		AniData[30][1]	= new int[] { -1 };				// run
		AniData[30][2]	= new int[] { 0,1,2,2,2 };		// walk
		AniData[30][3]	= new int[] { -1 };				// jump
		AniData[30][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		// smash swings between 11 and 12 three times between 10 and 13 to 14, giving nine entries.
		AniData[30][5]	= new int[] { 10,11,12,11,12,11,12,13,14 };	// smash
		
		AniData[31]		= new int[6][];
		AniData[31][0]	= new int[] { 5,6,7,8,8,7,6 };// idle
		AniData[31][1]	= new int[] { -1 };				// run
		AniData[31][2]	= new int[] { 0,1,0,0,0,0 };		// walk
		AniData[31][3]	= new int[] { -1 };				// jump
		AniData[31][4]	= new int[] { 2,3,4,4,4,4,4,4 };// landing
		AniData[31][5]	= new int[] { 9,10,11,12,13,14,15,16 };	// smash
		
		AniData[32]		= new int[6][];
		AniData[32][0]	= new int[] { 6,7,8,9,9,8,7,6 };		// idle
		AniData[32][1]	= new int[] { -1 };				// run
		AniData[32][2]	= new int[] { 0,1,1,2 };		// walk
		AniData[32][3]	= new int[] { -1 };				// jump
		AniData[32][4]	= new int[] { 3,4,5,5,5,5,5,5 };// landing
		AniData[32][5]	= new int[] { 10,11,12,13,14,15,16,17 };	// smash
		
		AniData[33]		= new int[6][];
		AniData[33][0]	= new int[] { 7,8,9,10,10,9,8,7 };		// idle
		AniData[33][1]	= new int[] { -1 };				// run
		AniData[33][2]	= new int[] { 0,0,0,1,2,3 };		// walk
		AniData[33][3]	= new int[] { -1 };				// jump
		AniData[33][4]	= new int[] { 4,5,6,6,6,6,6,6,6 };// landing
		AniData[33][5]	= new int[] { 11,12,13,14,15,16,17,18 };	// smash
		
		AniData[34]		= new int[6][];
		AniData[34][0]	= new int[] { 6,7,8,9,9,8,7,6 };		// idle
		AniData[34][1]	= new int[] { -1 };				// run
		AniData[34][2]	= new int[] { 0,1,0,2 };		// walk
		AniData[34][3]	= new int[] { -1 };				// jump
		AniData[34][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[34][5]	= new int[] { 10,11,12,13,14,15,16,17 };	// smash
		
		AniData[35]		= new int[6][];
		AniData[35][0]	= new int[] { 6,7,8,9 };		// idle
		AniData[35][1]	= new int[] { -1 };				// run
		AniData[35][2]	= new int[] { 0,1,1,2 };		// walk
		AniData[35][3]	= new int[] { -1 };				// jump
		AniData[35][4]	= new int[] { 3,4,5,5,5,5,5,5,5,5 };// landing
		AniData[35][5]	= new int[] { 10,11,12,13,14,15,16,17 };	// smash
		
		AniData[36]		= new int[6][];
		AniData[36][0]	= new int[] { 7,8,9,10,10,9,8,7 };		// idle
		AniData[36][1]	= new int[] { -1 };				// run
		AniData[36][2]	= new int[] { 0,0,0,1,2,3 };		// walk
		AniData[36][3]	= new int[] { -1 };				// jump
		AniData[36][4]	= new int[] { 4,5,6,6,6,6,6,6,6 };// landing
		AniData[36][5]	= new int[] { 11,12,13,14,15,16,17,18 };	// smash
		
		// Sets 24 and 37 hold the same values. In both, idle and smash are each 7 to 14.
		AniData[37]		= new int[6][];
		AniData[37][0]	= new int[] { 7,8,9,10,11,12,13,14 };	// idle
		AniData[37][1]	= new int[] { -1 };				// run
		// Slot 3 is written before slot 2 here. Each assignment fills its own slot, so the order
		// makes no difference.
		AniData[37][3]	= new int[] { -1 };				// jump
		AniData[37][2]	= new int[] { 0,1,2,3 };		// walk
		AniData[37][4]	= new int[] { 4,5,6,6,6,6,6,6,6,6 };// landing
		AniData[37][5]	= new int[] { 7,8,9,10,11,12,13,14 };	// smash
		
		AniData[38]		= new int[6][];
		AniData[38][0]	= new int[] { 0,1,1,1,0 };		// idle
		AniData[38][1]	= new int[] { -1 };				// run
		AniData[38][2]	= new int[] { 0,1,2 };			// walk
		AniData[38][3]	= new int[] { -1 };				// jump
		AniData[38][4]	= new int[] { 1,1,1,1,1,1,1,1,2 };// landing
		AniData[38][5]	= new int[] { 0,1,1,1,0 };		// smash
		
		AniData[39]		= new int[6][];
		AniData[39][0]	= new int[] { 6,6,6,6,6,6,7,8,9 };		// idle
		AniData[39][1]	= new int[] { -1 };				// run
		AniData[39][2]	= new int[] { 0,1,2,2,2 };		// walk
		AniData[39][3]	= new int[] { -1 };				// jump
		AniData[39][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[39][5]	= new int[] { 10,11,12,11,12,11,12,13,14 };	// smash
		
		AniData[40]		= new int[6][];
		AniData[40][0]	= new int[] { 6,7,8,9,8,7,6 };	// idle
		AniData[40][1]	= new int[] { -1 };				// run
		AniData[40][2]	= new int[] { 0,0,0,1,2 };		// walk
		AniData[40][3]	= new int[] { -1 };				// jump
		AniData[40][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[40][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash
		
		AniData[41]		= new int[6][];
		AniData[41][0]	= new int[] { 6,7,8,9 };		// idle
		AniData[41][1]	= new int[] { -1 };				// run
		AniData[41][2]	= new int[] { 0,1,1,2 };		// walk
		AniData[41][3]	= new int[] { -1 };				// jump
		AniData[41][4]	= new int[] { 3,4,5,5,5,5,5,5,5,5 };// landing
		AniData[41][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash
		
		AniData[42]		= new int[6][];
		AniData[42][0]	= new int[] { 7,8,9,10,10,9,8,7 };		// idle
		AniData[42][1]	= new int[] { -1 };				// run
		AniData[42][2]	= new int[] { 0,0,0,1,2,3 };		// walk
		AniData[42][3]	= new int[] { -1 };				// jump
		AniData[42][4]	= new int[] { 4,5,6,6,6,6,6,6,6 };// landing
		AniData[42][5]	= new int[] { 11,12,13,14,15,16,17,18 };	// smash
		
		AniData[43]		= new int[6][];
		AniData[43][0]	= new int[] { 6,7,8 };					// idle
		AniData[43][1]	= new int[] { -1 };						// run
		AniData[43][2]	= new int[] {0,0,1,1,2,2,3};			// walk
		AniData[43][3]	= new int[] { -1 };						// jump
		AniData[43][4]	= new int[] { 4,5,4,5,4,5,4,5,4,5 };	// landing
		AniData[43][5]	= new int[] { 6,7,8,6,7,8};				// smash
		
		AniData[44]		= new int[6][];
		AniData[44][0]	= new int[] { 0,1,1,1,0 };		// idle
		AniData[44][1]	= new int[] { -1 };				// run
		AniData[44][2]	= new int[] { 0,1,2 };			// walk
		AniData[44][3]	= new int[] { -1 };				// jump
		AniData[44][4]	= new int[] { 1,1,1,1,1,1,1,1,2 };// landing
		AniData[44][5]	= new int[] { 0,1,1,1,0 };		// smash
		
		AniData[45]		= new int[6][];
		// Set 45 reuses 4 to 7 in idle, landing and smash. Landing is that run of values three
		// times over, and smash twice.
		AniData[45][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[45][1]	= new int[] { -1 };						// run
		AniData[45][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[45][3]	= new int[] { -1 };						// jump
		AniData[45][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[45][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash
		
		AniData[46]		= new int[6][];
		AniData[46][0]	= new int[] { 7,8,9,10,10,9,8,7 };				// idle
		AniData[46][1]	= new int[] { -1 };						// run
		AniData[46][2]	= new int[] { 0,1,2,2,3 };				// walk
		AniData[46][3]	= new int[] { -1 };						// jump
		AniData[46][4]	= new int[] { 4,5,6,6,6,6,6,6,6,6 };// landing
		AniData[46][5]	= new int[] { 11,12,12,12,12,13 };			// smash
		
		// Sets 47, 48, 53, 54, 55, 63, 64, 65, 68, 73 and 79 carry exactly the same six slots as
		// set 45.
		AniData[47]		= new int[6][];
		AniData[47][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[47][1]	= new int[] { -1 };						// run
		AniData[47][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[47][3]	= new int[] { -1 };						// jump
		AniData[47][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[47][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash
		
		AniData[48]		= new int[6][];
		AniData[48][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[48][1]	= new int[] { -1 };						// run
		AniData[48][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[48][3]	= new int[] { -1 };						// jump
		AniData[48][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[48][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash

		AniData[49]		= new int[6][];
		AniData[49][0]	= new int[] { 0,1,1,1,0 };		// idle
		AniData[49][1]	= new int[] { -1 };				// run
		AniData[49][2]	= new int[] { 0,1,2 };			// walk
		AniData[49][3]	= new int[] { -1 };				// jump
		AniData[49][4]	= new int[] { 1,1,1,1,1,1,1,1,2 };// landing
		AniData[49][5]	= new int[] { 0,1,1,1,0 };		// smash
		
		AniData[50]		= new int[6][];
		AniData[50][0]	= new int[] { 0,1,1,1,0 };		// idle
		AniData[50][1]	= new int[] { -1 };				// run
		AniData[50][2]	= new int[] { 0,1,2 };			// walk
		AniData[50][3]	= new int[] { -1 };				// jump
		AniData[50][4]	= new int[] { 1,1,1,1,1,1,1,1,2 };// landing
		AniData[50][5]	= new int[] { 0,1,1,1,0 };		// smash
		
		AniData[51]		= new int[6][];
		AniData[51][0]	= new int[] { 3,3,3,3,3,4,5 };		// idle
		AniData[51][1]	= new int[] { -1 };				// run
		AniData[51][2]	= new int[] { -1 };				// walk
		AniData[51][3]	= new int[] { -1 };				// jump
		AniData[51][4]	= new int[] { 0,1,2,2,2,2,2,2,2 };// landing
		AniData[51][5]	= new int[] { 6,7,8,9,10,11,12,13 };		// smash

		AniData[52]		= new int[6][];
		// idle climbs 2 to 5 and back down, giving eight entries.
		AniData[52][0]	= new int[] { 2,3,4,5,5,4,3,2 };// idle
		AniData[52][1]	= new int[] { -1 };				// run
		AniData[52][2]	= new int[] { 6,7,8,8,8,6,3,2 };		// walk
		AniData[52][3]	= new int[] { -1 };				// jump
		AniData[52][4]	= new int[] { 0,1,1,1,1,1,1,1,1 };// landing
		// smash plays idle's first half in reverse (5 down to 2) and then walk's values 6, 7, 8,
		// 8, 8, giving nine entries.
		AniData[52][5]	= new int[] { 5,4,3,2,6,7,8,8,8 };		// smash

		AniData[53]		= new int[6][];
		AniData[53][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[53][1]	= new int[] { -1 };						// run
		AniData[53][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[53][3]	= new int[] { -1 };						// jump
		AniData[53][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[53][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash
		
		AniData[54]		= new int[6][];
		AniData[54][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[54][1]	= new int[] { -1 };						// run
		AniData[54][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[54][3]	= new int[] { -1 };						// jump
		AniData[54][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[54][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash
		
		AniData[55]		= new int[6][];
		AniData[55][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[55][1]	= new int[] { -1 };						// run
		AniData[55][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[55][3]	= new int[] { -1 };						// jump
		AniData[55][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[55][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash
		
		AniData[56]		= new int[6][];
		AniData[56][0]	= new int[] { 0,1,1,1,0 };		// idle
		AniData[56][1]	= new int[] { -1 };				// run
		AniData[56][2]	= new int[] { 0,1,2 };			// walk
		AniData[56][3]	= new int[] { -1 };				// jump
		AniData[56][4]	= new int[] { 1,1,1,1,1,1,1,1,2 };// landing
		AniData[56][5]	= new int[] { 0,1,1,1,0 };		// smash

		AniData[57]		= new int[6][];
		// Sets 57 and 67 are identical. walk holds 0 for four entries, then 1 and 2.
		AniData[57][0]	= new int[] { 5,6,7 };					// idle
		AniData[57][1]	= new int[] { -1 };						// run
		AniData[57][2]	= new int[] {0,0,0,0,1,2 };				// walk
		AniData[57][3]	= new int[] { -1 };						// jump
		AniData[57][4]	= new int[] { 3,4,4,4,4,4,4,4,4 };			// landing
		AniData[57][5]	= new int[] { 8,9,10,11,12,13,14,15 };	// smash
		
		AniData[58]		= new int[6][];
		AniData[58][0]	= new int[] { 3,4,5,6,6,6,6,5,4,3 };	// idle
		AniData[58][1]	= new int[] { -1 };						// run
		AniData[58][2]	= new int[] {0,0,1,1,1,1,1,1 };			// walk
		AniData[58][3]	= new int[] { -1 };						// jump
		AniData[58][4]	= new int[] { 2,2,2,2,2,2,2 };			// landing
		// smash has twelve entries, holding 7 three times at the start and 11 three times in the
		// middle.
		AniData[58][5]	= new int[] { 7,7,7,8,9,10,11,11,11,12,13,14 };	// smash

		AniData[59]		= new int[6][];
		AniData[59][0]	= new int[] { 6,6,6,6,6,6,7,8,9 };		// idle
		AniData[59][1]	= new int[] { -1 };				// run
		AniData[59][2]	= new int[] { 0,1,2,2,2 };		// walk
		AniData[59][3]	= new int[] { -1 };				// jump
		AniData[59][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[59][5]	= new int[] { 10,11,12,11,12,11,12,13,14 };	// smash

		AniData[60]		= new int[6][];
		// Sets 60 and 81 are identical: idle rises 2 to 6 and falls back, giving ten entries, and
		// walk is -1.
		AniData[60][0]	= new int[] { 2,3,4,5,6,6,5,4,3,2 };// idle
		AniData[60][1]	= new int[] { -1 };				// run
		AniData[60][2]	= new int[] { -1 };				// walk
		AniData[60][3]	= new int[] { -1 };				// jump
		AniData[60][4]	= new int[] { 0,1,1,1,1,1,1 };	// landing
		AniData[60][5]	= new int[] { 7,8,9,10,11,12,13,14 };		// smash	

		AniData[61]		= new int[6][];
		AniData[61][0]	= new int[] { 0,1,1,1,0 };		// idle
		AniData[61][1]	= new int[] { -1 };				// run
		AniData[61][2]	= new int[] { 0,1,2 };			// walk
		AniData[61][3]	= new int[] { -1 };				// jump
		AniData[61][4]	= new int[] { 1,1,1,1,1,1,1,1,2 };// landing
		AniData[61][5]	= new int[] { 0,1,1,1,0 };		// smash
		
		AniData[62]		= new int[6][];
		AniData[62][0]	= new int[] { 6,7,8,9,9,8,7,6 };// idle
		AniData[62][1]	= new int[] { -1 };				// run
		AniData[62][2]	= new int[] { 0,1,0,2 };		// walk
		AniData[62][3]	= new int[] { -1 };				// jump
		AniData[62][4]	= new int[] { 3,4,5,5,5,5,5,5,5 };// landing
		AniData[62][5]	= new int[] { 10,11,12,13,14,15,16,17 };// smash
		
		AniData[63]		= new int[6][];
		AniData[63][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[63][1]	= new int[] { -1 };						// run
		AniData[63][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[63][3]	= new int[] { -1 };						// jump
		AniData[63][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[63][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash
		
		AniData[64]		= new int[6][];
		AniData[64][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[64][1]	= new int[] { -1 };						// run
		AniData[64][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[64][3]	= new int[] { -1 };						// jump
		AniData[64][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[64][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash
		
		AniData[65]		= new int[6][];
		AniData[65][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[65][1]	= new int[] { -1 };						// run
		AniData[65][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[65][3]	= new int[] { -1 };						// jump
		AniData[65][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[65][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash
		
		AniData[66]		= new int[6][];
		// Set 66 is one of the few 6-slot sets with a real run sequence (5 to 12). Its idle is the
		// single value 0, which is also the first walk value.
		AniData[66][0]	= new int[] { 0 };				// idle
		AniData[66][1]	= new int[] { 5,6,7,8,9,10,11,12 };						// run
		AniData[66][2]	= new int[] { 0,1,2,3,4 };				// walk
		AniData[66][3]	= new int[] { -1 };						// jump
		// landing starts at 21 and holds 22 for eight entries, nine in all, which makes these the
		// highest values in this set.
		AniData[66][4]	= new int[] { 21,22,22,22,22,22,22,22,22 };	// landing
		// Sets 66, 77 and 83 hold identical values in every slot. smash repeats 14 and 18, so it
		// has ten entries for eight distinct values.
		AniData[66][5]	= new int[] { 13,14,14,15,16,17,18,18,19,20 };			// smash

		AniData[67]		= new int[6][];
		AniData[67][0]	= new int[] { 5,6,7 };					// idle
		AniData[67][1]	= new int[] { -1 };						// run
		AniData[67][2]	= new int[] {0,0,0,0,1,2 };				// walk
		AniData[67][3]	= new int[] { -1 };						// jump
		AniData[67][4]	= new int[] { 3,4,4,4,4,4,4,4,4 };			// landing
		AniData[67][5]	= new int[] { 8,9,10,11,12,13,14,15 };	// smash
		
		AniData[68]		= new int[6][];
		AniData[68][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[68][1]	= new int[] { -1 };						// run
		AniData[68][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[68][3]	= new int[] { -1 };						// jump
		AniData[68][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[68][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash

		AniData[69]		= new int[6][];
		// Sets 69, 80 and 86 are identical: idle holds 3 six times, then 4 and 5, and walk and
		// jump are both -1.
		AniData[69][0]	= new int[] { 3,3,3,3,3,3, 4,5 };		// idle
		AniData[69][1]	= new int[] { -1 };				// run
		AniData[69][2]	= new int[] { -1 };				// walk
		AniData[69][3]	= new int[] { -1 };				// jump
		AniData[69][4]	= new int[] { 0,1,2,2,2,2,2,2 };// landing
		AniData[69][5]	= new int[] { 6,7,8,9,10,11,12,13 };		// smash

		AniData[70]		= new int[6][];
		// Sets 70, 78 and 82 are identical. walk holds 0 for six entries before 1 and 2.
		AniData[70][0]	= new int[] { 5,6,7,8,8,7,6,5 };// idle
		AniData[70][1]	= new int[] { -1 };				// run
		AniData[70][2]	= new int[] { 0,0,0,0,0,0,1,2 };		// walk
		AniData[70][3]	= new int[] { -1 };				// jump
		// landing alternates 3 and 4 five times, giving ten entries.
		AniData[70][4]	= new int[] { 3,4,3,4,3,4,3,4,3,4 };// landing
		AniData[70][5]	= new int[] { 9,10,11,12,13,14,15,16 };		// smash

		AniData[71]		= new int[6][];
		AniData[71][0]	= new int[] { 3,3,3,3,3,4,5 };		// idle
		AniData[71][1]	= new int[] { -1 };				// run
		AniData[71][2]	= new int[] { -1 };				// walk
		AniData[71][3]	= new int[] { -1 };				// jump
		AniData[71][4]	= new int[] { 0,1,2,2,2,2,2,2,2 };// landing
		AniData[71][5]	= new int[] { 6,7,8,9,10,11,12,13 };		// smash

		AniData[72]		= new int[6][];
		AniData[72][0]	= new int[] { 0,1,1,1,0 };		// idle
		AniData[72][1]	= new int[] { -1 };				// run
		AniData[72][2]	= new int[] { 0,1,2 };			// walk
		AniData[72][3]	= new int[] { -1 };				// jump
		AniData[72][4]	= new int[] { 1,1,1,1,1,1,1,1,2 };// landing
		AniData[72][5]	= new int[] { 0,1,1,1,0 };		// smash
		
		AniData[73]		= new int[6][];
		AniData[73][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[73][1]	= new int[] { -1 };						// run
		AniData[73][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[73][3]	= new int[] { -1 };						// jump
		AniData[73][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[73][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash
		
		AniData[74]		= new int[6][];
		AniData[74][0]	= new int[] { 7,8,9,10,10,9,8,7 };		// idle
		AniData[74][1]	= new int[] { -1 };				// run
		AniData[74][2]	= new int[] { 0,1,1,1,2,3 };		// walk
		AniData[74][3]	= new int[] { -1 };				// jump
		AniData[74][4]	= new int[] { 4,5,6,6,6,6,6,6,6 };// landing
		AniData[74][5]	= new int[] { 11,12,13,14,15,16,17,18 };	// smash
		
		AniData[75]		= new int[6][];
		AniData[75][0]	= new int[] { 2,3,4,5,5,4,3,2 };// idle
		AniData[75][1]	= new int[] { -1 };				// run
		AniData[75][2]	= new int[] { 6,7,8,8,8,6,3,2 };		// walk
		AniData[75][3]	= new int[] { -1 };				// jump
		AniData[75][4]	= new int[] { 0,1,1,1,1,1,1,1,1 };// landing
		AniData[75][5]	= new int[] { 5,4,3,2,6,7,8,8,8 };		// smash
		
		AniData[76]		= new int[6][];
		// Sets 76, 84, 90 and 100 are identical. idle and smash are both just 2 and 3, and walk is
		// that pair three times.
		AniData[76][0]	= new int[] { 2,3 };				// idle
		AniData[76][1]	= new int[] { -1 };						// run
		AniData[76][2]	= new int[] { 2,3,2,3,2,3 };			// walk
		AniData[76][3]	= new int[] { -1 };						// jump
		// landing is 0 followed by eight copies of 1.
		AniData[76][4]	= new int[] { 0,1,1,1,1,1,1,1,1 };		// landing
		AniData[76][5]	= new int[] { 2,3 };					// smash

		AniData[77]		= new int[6][];
		AniData[77][0]	= new int[] { 0 };				// idle
		AniData[77][1]	= new int[] { 5,6,7,8,9,10,11,12 };						// run
		AniData[77][2]	= new int[] { 0,1,2,3,4 };				// walk
		AniData[77][3]	= new int[] { -1 };						// jump
		AniData[77][4]	= new int[] { 21,22,22,22,22,22,22,22,22 };	// landing
		AniData[77][5]	= new int[] { 13,14,14,15,16,17,18,18,19,20 };			// smash

		AniData[78]		= new int[6][];
		AniData[78][0]	= new int[] { 5,6,7,8,8,7,6,5 };// idle
		AniData[78][1]	= new int[] { -1 };				// run
		AniData[78][2]	= new int[] { 0,0,0,0,0,0,1,2 };		// walk
		AniData[78][3]	= new int[] { -1 };				// jump
		AniData[78][4]	= new int[] { 3,4,3,4,3,4,3,4,3,4 };// landing
		AniData[78][5]	= new int[] { 9,10,11,12,13,14,15,16 };		// smash
		
		AniData[79]		= new int[6][];
		AniData[79][0]	= new int[] { 4,5,6,7 };				// idle
		AniData[79][1]	= new int[] { -1 };						// run
		AniData[79][2]	= new int[] { 0,1,2,3 };				// walk
		AniData[79][3]	= new int[] { -1 };						// jump
		AniData[79][4]	= new int[] { 4,5,6,7,4,5,6,7,4,5,6,7 };// landing
		AniData[79][5]	= new int[] { 4,5,6,7,4,5,6,7 };			// smash

		AniData[80]		= new int[6][];
		AniData[80][0]	= new int[] { 3,3,3,3,3,3,4,5 };		// idle
		AniData[80][1]	= new int[] { -1 };				// run
		AniData[80][2]	= new int[] { -1 };				// walk
		AniData[80][3]	= new int[] { -1 };				// jump
		AniData[80][4]	= new int[] { 0,1,2,2,2,2,2,2 };// landing
		AniData[80][5]	= new int[] { 6,7,8,9,10,11,12,13 };		// smash

		AniData[81]		= new int[6][];
		AniData[81][0]	= new int[] { 2,3,4,5,6,6,5,4,3,2 };// idle
		AniData[81][1]	= new int[] { -1 };				// run
		AniData[81][2]	= new int[] { -1 };				// walk
		AniData[81][3]	= new int[] { -1 };				// jump
		AniData[81][4]	= new int[] { 0,1,1,1,1,1,1 };	// landing
		AniData[81][5]	= new int[] { 7,8,9,10,11,12,13,14 };		// smash	
		
		AniData[82]		= new int[6][];
		AniData[82][0]	= new int[] { 5,6,7,8,8,7,6,5 };// idle
		AniData[82][1]	= new int[] { -1 };				// run
		AniData[82][2]	= new int[] { 0,0,0,0,0,0,1,2 };		// walk
		AniData[82][3]	= new int[] { -1 };				// jump
		AniData[82][4]	= new int[] { 3,4,3,4,3,4,3,4,3,4 };// landing
		AniData[82][5]	= new int[] { 9,10,11,12,13,14,15,16 };		// smash
		
		AniData[83]		= new int[6][];
		AniData[83][0]	= new int[] { 0 };				// idle
		AniData[83][1]	= new int[] { 5,6,7,8,9,10,11,12 };						// run
		AniData[83][2]	= new int[] { 0,1,2,3,4 };				// walk
		AniData[83][3]	= new int[] { -1 };						// jump
		AniData[83][4]	= new int[] { 21,22,22,22,22,22,22,22,22 };	// landing
		AniData[83][5]	= new int[] { 13,14,14,15,16,17,18,18,19,20 };			// smash

		AniData[84]		= new int[6][];
		AniData[84][0]	= new int[] { 2,3 };				// idle
		AniData[84][1]	= new int[] { -1 };						// run
		AniData[84][2]	= new int[] { 2,3,2,3,2,3 };			// walk
		AniData[84][3]	= new int[] { -1 };						// jump
		AniData[84][4]	= new int[] { 0,1,1,1,1,1,1,1,1 };		// landing
		AniData[84][5]	= new int[] { 2,3 };					// smash

		AniData[85]		= new int[6][];
		// Sets 85 and 91 are identical: walk is eight copies of 0, landing eight copies of 1, and
		// smash 5 to 8.
		AniData[85][0]	= new int[] { 2,3,4 };				// idle
		AniData[85][1]	= new int[] { -1 };						// run
		AniData[85][2]	= new int[] { 0,0,0,0,0,0,0,0 };	// walk
		AniData[85][3]	= new int[] { -1 };						// jump
		AniData[85][4]	= new int[] { 1,1,1,1,1,1,1,1 };		// landing
		AniData[85][5]	= new int[] { 5,6,7,8 };				// smash

		AniData[86]		= new int[6][];
		AniData[86][0]	= new int[] { 3,3,3,3,3,3,4,5 };		// idle
		AniData[86][1]	= new int[] { -1 };				// run
		AniData[86][2]	= new int[] { -1 };				// walk
		AniData[86][3]	= new int[] { -1 };				// jump
		AniData[86][4]	= new int[] { 0,1,2,2,2,2,2,2 };// landing
		AniData[86][5]	= new int[] { 6,7,8,9,10,11,12,13 };		// smash

		AniData[87]		= new int[6][];
		AniData[87][0]	= new int[] { 5,6,7,8,8,7,6 };// idle
		AniData[87][1]	= new int[] { -1 };				// run
		AniData[87][2]	= new int[] { 0,1,0,0,0,0 };		// walk
		AniData[87][3]	= new int[] { -1 };				// jump
		AniData[87][4]	= new int[] { 2,3,4,4,4,4,4,4 };// landing
		AniData[87][5]	= new int[] { 9,10,11,12,13,14,15,16 };		// smash
		
		AniData[88]		= new int[6][];
		AniData[88][0]	= new int[] { 6,7,8 };					// idle
		AniData[88][1]	= new int[] { -1 };						// run
		AniData[88][2]	= new int[] {0,0,1,1,2,2,3};			// walk
		AniData[88][3]	= new int[] { -1 };						// jump
		AniData[88][4]	= new int[] { 4,5,4,5,4,5,4,5,4,5 };	// landing
		AniData[88][5]	= new int[] { 6,7,8,6,7,8};				// smash
		
		AniData[89]		= new int[6][];
		AniData[89][0]	= new int[] { 3,4,5,6,6,6,6,5,4,3 };	// idle
		AniData[89][1]	= new int[] { -1 };						// run
		AniData[89][2]	= new int[] {0,0,1,1,1};			// walk
		AniData[89][3]	= new int[] { -1 };						// jump
		AniData[89][4]	= new int[] { 2,2,2,2,2,2,2 };			// landing
		AniData[89][5]	= new int[] { 7,7,7,8,9,10,11,11,11,12,13,14 };	// smash

		AniData[90]		= new int[6][];
		AniData[90][0]	= new int[] { 2,3 };				// idle
		AniData[90][1]	= new int[] { -1 };						// run
		AniData[90][2]	= new int[] { 2,3,2,3,2,3 };			// walk
		AniData[90][3]	= new int[] { -1 };						// jump
		AniData[90][4]	= new int[] { 0,1,1,1,1,1,1,1,1 };		// landing
		AniData[90][5]	= new int[] { 2,3 };					// smash

		AniData[91]		= new int[6][];
		AniData[91][0]	= new int[] { 2,3,4 };				// idle
		AniData[91][1]	= new int[] { -1 };						// run
		AniData[91][2]	= new int[] { 0,0,0,0,0,0,0,0 };	// walk
		AniData[91][3]	= new int[] { -1 };						// jump
		AniData[91][4]	= new int[] { 1,1,1,1,1,1,1,1 };		// landing
		AniData[91][5]	= new int[] { 5,6,7,8 };				// smash

		AniData[92]		= new int[6][];
		// Sets 92 and 102 are identical. walk alternates 0 and 1 five times, giving ten entries.
		AniData[92][0]	= new int[] { 5,6,7,7,6,5 };				// idle
		AniData[92][1]	= new int[] { -1 };						// run
		AniData[92][2]	= new int[] { 0,1,0,1,0,1,0,1,0,1 };	// walk
		AniData[92][3]	= new int[] { -1 };						// jump
		AniData[92][4]	= new int[] { 2,3,4,4,4,4,4,4,4,4 };	// landing
		AniData[92][5]	= new int[] { 8,9,8,9 };				// smash

		AniData[93]		= new int[6][];
		AniData[93][0]	= new int[] { 2,3 };				// idle
		// Set 93 has a real run sequence, 4 to 7, and its smash repeats the same four values.
		AniData[93][1]	= new int[] { 4,5,6,7 };						// run
		AniData[93][2]	= new int[] { -1 };	// walk
		AniData[93][3]	= new int[] { -1 };						// jump
		AniData[93][4]	= new int[] { 0,1,0,1,0,1,0,1,0,1 };		// landing
		AniData[93][5]	= new int[] { 4,5,6,7 };					// smash

		AniData[94]		= new int[6][];
		// Slots 0 to 4 of set 94 repeat set 6's values. The sixth slot, smash, copies idle's ten
		// entries again.
		AniData[94][0]	= new int[] { 10,11,12,13,14,14,14,15,15,15 };						// idle
		AniData[94][1]	= new int[] { 10,11,12,13,14,14,14,15,15,15 };							// run
		AniData[94][2]	= new int[] { 0,1,2,3,4,5,6 };			// walk
		AniData[94][3]	= new int[] { 0,1,2,3,4,5,6 };						// jump
		AniData[94][4]	= new int[] { 7,8,9,9,9,9,9,9,9,9 };	// landing
		AniData[94][5]	= new int[] { 10,11,12,13,14,14,14,15,15,15 };			// smash

		AniData[95]		= new int[6][];
		// Sets 95 and 96 are identical. Their first five slots match set 12, and smash repeats
		// run's values 9 to 16.
		AniData[95][0]	= new int[] { 5,6,7,8,7,6 };				// idle
		AniData[95][1]	= new int[] { 9,10,11,12,13,14,15,16 };						// run
		AniData[95][2]	= new int[] { 0,1,2,2,2 };				// walk
		AniData[95][3]	= new int[] { 0,1,2,2,2 };						// jump
		AniData[95][4]	= new int[] { 3,3,4,4,4,4,4,4,4,4 };	// landing
		AniData[95][5]	= new int[] { 9,10,11,12,13,14,15,16 };			// smash

		AniData[96]		= new int[6][];
		AniData[96][0]	= new int[] { 5,6,7,8,7,6 };				// idle
		AniData[96][1]	= new int[] { 9,10,11,12,13,14,15,16 };						// run
		AniData[96][2]	= new int[] { 0,1,2,2,2 };				// walk
		AniData[96][3]	= new int[] { 0,1,2,2,2 };						// jump
		AniData[96][4]	= new int[] { 3,3,4,4,4,4,4,4,4,4 };	// landing
		AniData[96][5]	= new int[] { 9,10,11,12,13,14,15,16 };			// smash

		AniData[97]		= new int[6][];
		// Sets 31, 87 and 97 are identical: idle 5 to 8 and back to 6, and walk 0, 1, then 0 four
		// times.
		AniData[97][0]	= new int[] { 5,6,7,8,8,7,6 };// idle
		AniData[97][1]	= new int[] { -1 };				// run
		AniData[97][2]	= new int[] { 0,1,0,0,0,0 };		// walk
		AniData[97][3]	= new int[] { -1 };				// jump
		AniData[97][4]	= new int[] { 2,3,4,4,4,4,4,4 };// landing
		AniData[97][5]	= new int[] { 9,10,11,12,13,14,15,16 };		// smash
		
		AniData[98]		= new int[6][];
		// Sets 43, 88 and 98 are identical. smash plays idle's values 6, 7, 8 twice.
		AniData[98][0]	= new int[] { 6,7,8 };					// idle
		AniData[98][1]	= new int[] { -1 };						// run
		AniData[98][2]	= new int[] {0,0,1,1,2,2,3};			// walk
		AniData[98][3]	= new int[] { -1 };						// jump
		AniData[98][4]	= new int[] { 4,5,4,5,4,5,4,5,4,5 };	// landing
		AniData[98][5]	= new int[] { 6,7,8,6,7,8};				// smash
		
		AniData[99]		= new int[6][];
		// Set 99 matches set 89 and nearly matches set 58, whose walk holds 1 six times instead of
		// three.
		AniData[99][0]	= new int[] { 3,4,5,6,6,6,6,5,4,3 };	// idle
		AniData[99][1]	= new int[] { -1 };						// run
		AniData[99][2]	= new int[] {0,0,1,1,1};			// walk
		AniData[99][3]	= new int[] { -1 };						// jump
		AniData[99][4]	= new int[] { 2,2,2,2,2,2,2 };			// landing
		AniData[99][5]	= new int[] { 7,7,7,8,9,10,11,11,11,12,13,14 };	// smash

		AniData[100]	= new int[6][];
		AniData[100][0]	= new int[] { 2,3 };				// idle
		AniData[100][1]	= new int[] { -1 };						// run
		AniData[100][2]	= new int[] { 2,3,2,3,2,3 };			// walk
		AniData[100][3]	= new int[] { -1 };						// jump
		AniData[100][4]	= new int[] { 0,1,1,1,1,1,1,1,1 };		// landing
		AniData[100][5]	= new int[] { 2,3 };					// smash

		AniData[101]	= new int[6][];
		// Set 101 is close to set 85 but shifted by one. It is the only 6-slot set here whose jump
		// slot (eight copies of 1) is filled rather than -1.
		AniData[101][0]	= new int[] { 3,4,5 };				// idle
		AniData[101][1]	= new int[] { -1 };						// run
		AniData[101][2]	= new int[] { 0,0,0,0,0,0,0,0 };	// walk
		AniData[101][3]	= new int[] { 1,1,1,1,1,1,1,1 };		// jump
		AniData[101][4]	= new int[] { 2,2,2,2,2,2,2,2 };		// landing
		// smash is 6 to 9, one higher throughout than the 5 to 8 of sets 85 and 91.
		AniData[101][5]	= new int[] { 6,7,8,9 };				// smash

		AniData[102]	= new int[6][];
		AniData[102][0]	= new int[] { 5,6,7,7,6,5 };				// idle
		AniData[102][1]	= new int[] { -1 };						// run
		AniData[102][2]	= new int[] { 0,1,0,1,0,1,0,1,0,1 };	// walk
		AniData[102][3]	= new int[] { -1 };						// jump
		AniData[102][4]	= new int[] { 2,3,4,4,4,4,4,4,4,4 };	// landing
		AniData[102][5]	= new int[] { 8,9,8,9 };				// smash

		// Sets 103 to 107 go back to five slots and carry no labels. Reading slot 5 in them
		// throws, just as in sets 1 to 12.
		AniData[103]	= new int[5][];
		// idle and run both cycle 0, 1, 2 twice. These sets use no values above 2.
		AniData[103][0]	= new int[] { 0,1,2,0,1,2 };		
		AniData[103][1]	= new int[] { 0,1,2,0,1,2 };	
		AniData[103][2]	= new int[] { -1 };	
		AniData[103][3]	= new int[] { -1 };				
		// Slot 4 repeats 0, 1, 2 six times, giving 18 entries, the longest sequence in these sets.
		AniData[103][4]	= new int[] { 0,1,2,0,1,2,0,1,2,0,1,2,0,1,2,0,1,2 };	


		// Sets 104 to 107 repeat set 103 value for value. Each one builds its own arrays, so
		// editing one does not affect the others.
		AniData[104]	= new int[5][];
		AniData[104][0]	= new int[] { 0,1,2,0,1,2 };		
		AniData[104][1]	= new int[] { 0,1,2,0,1,2 };	
		AniData[104][2]	= new int[] { -1 };	
		AniData[104][3]	= new int[] { -1 };				
		AniData[104][4]	= new int[] { 0,1,2,0,1,2,0,1,2,0,1,2,0,1,2,0,1,2 };	

		AniData[105]	= new int[5][];
		AniData[105][0]	= new int[] { 0,1,2,0,1,2 };		
		AniData[105][1]	= new int[] { 0,1,2,0,1,2 };	
		AniData[105][2]	= new int[] { -1 };	
		AniData[105][3]	= new int[] { -1 };				
		AniData[105][4]	= new int[] { 0,1,2,0,1,2,0,1,2,0,1,2,0,1,2,0,1,2 };	

		AniData[106]	= new int[5][];
		AniData[106][0]	= new int[] { 0,1,2,0,1,2 };		
		AniData[106][1]	= new int[] { 0,1,2,0,1,2 };	
		AniData[106][2]	= new int[] { -1 };	
		AniData[106][3]	= new int[] { -1 };				
		AniData[106][4]	= new int[] { 0,1,2,0,1,2,0,1,2,0,1,2,0,1,2,0,1,2 };	
		
		// The last index written is 107. Any AniData smaller than 108 slots would throw here
		// before Awake finishes.
		AniData[107]	= new int[5][];
		AniData[107][0]	= new int[] { 0,1,2,0,1,2 };		
		AniData[107][1]	= new int[] { 0,1,2,0,1,2 };	
		AniData[107][2]	= new int[] { -1 };	
		AniData[107][3]	= new int[] { -1 };				
		AniData[107][4]	= new int[] { 0,1,2,0,1,2,0,1,2,0,1,2,0,1,2,0,1,2 };	

	}
}
