/*
 * Moves one projectile or area effect and applies its damage, using the scene's Main_Play_Script
 * unit arrays. Awake caches that script (found on the object named "0_Script"), the transform and
 * the sprite. The spawner must then call Shot_Init with a shot kind, a unit index, a target or
 * parameter index and an attack value before the first Update. Each unpaused frame,
 * Shot_Move_Operation switches on the kind to move the object, step sprite frames with timers in
 * Atk_AniCount and AniCount_0..3, and damage EnemyUnit or PlayerUnit entries, recording
 * pass-through hits in Through_Index. The object removes itself through Shot_Destroy after a hit,
 * after a blast, when its target slot is null, or when it reaches an x limit.
 */
using UnityEngine;

public class Shot_Script : MonoBehaviour 
{
	private Main_Play_Script MainPlayScript;
	private Transform Unit_Transform;
	private PackedSprite Unit_Img;
	/// <summary>
	/// Child sprites found by name in Shot_Init: "0_Shot_Img".."7_Shot_Img" for some kinds,
	/// "0_ASP_Effect_Img"/"1_ASP_Effect_Img" for others. Slots with no matching child stay null, so
	/// a kind that reads a slot needs that child in its prefab.
	/// </summary>
	private PackedSprite[] Atk_Shot_Img								= new PackedSprite[8];

	/// <summary>
	/// Selects both the setup branch in Shot_Init and the case in Shot_Move_Operation. A kind with
	/// no case there makes Update do nothing each frame, and the object is not destroyed by this
	/// script.
	/// </summary>
	private Unit_Script.enShotKind Move_Kind;
	/// <summary>
	/// Row key into the data tables: UnitData[UnitIndex - 1, ...] for the unit's own stats and
	/// EnemyData[UnitIndex - 13, ...] for enemy kinds. Damage_Operation and Damage_Operation_0
	/// treat a value of 12 or less as a shot aimed at EnemyUnit, and anything larger as aimed at
	/// PlayerUnit.
	/// </summary>
	private int UnitIndex;
	/// <summary>
	/// For homing kinds, the slot of the one unit to chase and hit. Kinds 6, 701, 12 and 702 read
	/// -100 as a flag that adds a stun. Kind_1001 uses it as a percent chance, and kind_1002 passes
	/// it straight to Stun_Setting.
	/// </summary>
	private int Atk_Index;
	/// <summary>
	/// Attack value. Damage calls pass Atk_Result minus the target's Def_Result, so 50 against a
	/// defence of 20 sends 30. Kind_4 instead adds it to a player's NowHP.
	/// </summary>
	private int Atk_Result;
	/// <summary>
	/// Scratch slots whose meaning depends on the kind. They serve as frame timers, as phase flags
	/// ([7] in kind_11, [4] in kind_701, [2] in AIR_SHOT), and as the saved landing x,y in [2] and
	/// [3] for the diving kinds. Shot_Init zeroes all eight.
	/// </summary>
	private float[] Atk_AniCount										= new float[8];

	private SimpleSprite Atk_Special_Img;
	/// <summary>
	/// Vertical step added each frame for the arcing kinds, a frame timer for others, and the saved
	/// start x in kind_1006.
	/// </summary>
	private float AniCount_0;
	/// <summary>
	/// Current animation frame (often toggled 0/1), or the phase number in kinds 701 and 1006.
	/// </summary>
	private int AniCount_1;
	/// <summary>
	/// Frame counter for the closing explosion animations; reaching 3 or 5, depending on the kind,
	/// ends the shot.
	/// </summary>
	private int AniCount_2;
	/// <summary>
	/// Looping three-frame index for kinds 1000 and 1001; it only ever counts 0, 1, 2.
	/// </summary>
	private int AniCount_3;

	/// <summary>
	/// One entry per unit slot on the side being hit: -1 means not yet hit, 0 means already
	/// damaged. Pass-through kinds use it so each unit takes this shot's damage at most once.
	/// </summary>
	private int[] Through_Index;
	/// <summary>
	/// World x at Shot_Init. Most pass-through kinds only damage units that stood beyond this point
	/// in the travel direction, which skips units already behind the launcher.
	/// </summary>
	private float ThroughStartX;
	/// <summary>
	/// Gates the knockback chance in the falling group and the stun chance for kinds 31 and 87.
	/// </summary>
	private bool HardModeCheck;

	void Awake ()
	{
		// GameObject.Find returns null when no active object has that name, and GetComponent on
		// that null throws, so the scene must already contain "0_Script" when the shot wakes.
		MainPlayScript									= GameObject.Find("0_Script").GetComponent<Main_Play_Script>();
		Unit_Transform									= GetComponent<Transform>();
		Unit_Img                    					= GetComponent<PackedSprite>();
	}
	
	void Start () 
	{
	
	}
	
	void Update () 
	{							
		// While Main_Operation is true the shot freezes. Every timer here grows only inside
		// Shot_Move_Operation, so no animation or fuse advances during the pause either.
		if(_G._I.Main_Operation == true)
			return;

		Shot_Move_Operation();		
	}

	/// <summary>
	/// Must run once right after the object is spawned, because Update reads Move_Kind, Atk_Index
	/// and the child sprites it finds here. It resets AniCount_0..2 and every Atk_AniCount slot,
	/// then does kind-specific setup.
	/// </summary>
	public void Shot_Init(Unit_Script.enShotKind T_Move_Kind, int T_UnitIndex, int T_Atk_Index, int T_Atk_Result)
	{
		Move_Kind									= T_Move_Kind;
		UnitIndex									= T_UnitIndex;
		Atk_Index									= T_Atk_Index;
		Atk_Result									= T_Atk_Result;

		AniCount_0									= 0;
		AniCount_1									= 0;
		AniCount_2									= 0;
		for(int i=0; i<Atk_AniCount.Length; i++)
			Atk_AniCount[i]							= 0;


		if(_G._I.SaveData[_G._I.Slot_Index].WM_Mode_Check == 0)
			HardModeCheck							= false;
		else
			HardModeCheck							= true;

		if(MainPlayScript.Endless_Stage_Check == true && MainPlayScript.Endless_Wave_TotalCount >= 100)
			HardModeCheck							= true;
		
						
		// Kinds 4, 6, 94, 25 and 46 arc: their y grows by AniCount_0 each frame while AniCount_0
		// drops by 10 per second. Starting at 3, kind_4 reaches its -3 landing value after 0.6 s.
		if(Move_Kind == Unit_Script.enShotKind.kind_4)
		{
			AniCount_0								= 3;			
		}
		else if(Move_Kind == Unit_Script.enShotKind.kind_6 ||
				Move_Kind == Unit_Script.enShotKind.kind_94)
		{
			// Starting at 2.5, these kinds land when AniCount_0 reaches -4, that is after (2.5 +
			// 4) / 10 = 0.65 s.
			AniCount_0								= 2.5f;
		}
		else if(Move_Kind == Unit_Script.enShotKind.kind_11)
		{
			// Every child transform is tested against each of the eight names, so each
			// "i_Shot_Img" child fills slot i. Slots 0 to 6 get a random local x offset in [-15,
			// 15] so the falling pieces scatter; slot 7, the impact animation, keeps its x.
			Transform[] tempImg						= gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform obj_Child in tempImg)
			{
				for(int i=0; i<Atk_Shot_Img.Length; i++)
				{
					if(obj_Child.name.Equals(i + "_Shot_Img") == true)
					{
						Atk_Shot_Img[i]				= obj_Child.GetComponent<PackedSprite>();
						if(i < 7)
							Atk_Shot_Img[i].transform.localPosition	= new Vector3(Random.Range(-15.0f, 15.0f), Atk_Shot_Img[i].transform.localPosition.y, Atk_Shot_Img[i].transform.localPosition.z);
					}
				}
			}
		}
		else if(Move_Kind == Unit_Script.enShotKind.kind_701)
		{
			// Same name lookup as kind_11, but without the random scatter.
			Transform[] tempImg						= gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform obj_Child in tempImg)
			{
				for(int i=0; i<Atk_Shot_Img.Length; i++)
				{
					if(obj_Child.name.Equals(i + "_Shot_Img") == true)
					{
						Atk_Shot_Img[i]				= obj_Child.GetComponent<PackedSprite>();
					}
				}
			}
		}
		else if(Move_Kind == Unit_Script.enShotKind.kind_12 ||
				Move_Kind == Unit_Script.enShotKind.kind_702 ||
				Move_Kind == Unit_Script.enShotKind.kind_1000 ||
				Move_Kind == Unit_Script.enShotKind.kind_1001 ||
				Move_Kind == Unit_Script.enShotKind.kind_95 ||
				Move_Kind == Unit_Script.enShotKind.kind_96)
		{
			// These kinds use two effect children: slot 0 is the shot's own sprite and slot 1 the
			// explosion, which stays hidden until the dive ends. Slot 0 starts visible only for
			// kinds 12 and 702.
			Transform[] tempImg						= gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform obj_Child in tempImg)
			{
				for(int i=0; i<2; i++)
				{
					if(obj_Child.name.Equals(i + "_ASP_Effect_Img") == true)
					{
						Atk_Shot_Img[i]				    = obj_Child.GetComponent<PackedSprite>();
					}
				}
			}

			if(Move_Kind == Unit_Script.enShotKind.kind_12 ||
			   Move_Kind == Unit_Script.enShotKind.kind_702)
			{
				Atk_Shot_Img[0].renderer.enabled	= true;
			}
			else
				Atk_Shot_Img[0].renderer.enabled	= false;			

			Atk_Shot_Img[1].renderer.enabled		= false;
			
			// Sized to the enemy array. Kinds 95 and 96 index it with player slots, so each player
			// slot they hit must also be within the enemy array's length.
			Through_Index							= new int[MainPlayScript.EnemyUnit.Length];
			for(int i=0; i<Through_Index.Length; i++)
				Through_Index[i]					= -1;
			// Start point for the "beyond the launcher" test in the pass-through loops.
			ThroughStartX							= Unit_Transform.position.x;
		}
		else if(Move_Kind == Unit_Script.enShotKind.kind_1002)
		{
			// Kind_1002 uses the same two children; slot 0 starts with its prefab visibility and
			// slot 1 is hidden.
			Transform[] tempImg						= gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform obj_Child in tempImg)
			{
				for(int i=0; i<2; i++)
				{
					if(obj_Child.name.Equals(i + "_ASP_Effect_Img") == true)
					{
						Atk_Shot_Img[i]				    = obj_Child.GetComponent<PackedSprite>();
					}
				}
			}
						
			Atk_Shot_Img[1].renderer.enabled		= false;
		}
		else if(Move_Kind == Unit_Script.enShotKind.AIR_SHOT)
		{
			// AIR_SHOT: slot 0 is the aircraft sprite and slot 1 the dropped bomb, which stays
			// hidden until the release phase.
			Transform[] tempImg						= gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform obj_Child in tempImg)
			{
				for(int i=0; i<2; i++)
				{
					if(obj_Child.name.Equals(i + "_ASP_Effect_Img") == true)
					{
						Atk_Shot_Img[i]				    = obj_Child.GetComponent<PackedSprite>();
					}
				}
			}
			
			Atk_Shot_Img[1].renderer.enabled		= false;
		}
		else if(Move_Kind == Unit_Script.enShotKind.kind_1006)
		{
			// Kind_1006 needs only slot 0, the sprite it fades out at the end of its run.
			Transform[] tempImg						= gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform obj_Child in tempImg)
			{
				for(int i=0; i<1; i++)
				{
					if(obj_Child.name.Equals(i + "_ASP_Effect_Img") == true)
					{
						Atk_Shot_Img[i]				    = obj_Child.GetComponent<PackedSprite>();
					}
				}
			}
			
			Through_Index							= new int[MainPlayScript.EnemyUnit.Length];
			for(int i=0; i<Through_Index.Length; i++)
				Through_Index[i]					= -1;
			ThroughStartX							= Unit_Transform.position.x;
		}
		else if(Move_Kind == Unit_Script.enShotKind.BIG_MISSILE)
		{
			// The missile's effect child is a SimpleSprite rather than a PackedSprite. It is given
			// a texture loaded from Resources at "1_LoadImg/sp_attack_3_new_reduce", together with
			// 400 and 104 passed to _G._I.SimpleSpriteSetting.
			Transform[] tempImg						= gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform obj_Child in tempImg)
			{
				for(int i=0; i<1; i++)
				{
					if(obj_Child.name.Equals(i + "_ASP_Effect_Img") == true)
					{
						Atk_Special_Img				    = obj_Child.GetComponent<SimpleSprite>();
						
						Texture tempTexture				= Resources.Load("1_LoadImg/sp_attack_3_new_reduce") as Texture;
						_G._I.SimpleSpriteSetting(Atk_Special_Img, tempTexture, 400.0f, 104.0f);
					}
				}
			}
			
			Through_Index							= new int[MainPlayScript.EnemyUnit.Length];
			for(int i=0; i<Through_Index.Length; i++)
				Through_Index[i]					= -1;
			ThroughStartX							= Unit_Transform.position.x;
		}
		else if(Move_Kind == Unit_Script.enShotKind.kind_25 ||
				Move_Kind == Unit_Script.enShotKind.kind_46)
		{
			// Lobbed like kind_4 with a starting step of 3. Their spin frames come from
			// "0_Shot_Img".
			AniCount_0								= 3;
			Transform[] tempImg						= gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform obj_Child in tempImg)
			{
				for(int i=0; i<Atk_Shot_Img.Length; i++)
				{
					if(obj_Child.name.Equals(i + "_Shot_Img") == true)
					{
						Atk_Shot_Img[i]				= obj_Child.GetComponent<PackedSprite>();
					}
				}
			}
		}
		else if(Move_Kind == Unit_Script.enShotKind.kind_31 ||
		        Move_Kind == Unit_Script.enShotKind.kind_87 ||
		        Move_Kind == Unit_Script.enShotKind.kind_97)
		{
			// Enemy-side piercing shots, so the hit table matches the player array.
			Through_Index							= new int[MainPlayScript.PlayerUnit.Length];
			for(int i=0; i<Through_Index.Length; i++)
				Through_Index[i]					= -1;
			ThroughStartX							= Unit_Transform.position.x;
		}
		else if(Move_Kind == Unit_Script.enShotKind.BULB_ROBOT_SPECIAL_SHOT)
		{
			// Player-side piercing shot; one hit flag per enemy slot.
			Through_Index							= new int[MainPlayScript.EnemyUnit.Length];
			for(int i=0; i<Through_Index.Length; i++)
				Through_Index[i]					= -1;
			ThroughStartX							= Unit_Transform.position.x;
		}
	}

	/// <summary>
	/// Called once per unpaused frame. Movement is in local units per second, scaled by
	/// Time.deltaTime. Player-side kinds move toward +x and damage EnemyUnit; enemy-side kinds move
	/// toward -x and damage PlayerUnit.
	/// </summary>
	private void Shot_Move_Operation()
	{
		// Local to this frame; each case sets its own speed before moving.
		float MoveSpeed								= 0;

		switch(Move_Kind)
		{
		// Homing shot: it flies straight toward +x and hits when its world x reaches the target's
		// Distace_Point.
		case Unit_Script.enShotKind.MADJACK_BASIC_SHOT :
			Unit_Img.PlayAnim(AniCount_1);
			Atk_AniCount[0]							+= Time.deltaTime;
			if(Atk_AniCount[0] >= 0.1f)
			{
				Atk_AniCount[0]						= 0;
				// XOR with 1 flips the frame between 0 and 1, so the sprite alternates every 0.1
				// s.
				AniCount_1 							^= 1;
			}
			
			
			MoveSpeed								= 100;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);
			// A null target slot ends the shot without damage. Whether the target is still alive
			// is checked later, in Damage_Operation.
			if(MainPlayScript.EnemyUnit[Atk_Index] != null)
			{
				if(Unit_Transform.position.x >= MainPlayScript.EnemyUnit[Atk_Index].Distace_Point.position.x)
				{					
					Shot_Operation();
				}
			}
			else
			{
				Shot_Destroy();
			}
			break;
			
		case Unit_Script.enShotKind.kind_2 :
			// Same homing rule as the previous case, at 200 per second and with no frame
			// animation.
			MoveSpeed								= 200;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);
			if(MainPlayScript.EnemyUnit[Atk_Index] != null)
			{
				if(Unit_Transform.position.x >= MainPlayScript.EnemyUnit[Atk_Index].Distace_Point.position.x)
				{					
					Shot_Operation();
				}
			}
			else
			{
				Shot_Destroy();
			}
			break;
			
		// Healing lob toward PlayerUnit[Atk_Index]. It lands when the arc step reaches -3 or when
		// it passes the unit's local x, whichever comes first.
		case Unit_Script.enShotKind.kind_4 :			
			MoveSpeed								= 50;
			// The y step is added once per frame without Time.deltaTime; only the decay of the
			// step is time-scaled.
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y + AniCount_0, Unit_Transform.localPosition.z);			
			AniCount_0								-= Time.deltaTime * 10.0f;
			if(MainPlayScript.PlayerUnit[Atk_Index] != null)
			{
				if(AniCount_0 <= -3.0f || Unit_Transform.localPosition.x > MainPlayScript.PlayerUnit[Atk_Index].transform.localPosition.x)
				{
					// Effect 4 is spawned 5 units above the unit and 1 unit nearer in z, using the
					// unit's transform as the last transform argument.
					MainPlayScript.Effect_Make(4, new Vector3(MainPlayScript.PlayerUnit[Atk_Index].transform.position.x, MainPlayScript.PlayerUnit[Atk_Index].transform.position.y + 5.0f, MainPlayScript.PlayerUnit[Atk_Index].transform.position.z - 1.0f), MainPlayScript.PlayerUnit[Atk_Index].transform, 0, 0);
					// Heal then clamp: NowHP 90 with MaxHP 100 and Atk_Result 30 becomes 120, then
					// 100. HP_Gauge_Setting is called after the value is final.
					MainPlayScript.PlayerUnit[Atk_Index].NowHP	+= Atk_Result;
					if(MainPlayScript.PlayerUnit[Atk_Index].NowHP >= MainPlayScript.PlayerUnit[Atk_Index].MaxHP)
						MainPlayScript.PlayerUnit[Atk_Index].NowHP = MainPlayScript.PlayerUnit[Atk_Index].MaxHP;
					
					MainPlayScript.PlayerUnit[Atk_Index].HP_Gauge_Setting();
					Shot_Destroy();
				}
			}
			else
			{
				Shot_Destroy();
			}
			break;
			
		// Area lob. An Atk_Index of -100 selects frame 1 and adds a stun to each enemy it hits
		// that survives.
		case Unit_Script.enShotKind.kind_6 :
			if(Atk_Index == -100)
				Unit_Img.PlayAnim(1);
			else
				Unit_Img.PlayAnim(0);

			MoveSpeed								= 120;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y + AniCount_0, Unit_Transform.localPosition.z);		
			AniCount_0								-= Time.deltaTime * 10.0f;	
			// Landing: effect 0 and sound 1 play once. Every live enemy whose Distace_Point lies
			// within the range in UnitData column 12 is damaged, except enemies with Hide_Count 1.
			if(AniCount_0 <= -4.0f)
			{
				MainPlayScript.Effect_Make(0, new Vector3(Unit_Transform.transform.position.x, Unit_Transform.transform.position.y + 45.0f, Unit_Transform.transform.position.z), null, 0, 0);
				SoundEFF_Script._I.Play(1);
				for(int i=0; i<MainPlayScript.EnemyUnit_MaxCount; i++)
				{
					if(MainPlayScript.EnemyUnit[i] != null && MainPlayScript.EnemyUnit[i].NowHP > 0)
					{
						// Both y values are zero, so this is just the horizontal gap: points at x
						// 100 and 160 give 60.
						float tempDistance			=  Vector2.Distance(new Vector2(MainPlayScript.EnemyUnit[i].Distace_Point.position.x, 0), new Vector2(Unit_Transform.position.x, 0));
						if(tempDistance <= _G._I.UnitData[UnitIndex - 1, 12] && MainPlayScript.EnemyUnit[i].Hide_Count != 1)
						{
							MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[i].Def_Result);
							if(MainPlayScript.EnemyUnit[i].Die_Check == false && Atk_Index == -100)
							{
								if(MainPlayScript.EnemyUnit[i].BaseUnitCheck == false)
								{
									// Base units are never stunned here. The table value is scaled
									// by 0.01, so 150 becomes 1.5.
									MainPlayScript.EnemyUnit[i].Stun_Setting(_G._I.UnitData[UnitIndex - 1, 23] * 0.01f);
								}
							}								
						}
					}
				}
				Shot_Destroy();
			}
			break;

		// Mirror of kind_6 for the enemy side. It moves toward -x and hits players within
		// EnemyBossData[3, 7]; there is no stun and no Arale handling.
		case Unit_Script.enShotKind.kind_94 :
			Unit_Img.PlayAnim(0);

			MoveSpeed								= 120;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * -MoveSpeed, Unit_Transform.localPosition.y + AniCount_0, Unit_Transform.localPosition.z);
			AniCount_0								-= Time.deltaTime * 10.0f;
			if(AniCount_0 <= -4.0f)
			{
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x, Unit_Transform.transform.position.y + 15.0f, Unit_Transform.transform.position.z), null, 0, 0);
				SoundEFF_Script._I.Play(1);
				for(int i=0; i<MainPlayScript.PlayerUnit_MaxCount; i++)
				{
					if(MainPlayScript.PlayerUnit[i] != null && MainPlayScript.PlayerUnit[i].NowHP > 0)
					{
						float tempDistance			=  Vector2.Distance(new Vector2(MainPlayScript.PlayerUnit[i].Distace_Point.position.x, 0), new Vector2(Unit_Transform.position.x, 0));
						if(tempDistance <= _G._I.EnemyBossData[3, 7] && MainPlayScript.PlayerUnit[i].Hide_Count != 1)
						{
							MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
						}
					}
				}
				Shot_Destroy();
			}
			break;

		// Same homing rule as kind_2, plus a two-frame flicker every 0.1 s.
		case Unit_Script.enShotKind.BULB_ROBOT_SHOT :
			MoveSpeed								= 200;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);
			
			Unit_Img.PlayAnim(AniCount_1);	
			Atk_AniCount[0]							+= Time.deltaTime;
			if(Atk_AniCount[0] >= 0.1f)
			{
				Atk_AniCount[0]						= 0;
				AniCount_1 							^= 1;
			}
			
			if(MainPlayScript.EnemyUnit[Atk_Index] != null)
			{
				if(Unit_Transform.position.x >= MainPlayScript.EnemyUnit[Atk_Index].Distace_Point.position.x)
				{					
					Shot_Operation();
				}
			}
			else
			{
				Shot_Destroy();
			}
			break;
		
		// Piercing shot: it keeps flying and damages each live enemy once, as soon as its x passes
		// that enemy's point. It is removed at local x 400.
		case Unit_Script.enShotKind.BULB_ROBOT_SPECIAL_SHOT :
			MoveSpeed								= 200;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);			
			
			for(int i=0; i<MainPlayScript.EnemyUnit_MaxCount; i++)
			{
				if(MainPlayScript.EnemyUnit[i] != null && MainPlayScript.EnemyUnit[i].NowHP > 0)
				{
					if(Unit_Transform.position.x > MainPlayScript.EnemyUnit[i].Distace_Point.position.x)
					{
						// Only enemies that were ahead of the launch point and are not yet marked
						// in Through_Index are hit; an enemy with Hide_Count 1 is left unmarked
						// and can still be hit on a later frame.
						if(ThroughStartX < MainPlayScript.EnemyUnit[i].Distace_Point.position.x && Through_Index[i] == -1)
						{	
							if(MainPlayScript.EnemyUnit[i].Hide_Count != 1)
							{
								Through_Index[i]				= 0;
								MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[i].Def_Result);
							}
						}
					}
				}
			}
			
			
			if(Unit_Transform.localPosition.x >= 400)
			{
				Shot_Destroy();
			}
			break;
			
		// Shower: each of the eight pieces falls while its world y is above 280. Its per-frame
		// drop is Atk_AniCount[i], which grows by (15 - 2i) per second, so piece 0 speeds up
		// fastest and piece 7 slowest.
		case Unit_Script.enShotKind.kind_11 :
			for(int i=0; i<Atk_Shot_Img.Length; i++)
			{
				if(Atk_Shot_Img[i].transform.position.y > 280.0f)
				{
					Atk_AniCount[i]					+= Time.deltaTime * (15.0f - i*2);
					Atk_Shot_Img[i].transform.Translate(0, -Atk_AniCount[i], 0);
				}					
				else
				{
					// The blast is keyed to piece 0 alone and fires once, because AniCount_1 is
					// set to 1 at the same time.
					if(i == 0 && AniCount_1 == 0)
					{	
						AniCount_1					= 1;
						// Phase 1 starts the impact animation on piece 7 below.
						Atk_AniCount[7]				= 1;
						for(int j=0; j<MainPlayScript.EnemyUnit_MaxCount; j++)
						{
							if(MainPlayScript.EnemyUnit[j] != null && MainPlayScript.EnemyUnit[j].NowHP > 0)
							{
								float tempDistance	=  Vector2.Distance(new Vector2(MainPlayScript.EnemyUnit[j].Distace_Point.position.x, 0), new Vector2(Unit_Transform.position.x, 0));
								if(tempDistance <= _G._I.UnitData[UnitIndex - 1, 12]&& MainPlayScript.EnemyUnit[j].Hide_Count != 1)
								{
									MainPlayScript.EnemyUnit[j].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[j].Def_Result);
									// Random.Range(0, 100) returns 0..99. With UnitData column 14
									// at 30, the threshold is 100 * 0.3 = 30, so draws 0..29 pass:
									// a 30 percent chance to apply Shock_Setting with column 15
									// scaled by 0.01.
									if(MainPlayScript.EnemyUnit[j].Die_Check == false && Random.Range(0, 100) < 100*(_G._I.UnitData[UnitIndex - 1, 14]*0.01f))
									{
										if(MainPlayScript.EnemyUnit[j].BaseUnitCheck == false)
										{
											MainPlayScript.EnemyUnit[j].Shock_Setting(_G._I.UnitData[UnitIndex - 1, 15]*0.01f);
										}
									}								
								}
							}
						}
						SoundEFF_Script._I.Play(42);
					}
				}
			}
			
			// Piece 7 is hidden every frame and shown again only during phase 1. There it shows
			// frames 0..4 at 0.1 s each, with sound 33 on the first step; phase 2 then destroys
			// the shot on the next frame, about 0.5 s after the blast.
			Atk_Shot_Img[7].renderer.enabled		= false;
			if(Atk_AniCount[7] == 1)
			{
				Atk_Shot_Img[7].renderer.enabled	= true;
				Atk_Shot_Img[7].PlayAnim(AniCount_2);
				AniCount_0							+= Time.deltaTime;
				if(AniCount_0 >= 0.1f)
				{
					AniCount_0						= 0;
					if(AniCount_2 == 0)
						SoundEFF_Script._I.Play(33);
					
					if(++AniCount_2 >= 5)
					{
						Atk_AniCount[7]				= 2;
						Atk_Shot_Img[7].renderer.enabled	= false;
					}
				}
			}
			else if(Atk_AniCount[7] == 2)
			{
				Shot_Destroy();
			}
			break;
			
		// AniCount_1 holds the phase. Phase 0: pieces 0 and 1 fall until their world y is 295 or
		// lower. Piece 0 landing starts the impact animation on piece 2; piece 1 landing hides
		// itself, swaps piece 0 to frame 1 and deals the area damage once by moving to phase 1.
		case Unit_Script.enShotKind.kind_701 :
			if(AniCount_1 == 0)
			{
				Atk_Shot_Img[0].PlayAnim(0);
				
				for(int i=0; i<2; i++)
				{
					if(Atk_Shot_Img[i].transform.position.y > 295.0f)
					{
						Atk_AniCount[i]					+= Time.deltaTime * (15.0f - i*2);
						Atk_Shot_Img[i].transform.Translate(0, -Atk_AniCount[i], 0);
					}					
					else
					{
						if(i == 0)
						{							
							Atk_AniCount[4]				= 1;
						}
						else if(i == 1)
						{
							AniCount_0					= 0;
							AniCount_1					= 1;
							Atk_Shot_Img[0].PlayAnim(1);
							
							Atk_Shot_Img[1].renderer.enabled	= false;
							for(int j=0; j<MainPlayScript.EnemyUnit_MaxCount; j++)
							{
								if(MainPlayScript.EnemyUnit[j] != null && MainPlayScript.EnemyUnit[j].NowHP > 0)
								{
									float tempX1		= Unit_Transform.position.x;
									float tempX2		= MainPlayScript.EnemyUnit[j].Distace_Point.position.x;
							
									float tempDistance	=  Vector2.Distance(new Vector2(tempX2, 0), new Vector2(tempX1, 0));
									if(tempDistance <= _G._I.UnitData[UnitIndex - 1, 12]&& MainPlayScript.EnemyUnit[j].Hide_Count != 1)
									{
										MainPlayScript.EnemyUnit[j].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[j].Def_Result);
										if(MainPlayScript.EnemyUnit[j].Die_Check == false && Atk_Index == -100)
										{
											if(MainPlayScript.EnemyUnit[j].BaseUnitCheck == false)
											{
												MainPlayScript.EnemyUnit[j].Stun_Setting(_G._I.UnitData[UnitIndex - 1, 23] * 0.01f);
											}
										}								
									}
								}
							}
						}
					}
				}
			}
			else if(AniCount_1 == 1)
			{
				// Phases 1 and 2 bob piece 0 up, then down, at 20 per second for 0.1 s each. Phase
				// 3 leaves it still.
				Atk_Shot_Img[0].transform.localPosition	= new Vector3(Atk_Shot_Img[0].transform.localPosition.x, Atk_Shot_Img[0].transform.localPosition.y + Time.deltaTime * 20, Atk_Shot_Img[0].transform.localPosition.z);
				AniCount_0							+= Time.deltaTime;
				if(AniCount_0 >= 0.1f)
				{
					AniCount_0						= 0;
					AniCount_1						= 2;
				}
			}
			else if(AniCount_1 == 2)
			{
				Atk_Shot_Img[0].transform.localPosition	= new Vector3(Atk_Shot_Img[0].transform.localPosition.x, Atk_Shot_Img[0].transform.localPosition.y - Time.deltaTime * 20, Atk_Shot_Img[0].transform.localPosition.z);
				AniCount_0							+= Time.deltaTime;
				if(AniCount_0 >= 0.1f)
				{
					AniCount_0						= 0;
					AniCount_1						= 3;
				}
			}
			
			// Piece 2 shows frames 0..4 at 0.1 s each. After the fifth step [4] becomes 2, and the
			// next frame destroys the shot, whether or not the bob has finished.
			Atk_Shot_Img[2].renderer.enabled		= false;
			if(Atk_AniCount[4] == 1)
			{
				Atk_Shot_Img[2].renderer.enabled	= true;
				Atk_Shot_Img[2].PlayAnim(AniCount_2);
				Atk_AniCount[3]						+= Time.deltaTime;
				if(Atk_AniCount[3] >= 0.1f)
				{
					Atk_AniCount[3]					= 0;
					if(AniCount_2 == 0)
						SoundEFF_Script._I.Play(33);
					
					if(++AniCount_2 >= 5)
					{
						Atk_AniCount[4]				= 2;
						Atk_Shot_Img[2].renderer.enabled	= false;
					}
				}
			}
			else if(Atk_AniCount[4] == 2)
			{
				Shot_Destroy();
			}
			break;
			
		// Diving strike. It waits 0.1 s ([5]), then for 0.2 s ([1]) moves x by 3 * 180 = 540 and y
		// by -180 per second. After that it jitters in place while slot 1 plays a three-frame
		// explosion.
		case Unit_Script.enShotKind.kind_12 :
		case Unit_Script.enShotKind.kind_702 :
			if(Move_Kind == Unit_Script.enShotKind.kind_12)
				Atk_Shot_Img[0].renderer.enabled		= false;
			else if(Move_Kind == Unit_Script.enShotKind.kind_702)
			{
				Atk_Shot_Img[0].renderer.enabled		= true;

				Atk_AniCount[0]							+= Time.deltaTime;
				if(Atk_AniCount[0] >= 0.1f)
				{
					Atk_AniCount[0]						= 0;
					// Kind_702 only: its sprite loops frames 0, 1, 2, one step per 0.1 s.
					if(++AniCount_1 >= 3)
						AniCount_1						= 0;
				}
				Atk_Shot_Img[0].PlayAnim(AniCount_1);
			}
			
			Atk_AniCount[5]							+= Time.deltaTime;
			if(Atk_AniCount[5] >= 0.1f)
			{
				Atk_AniCount[1]						+= Time.deltaTime;
				MoveSpeed							= 180;
				if(Atk_AniCount[1] <= 0.2f)
				{
					Unit_Transform.localPosition	= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * 3 * MoveSpeed, Unit_Transform.localPosition.y - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.z);
					// The last dive position is saved so the jitter below stays centred on where
					// the dive stopped.
					Atk_AniCount[2]					= Unit_Transform.localPosition.x;
					Atk_AniCount[3]					= Unit_Transform.localPosition.y;

					for(int i=0; i<MainPlayScript.EnemyUnit_MaxCount; i++)
					{
						if(MainPlayScript.EnemyUnit[i] != null && MainPlayScript.EnemyUnit[i].NowHP > 0)
						{	
							// The +50 lets the dive hit enemies up to 50 units ahead of its
							// centre. The start-point test and the hit table keep it from hitting
							// units behind the launcher or any unit twice.
							if(Unit_Transform.position.x + 50 > MainPlayScript.EnemyUnit[i].Distace_Point.position.x)
							{
								if(ThroughStartX < MainPlayScript.EnemyUnit[i].Distace_Point.position.x && Through_Index[i] == -1)
								{	
									if(MainPlayScript.EnemyUnit[i].Hide_Count != 1)
									{
										Through_Index[i]				= 0;
										MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[i].Def_Result);
										if(MainPlayScript.EnemyUnit[i].Die_Check == false && Atk_Index == -100)
										{
											if(MainPlayScript.EnemyUnit[i].BaseUnitCheck == false)
											{
												MainPlayScript.EnemyUnit[i].Stun_Setting(_G._I.UnitData[UnitIndex - 1, 23] * 0.01f);
											}
										}	
									}
								}
							}
						}
					}
				}
				else
				{
					// Each frame the position is reset to the saved spot plus up to one unit of
					// random offset, so the shake does not drift.
					Unit_Transform.localPosition		= new Vector3(Atk_AniCount[2] + Random.Range(-1.0f, 1.0f), Atk_AniCount[3] + Random.Range(-1.0f, 1.0f), Unit_Transform.localPosition.z);
					
					Atk_AniCount[4]						+= Time.deltaTime;
					if(Atk_AniCount[4] >= 0.1f)
					{
						Atk_AniCount[4]					= 0;
						// Frames 0, 1 and 2 last 0.1 s each. The third step destroys the object,
						// so the explosion ends about 0.3 s after the dive.
						if(++AniCount_2 >= 3)
						{
							AniCount_2					= 0;
							Shot_Destroy();
						}
					}
					
					Atk_Shot_Img[1].renderer.enabled	= true;
					Atk_Shot_Img[1].PlayAnim(AniCount_2);
				}	
			}
			break;
			
		// Enemy-side mirror of the dive. It moves toward -x, hides slot 0, and hits players whose
		// point is within 50 units behind its x and behind the launch point.
		case Unit_Script.enShotKind.kind_95 :
		case Unit_Script.enShotKind.kind_96 :
			Atk_Shot_Img[0].renderer.enabled		= false;		
			
			Atk_AniCount[5]							+= Time.deltaTime;
			if(Atk_AniCount[5] >= 0.1f)
			{
				Atk_AniCount[1]						+= Time.deltaTime;
				MoveSpeed							= 180;
				if(Atk_AniCount[1] <= 0.2f)
				{
					Unit_Transform.localPosition	= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * 3 * -MoveSpeed, Unit_Transform.localPosition.y - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.z);
					Atk_AniCount[2]					= Unit_Transform.localPosition.x;
					Atk_AniCount[3]					= Unit_Transform.localPosition.y;
					
					for(int i=0; i<MainPlayScript.PlayerUnit_MaxCount; i++)
					{
						if(MainPlayScript.PlayerUnit[i] != null && MainPlayScript.PlayerUnit[i].NowHP > 0)
						{	
							if(Unit_Transform.position.x - 50 < MainPlayScript.PlayerUnit[i].Distace_Point.position.x)
							{
								if(ThroughStartX > MainPlayScript.PlayerUnit[i].Distace_Point.position.x && Through_Index[i] == -1)
								{	
									if(MainPlayScript.PlayerUnit[i].Hide_Count != 1)
									{
										Through_Index[i]				= 0;
										MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
										if(MainPlayScript.PlayerUnit[i].Die_Check == false)
										{	
											if(Move_Kind == Unit_Script.enShotKind.kind_96)
											{
												// The <= means a table value of 30 passes draws
												// 0..30, which is 31 of the 100 possible values.
												// Only kind_96 has this stun.
												if(Random.Range(0, 100) <= _G._I.EnemyBossData[7, 9])
												{
													MainPlayScript.PlayerUnit[i].Stun_Setting(_G._I.EnemyBossData[7, 10] * 0.01f);
												}
											}
										}	
									}
								}
							}
						}
					}
				}
				else
				{
					Unit_Transform.localPosition		= new Vector3(Atk_AniCount[2] + Random.Range(-1.0f, 1.0f), Atk_AniCount[3] + Random.Range(-1.0f, 1.0f), Unit_Transform.localPosition.z);
					
					Atk_AniCount[4]						+= Time.deltaTime;
					if(Atk_AniCount[4] >= 0.1f)
					{
						Atk_AniCount[4]					= 0;
						if(++AniCount_2 >= 3)
						{
							AniCount_2					= 0;
							Shot_Destroy();
						}
					}
					
					Atk_Shot_Img[1].renderer.enabled	= true;
					Atk_Shot_Img[1].PlayAnim(AniCount_2);
				}	
			}
			break;
			
		// Dive like kind_12, with damage applied once, at the end of the dive, through
		// Damage_Operation_0 rather than along the path. Slot 0 loops three frames every 0.15 s
		// for the whole life of the shot.
		case Unit_Script.enShotKind.kind_1000 :
		case Unit_Script.enShotKind.kind_1001 :
			Atk_Shot_Img[0].renderer.enabled		= true;
			Atk_Shot_Img[0].PlayAnim(AniCount_3);
			Atk_AniCount[5]							+= Time.deltaTime;
			Atk_AniCount[7]							+= Time.deltaTime;
			if(Atk_AniCount[7] >= 0.15f)
			{				
				if(++AniCount_3 >= 3)
					AniCount_3							= 0;

				Atk_AniCount[7]						= 0;
			}
			
			if(Atk_AniCount[5] >= 0.1f)
			{
				Atk_AniCount[1]						+= Time.deltaTime;
				MoveSpeed							= 180;
				
				// Kind_1001 also flickers its main sprite between two frames during and after the
				// dive.
				if(Move_Kind == Unit_Script.enShotKind.kind_1001)
				{
					Unit_Img.PlayAnim(AniCount_1);	
					Atk_AniCount[0]							+= Time.deltaTime;
					if(Atk_AniCount[0] >= 0.1f)
					{
						Atk_AniCount[0]						= 0;
						AniCount_1 							^= 1;
					}
				}
				
				if(Atk_AniCount[1] <= 0.2f)
				{
					Unit_Transform.localPosition	= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * 3 * MoveSpeed, Unit_Transform.localPosition.y - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.z);
					Atk_AniCount[2]					= Unit_Transform.localPosition.x;
					Atk_AniCount[3]					= Unit_Transform.localPosition.y;
				}
				else
				{
					// [6] guards the blast so Damage_Operation_0 runs on the first frame after the
					// dive and not again.
					if(Atk_AniCount[6] == 0)
					{
						Atk_AniCount[6]				= 1;
						Damage_Operation_0();
					}

					Unit_Transform.localPosition	= new Vector3(Atk_AniCount[2] + Random.Range(-1.0f, 1.0f), Atk_AniCount[3] + Random.Range(-1.0f, 1.0f), Unit_Transform.localPosition.z);
				
					Atk_AniCount[4]						+= Time.deltaTime;
					if(Atk_AniCount[4] >= 0.1f)
					{
						Atk_AniCount[4]					= 0;
						if(++AniCount_2 >= 3)
						{
							AniCount_2					= 0;
							Shot_Destroy();
						}
					}

					Atk_Shot_Img[1].renderer.enabled	= true;
					Atk_Shot_Img[1].PlayAnim(AniCount_2);
				}	
			}
			break;
			
		// Same timing as kinds 1000 and 1001. Slot 0 animates only after the dive, toggling
		// between two frames.
		case Unit_Script.enShotKind.kind_1002 :
			Atk_AniCount[5]							+= Time.deltaTime;
			if(Atk_AniCount[5] >= 0.1f)
			{
				Atk_AniCount[1]						+= Time.deltaTime;
				MoveSpeed							= 180;
				if(Atk_AniCount[1] <= 0.2f)
				{
					Unit_Transform.localPosition	= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * 3 * MoveSpeed, Unit_Transform.localPosition.y - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.z);
					Atk_AniCount[2]					= Unit_Transform.localPosition.x;
					Atk_AniCount[3]					= Unit_Transform.localPosition.y;
				}
				else
				{
					if(Atk_AniCount[6] == 0)
					{
						Atk_AniCount[6]				= 1;
						Damage_Operation_0();
					}
					Atk_AniCount[0]							+= Time.deltaTime;
					if(Atk_AniCount[0] >= 0.1f)
					{
						Atk_AniCount[0]						= 0;
						if(++AniCount_1 >= 2)
						{
							AniCount_1						= 0;
						}
					}
					Atk_Shot_Img[0].PlayAnim(AniCount_1);
						
					Atk_AniCount[4]					+= Time.deltaTime;
					if(Atk_AniCount[4] >= 0.1f)
					{
						Atk_AniCount[4]				= 0;
						if(++AniCount_2 >= 3)
						{
							AniCount_2				= 0;
							Shot_Destroy();
						}
					}
					
					Atk_Shot_Img[1].renderer.enabled	= true;
					Atk_Shot_Img[1].PlayAnim(AniCount_2);
				}	
			}
			break;
			
		// Bomber run. Atk_AniCount[2] is the phase, and slot 0's frame flips every 0.1 s in all
		// phases.
		case Unit_Script.enShotKind.AIR_SHOT :
			Atk_AniCount[0]							+= Time.deltaTime;
			if(Atk_AniCount[0] >= 0.1f)
			{
				Atk_AniCount[0]						= 0;
				AniCount_1 							^= 1;
			}
			
			Atk_Shot_Img[0].PlayAnim(AniCount_1);
			
			// Phase 0 lasts 0.2 s. Sound 54 plays on its first frame only, while [1] is still 0,
			// and both sprites tilt -20 degrees and move down and right together.
			if(Atk_AniCount[2] == 0)
			{
				if(Atk_AniCount[1] == 0)
				{
					SoundEFF_Script._I.Play(54);
				}
				Atk_AniCount[1]						+= Time.deltaTime;
				if(Atk_AniCount[1] >= 0.2f)
				{
					Atk_AniCount[2]					= 1;
				}
				
				Atk_Shot_Img[0].transform.localRotation	= Quaternion.Euler(new Vector3(0, 0, -20));
				Atk_Shot_Img[0].transform.localPosition	= new Vector3(Atk_Shot_Img[0].transform.localPosition.x + Time.deltaTime * 350, Atk_Shot_Img[0].transform.localPosition.y - Time.deltaTime * 190, Atk_Shot_Img[0].transform.localPosition.z);	
				Atk_Shot_Img[1].transform.localRotation	= Quaternion.Euler(new Vector3(0, 0, -20));
				// The bomb is placed at a (-3, -1) offset from the aircraft each frame, so it
				// rides along until it is released.
				Atk_Shot_Img[1].transform.localPosition	= new Vector3(Atk_Shot_Img[0].transform.localPosition.x - 3, Atk_Shot_Img[0].transform.localPosition.y - 1, Atk_Shot_Img[0].transform.localPosition.z);	
			}
			else if(Atk_AniCount[2] == 1)
			{
				Atk_Shot_Img[0].transform.localRotation	= Quaternion.Euler(new Vector3(0, 0, 0));
				Atk_Shot_Img[0].transform.localPosition	= new Vector3(Atk_Shot_Img[0].transform.localPosition.x + Time.deltaTime * 350, Atk_Shot_Img[0].transform.localPosition.y + Time.deltaTime * 150, Atk_Shot_Img[0].transform.localPosition.z);	
				
				Atk_Shot_Img[1].renderer.enabled		= true;
				Atk_Shot_Img[1].transform.localPosition	= new Vector3(Atk_Shot_Img[1].transform.localPosition.x + Time.deltaTime * 300, Atk_Shot_Img[1].transform.localPosition.y - Time.deltaTime * 250, Atk_Shot_Img[1].transform.localPosition.z);	
				
				if(Atk_Shot_Img[1].transform.localPosition.y <= -120)
				{
					Atk_AniCount[2]					= 2;
					
					Atk_Shot_Img[1].renderer.enabled	= false;
					MainPlayScript.Effect_Make(1, new Vector3(Atk_Shot_Img[1].transform.position.x - 2.0f, Atk_Shot_Img[1].transform.position.y + 60.0f, Atk_Shot_Img[1].transform.position.z), null, 0, 0);
					for(int i=0; i<MainPlayScript.EnemyUnit_MaxCount; i++)
					{
						if(MainPlayScript.EnemyUnit[i] != null && MainPlayScript.EnemyUnit[i].NowHP > 0)
						{
							float tempX1			= Atk_Shot_Img[1].transform.position.x;
							float tempX2			= MainPlayScript.EnemyUnit[i].Distace_Point.position.x;
							
							float tempDistance		= Vector2.Distance(new Vector2(tempX2, 0), new Vector2(tempX1, 0));
							// The blast radius is a fixed 60 units around the bomb's x. A kill
							// calls Arale_BurningOperation(1) once for each enemy this blast
							// kills.
							if(tempDistance <= 60 && MainPlayScript.EnemyUnit[i].Hide_Count != 1)
							{
								MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[i].Def_Result);
								if(MainPlayScript.EnemyUnit[i].BaseUnitCheck == false)
								{
									MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[i].transform.position.x, MainPlayScript.EnemyUnit[i].transform.position.y, MainPlayScript.EnemyUnit[i].transform.position.z-3.0f), MainPlayScript.EnemyUnit[i].transform, 0, 0);
								}

								if(MainPlayScript.EnemyUnit[i].Die_Check == true)
									MainPlayScript.Arale_BurningOperation(1);
							}
						}
					}
				}
			}
			else
			{
				Atk_Shot_Img[0].transform.localPosition	= new Vector3(Atk_Shot_Img[0].transform.localPosition.x + Time.deltaTime * 350, Atk_Shot_Img[0].transform.localPosition.y + Time.deltaTime * 150, Atk_Shot_Img[0].transform.localPosition.z);
				Atk_AniCount[3]							+= Time.deltaTime;
				if(Atk_AniCount[3] >= 0.5f)
					Shot_Destroy();
			}
			break;

		// Dash that wraps around the screen. Phase 0 saves the start local x. Phase 1 runs at 700
		// per second to x 400 and jumps to -320. Phase 2 runs until 80 short of the start. Phase 3
		// slows to 100 per second and snaps onto the start.
		case Unit_Script.enShotKind.kind_1006 :
			MoveSpeed								= 700;

			if(AniCount_1 == 0)
			{
				AniCount_0							= Unit_Transform.localPosition.x;
				AniCount_1							= 1;
			}
			else if(AniCount_1 == 1)
			{	
				Unit_Img.PlayAnim(0);	
				Unit_Transform.localPosition		= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);

				if(Unit_Transform.localPosition.x >= 400)
				{
					Unit_Transform.localPosition	= new Vector3(-320, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);
					AniCount_1						= 2;
					AniCount_2						= 0;
				}
			}
			else if(AniCount_1 == 2)
			{	
				Unit_Img.PlayAnim(1);	
				Unit_Transform.localPosition		= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);

				if(Unit_Transform.localPosition.x >= AniCount_0 - 80)
				{					
					AniCount_1						= 3;
					AniCount_2						= 0;
				}
			}
			else if(AniCount_1 == 3)
			{	
				MoveSpeed							= 100;
				
				Unit_Img.PlayAnim(1);

				Atk_AniCount[0]							+= Time.deltaTime;
				if(Atk_AniCount[0] >= 0.1f)
				{
					Atk_AniCount[0]						= 0;
					AniCount_2 							^= 1;
				}

				Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);
				if(Unit_Transform.localPosition.x >= AniCount_0)
				{
					Unit_Transform.localPosition		= new Vector3(AniCount_0, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);
					AniCount_1							= 4;
					AniCount_2							= 0;
				}
			}
			else if(AniCount_1 == 4)
			{
				Atk_Shot_Img[0].SetColor(new Color(1,1,1,1 - Atk_AniCount[2]));

				Atk_AniCount[2]							+= Time.deltaTime * 3;
				if(Atk_AniCount[2] >= 1)
					Atk_AniCount[2]						= 1;

				Atk_AniCount[1]							+= Time.deltaTime;
				if(Atk_AniCount[1] >= 0.4f)
				{
					MainPlayScript.PlayerUnit[0].transform.localPosition		= new Vector3(Unit_Transform.localPosition.x, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);
					MainPlayScript.PlayerUnit[0].Arale_SP_14_Check				= false;
					MainPlayScript.PlayMapBG_Button.gameObject.SetActive(false);
					Shot_Destroy();
				}
			}

			// This loop runs in every phase. Through_Index is filled only in Shot_Init, so an
			// enemy passed on the first lap is not hit again after the wrap.
			for(int i=0; i<MainPlayScript.EnemyUnit_MaxCount; i++)
			{
				if(MainPlayScript.EnemyUnit[i] != null && MainPlayScript.EnemyUnit[i].NowHP > 0)
				{
					if(Unit_Transform.position.x > MainPlayScript.EnemyUnit[i].Distace_Point.position.x)
					{
						if(Through_Index[i] == -1)
						{	
							Through_Index[i]					= 0;
							MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[i].Def_Result);
							if(MainPlayScript.EnemyUnit[i].BaseUnitCheck == false)
							{
								MainPlayScript.Effect_Make(30, new Vector3(MainPlayScript.EnemyUnit[i].transform.position.x, MainPlayScript.EnemyUnit[i].transform.position.y, MainPlayScript.EnemyUnit[i].transform.position.z-3.0f), MainPlayScript.EnemyUnit[i].transform, 0, 0);
							}
						}
					}
				}
			}
			break;
			
		// Fast piercing missile with a random vertical wobble of up to one unit per frame. There
		// is no start-point test, so any live enemy whose point it passes is hit, once.
		case Unit_Script.enShotKind.BIG_MISSILE :
			MoveSpeed								= 500;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x + Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y + Random.Range(-1.0f, 1.0f), Unit_Transform.localPosition.z);
			
			for(int i=0; i<MainPlayScript.EnemyUnit_MaxCount; i++)
			{
				if(MainPlayScript.EnemyUnit[i] != null && MainPlayScript.EnemyUnit[i].NowHP > 0)
				{
					if(Unit_Transform.position.x > MainPlayScript.EnemyUnit[i].Distace_Point.position.x)
					{
						if(Through_Index[i] == -1)
						{	
							Through_Index[i]					= 0;
							MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[i].Def_Result);
							if(MainPlayScript.EnemyUnit[i].BaseUnitCheck == false)
							{
								MainPlayScript.Effect_Make(30, new Vector3(MainPlayScript.EnemyUnit[i].transform.position.x, MainPlayScript.EnemyUnit[i].transform.position.y, MainPlayScript.EnemyUnit[i].transform.position.z-3.0f), MainPlayScript.EnemyUnit[i].transform, 0, 0);
							}
						}
					}
				}
			}
			
			// At local x 500 it deactivates PlayMapBG_Button and removes itself.
			if(Unit_Transform.localPosition.x >= 500)
			{				
				MainPlayScript.PlayMapBG_Button.gameObject.SetActive(false);
				
				Shot_Destroy();
			}
			break;

		// Enemy homing shots. They move toward -x at 150 per second while spinning 1000 degrees
		// per second, and hit when their x reaches the target player's point.
		case Unit_Script.enShotKind.kind_14 :
		case Unit_Script.enShotKind.kind_22 :
		case Unit_Script.enShotKind.kind_32 :
		case Unit_Script.enShotKind.kind_35 :
		case Unit_Script.enShotKind.kind_41 :
			MoveSpeed								= 150;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);			
			Unit_Transform.Rotate(new Vector3(0, 0, Time.deltaTime * 1000), Space.Self);
			if(MainPlayScript.PlayerUnit[Atk_Index] != null)
			{
				if(Unit_Transform.position.x <= MainPlayScript.PlayerUnit[Atk_Index].Distace_Point.position.x)
				{					
					Shot_Operation();
				}
			}
			else
			{
				Shot_Destroy();
			}
			break;
			
		// Same homing rule at 200 per second, without the spin.
		case Unit_Script.enShotKind.kind_18 :
		case Unit_Script.enShotKind.kind_23 :
		case Unit_Script.enShotKind.kind_29 :		
			MoveSpeed								= 200;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);
			if(MainPlayScript.PlayerUnit[Atk_Index] != null)
			{
				if(Unit_Transform.position.x <= MainPlayScript.PlayerUnit[Atk_Index].Distace_Point.position.x)
				{
					Shot_Operation();
				}
			}
			else
			{
				Shot_Destroy();
			}
			break;
			
		// Falling bombs: they drop straight down at 150 per second until local y is -5 or lower,
		// then blast. Sound 65 plays once, the first time y goes below 150, guarded by [0].
		case Unit_Script.enShotKind.kind_21 :
		case Unit_Script.enShotKind.kind_26 :
		case Unit_Script.enShotKind.kind_38 :
		case Unit_Script.enShotKind.kind_44 :
		case Unit_Script.enShotKind.kind_49 :
		case Unit_Script.enShotKind.kind_50 :
		case Unit_Script.enShotKind.kind_56 :
		case Unit_Script.enShotKind.kind_61 :
		case Unit_Script.enShotKind.kind_72 :
			MoveSpeed								= 150;

			if(Unit_Transform.localPosition.y > -5)
			{
				Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x, Unit_Transform.localPosition.y - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.z);
				if(Unit_Transform.localPosition.y < 150)
				{
					if(Atk_AniCount[0] == 0)
					{
						Atk_AniCount[0]					= 1;
						SoundEFF_Script._I.Play(65);
					}
				}
			}
			else
			{
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x, Unit_Transform.transform.position.y - 10, Unit_Transform.transform.position.z), null, 0, 0);						
				SoundEFF_Script._I.Play(1);
				for(int i=0; i<MainPlayScript.PlayerUnit_MaxCount; i++)
				{
					if(MainPlayScript.PlayerUnit[i] != null && MainPlayScript.PlayerUnit[i].NowHP > 0)
					{
						float tempX1				= Unit_Transform.position.x;
						float tempX2				= MainPlayScript.PlayerUnit[i].Distace_Point.position.x;

						float tempDistance			=  Vector2.Distance(new Vector2(tempX2, 0), new Vector2(tempX1, 0));
						// EnemyData row UnitIndex - 13 holds the blast range in column 7;
						// UnitIndex 21, for example, reads row 8.
						if(tempDistance <= _G._I.EnemyData[UnitIndex - 13, 7])
						{	
							// Player slot 0 takes damage only while its AraleSkillCheck is false,
							// and each such hit also calls Arale_BurningOperation(2). Other slots
							// are damaged directly.
							if(i == 0)
							{
								if(MainPlayScript.PlayerUnit[i].AraleSkillCheck == false)
								{
									MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
									MainPlayScript.Arale_BurningOperation(2);
								}
							}
							else
								MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
							
							if(MainPlayScript.PlayerUnit[i].Die_Check == false)
							{
								// These five unit indices never knock back. For the others, a
								// surviving player is knocked back only in hard mode, with the
								// percent chance in column 9 compared with <=.
								if(UnitIndex != 44 &&
								   UnitIndex != 49 &&
								   UnitIndex != 56 &&
								   UnitIndex != 61 &&
								   UnitIndex != 72)
								{
									if(Random.Range(0, 100) <= _G._I.EnemyData[UnitIndex - 13, 9] && HardModeCheck == true)
									{
										MainPlayScript.PlayerUnit[i].KnockBack_Setting(0.5f, 100);
									}
								}
							}								
						}
					}
				}
				Shot_Destroy();
			}
			break;
			
		// Spinning lob toward -x. Slot 0 loops five frames at 0.1 s each and the body turns 150
		// degrees per second. It lands when the arc step reaches -4.5, 0.75 s after the starting
		// value of 3.
		case Unit_Script.enShotKind.kind_25 :
		case Unit_Script.enShotKind.kind_46 :
			Atk_AniCount[0]							+= Time.deltaTime;
			if(Atk_AniCount[0] >= 0.1f)
			{
				Atk_AniCount[0]						= 0;
				if(++AniCount_1 >= 5)
					AniCount_1						= 0;
			}			
			Atk_Shot_Img[0].PlayAnim(AniCount_1);
			
			MoveSpeed								= 100;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y + AniCount_0, Unit_Transform.localPosition.z);
			Unit_Transform.Rotate(new Vector3(0, 0, Time.deltaTime * 150), Space.Self);
			AniCount_0								-= Time.deltaTime * 10.0f;				
			if(AniCount_0 <= -4.5f)
			{
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x, Unit_Transform.transform.position.y - 10, Unit_Transform.transform.position.z), null, 0, 0);						
				SoundEFF_Script._I.Play(1);
				for(int i=0; i<MainPlayScript.PlayerUnit_MaxCount; i++)
				{
					if(MainPlayScript.PlayerUnit[i] != null && MainPlayScript.PlayerUnit[i].NowHP > 0)
					{
						float tempX1				= Unit_Transform.position.x;
						float tempX2				= MainPlayScript.PlayerUnit[i].Distace_Point.position.x;
							
						float tempDistance			=  Vector2.Distance(new Vector2(tempX2, 0), new Vector2(tempX1, 0));
						if(tempDistance <= _G._I.EnemyData[UnitIndex - 13, 7])
						{	
							if(i == 0)
							{
								if(MainPlayScript.PlayerUnit[i].AraleSkillCheck == false)
								{
									MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
									MainPlayScript.Arale_BurningOperation(2);
								}
							}
							else
								MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
						}
					}
				}
				Shot_Destroy();
			}
			break;
			
		// Enemy piercing shots. Each live player whose point lies between the launch x and the
		// shot's x is hit once. The object is removed at local x -400.
		case Unit_Script.enShotKind.kind_31 :
		case Unit_Script.enShotKind.kind_87 :
		case Unit_Script.enShotKind.kind_97 :
			MoveSpeed								= 200;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);
			for(int i=0; i<MainPlayScript.PlayerUnit_MaxCount; i++)
			{
				if(MainPlayScript.PlayerUnit[i] != null && MainPlayScript.PlayerUnit[i].NowHP > 0)
				{
					if(Unit_Transform.position.x < MainPlayScript.PlayerUnit[i].Distace_Point.position.x)
					{
						if(ThroughStartX > MainPlayScript.PlayerUnit[i].Distace_Point.position.x && Through_Index[i] == -1)
						{	
							// The player is marked as hit before the slot 0 check, so a hit
							// blocked by AraleSkillCheck still uses up this shot's one hit on that
							// slot.
							Through_Index[i]					= 0;
							if(i == 0)
							{
								if(MainPlayScript.PlayerUnit[0].AraleSkillCheck == false)
								{
									MainPlayScript.PlayerUnit[0].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[0].Def_Result);
									MainPlayScript.Arale_BurningOperation(2);
								}
							}
							else
								MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
							
							if(MainPlayScript.PlayerUnit[i].Die_Check == false)
							{	
								// Kinds 31 and 87 stun only in hard mode, using EnemyData columns
								// 9 and 10. Kind_97 stuns in any mode, using EnemyBossData row 0.
								if(Move_Kind == Unit_Script.enShotKind.kind_31 || Move_Kind == Unit_Script.enShotKind.kind_87)
								{
									if(Random.Range(0, 100) <= _G._I.EnemyData[UnitIndex - 13, 9] && HardModeCheck == true)
									{
										MainPlayScript.PlayerUnit[i].Stun_Setting(_G._I.EnemyData[UnitIndex - 13, 10] * 0.01f);
									}
								}
								else if(Move_Kind == Unit_Script.enShotKind.kind_97)
								{
									if(Random.Range(0, 100) <= _G._I.EnemyBossData[0, 9])
									{
										MainPlayScript.PlayerUnit[i].Stun_Setting(_G._I.EnemyBossData[0, 10] * 0.01f);
									}
								}
							}	
						}
					}
				}
			}
			
			if(Unit_Transform.localPosition.x <= -400)
			{
				Shot_Destroy();
			}
			break;
		
		// Same fall and blast as the group above, but the floor is local y -20, the effect sits 20
		// units higher, and there is no knockback.
		case Unit_Script.enShotKind.kind_45 :
		case Unit_Script.enShotKind.kind_47 :
		case Unit_Script.enShotKind.kind_48 :
		case Unit_Script.enShotKind.kind_53 :
		case Unit_Script.enShotKind.kind_54 :
		case Unit_Script.enShotKind.kind_55 :
		case Unit_Script.enShotKind.kind_63 :
		case Unit_Script.enShotKind.kind_64 :
		case Unit_Script.enShotKind.kind_65 :
		case Unit_Script.enShotKind.kind_68 :
		case Unit_Script.enShotKind.kind_73 :
		case Unit_Script.enShotKind.kind_79 :
			MoveSpeed								= 150;
			
			if(Unit_Transform.localPosition.y > -20)
			{
				Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x, Unit_Transform.localPosition.y - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.z);
				
				if(Unit_Transform.localPosition.y < 150)
				{
					if(Atk_AniCount[0] == 0)
					{
						Atk_AniCount[0]					= 1;
						SoundEFF_Script._I.Play(65);
					}
				}
			}
			else
			{
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x, Unit_Transform.transform.position.y + 20.0f, Unit_Transform.transform.position.z), null, 0, 0);						
				SoundEFF_Script._I.Play(1);
				for(int i=0; i<MainPlayScript.PlayerUnit_MaxCount; i++)
				{
					if(MainPlayScript.PlayerUnit[i] != null && MainPlayScript.PlayerUnit[i].NowHP > 0)
					{
						float tempX1				= Unit_Transform.position.x;
						float tempX2				= MainPlayScript.PlayerUnit[i].Distace_Point.position.x;
						
						float tempDistance			=  Vector2.Distance(new Vector2(tempX2, 0), new Vector2(tempX1, 0));
						if(tempDistance <= _G._I.EnemyData[UnitIndex - 13, 7])
						{	
							if(i == 0)
							{
								if(MainPlayScript.PlayerUnit[i].AraleSkillCheck == false)
								{
									MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
									MainPlayScript.Arale_BurningOperation(2);
								}
							}
							else
								MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
						}
					}
				}
				Shot_Destroy();
			}
			break;
		
		// Homing with a two-frame flicker. Sound 1 plays on the frame of the hit, before
		// Shot_Operation.
		case Unit_Script.enShotKind.kind_57 :
		case Unit_Script.enShotKind.kind_67 :
			MoveSpeed								= 200;
			Unit_Transform.localPosition			= new Vector3(Unit_Transform.localPosition.x - Time.deltaTime * MoveSpeed, Unit_Transform.localPosition.y, Unit_Transform.localPosition.z);
			AniCount_0								+= Time.deltaTime;
			if(AniCount_0 >= 0.1f)
			{
				AniCount_0							= 0;
				AniCount_1 							^= 1;
			}
			Unit_Img.PlayAnim(AniCount_1);		

			if(MainPlayScript.PlayerUnit[Atk_Index] != null)
			{
				if(Unit_Transform.position.x <= MainPlayScript.PlayerUnit[Atk_Index].Distace_Point.position.x)
				{
					SoundEFF_Script._I.Play(1);
					Shot_Operation();
				}
			}
			else
			{
				Shot_Destroy();
			}
			break;
			
		// Timed charge that does not move. It flickers, plays sound 64 every 0.3 s, and after 2 s
		// blasts every player within the EnemyData column 7 range.
		case Unit_Script.enShotKind.kind_66 :
		case Unit_Script.enShotKind.kind_77 :
		case Unit_Script.enShotKind.kind_83 :
			AniCount_0								+= Time.deltaTime;
			if(AniCount_0 >= 0.1f)
			{
				AniCount_0							= 0;
				AniCount_1 							^= 1;
			}			
			Unit_Img.PlayAnim(AniCount_1);	

			Atk_AniCount[1]							+= Time.deltaTime;
			if(Atk_AniCount[1] >= 0.3f)
			{
				Atk_AniCount[1]						= 0;
				SoundEFF_Script._I.Play(64);
			}
			
			Atk_AniCount[0]							+= Time.deltaTime;
			if(Atk_AniCount[0] >= 2.0f)
			{
				MainPlayScript.Effect_Make(1, new Vector3(Unit_Transform.transform.position.x - 15, Unit_Transform.transform.position.y, Unit_Transform.transform.position.z), null, 0, 0);						
				SoundEFF_Script._I.Play(1);
				for(int i=0; i<MainPlayScript.PlayerUnit_MaxCount; i++)
				{
					if(MainPlayScript.PlayerUnit[i] != null && MainPlayScript.PlayerUnit[i].NowHP > 0)
					{
						float tempX1				= Unit_Transform.position.x;
						float tempX2				= MainPlayScript.PlayerUnit[i].Distace_Point.position.x;
						
						float tempDistance			=  Vector2.Distance(new Vector2(tempX2, 0), new Vector2(tempX1, 0));
						if(tempDistance <= _G._I.EnemyData[UnitIndex - 13, 7])
						{	
							if(i == 0)
							{
								if(MainPlayScript.PlayerUnit[i].AraleSkillCheck == false)
								{
									MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
									MainPlayScript.Arale_BurningOperation(2);
								}
							}
							else
								MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
						}
					}
				}
				Shot_Destroy();
			}
			break;
		}
	}

	/// <summary>
	/// Damage comes first, so Damage_Operation reads this shot's fields while the object still
	/// exists.
	/// </summary>
	private void Shot_Operation()
	{
		Damage_Operation();
		Shot_Destroy();
	}
	
	/// <summary>
	/// Unity's Destroy takes effect only after the current update, so code after a Shot_Destroy
	/// call in the same frame still runs. In the diving kinds, the explosion frame is set right
	/// after the destroy.
	/// </summary>
	private void Shot_Destroy()
	{
		Destroy(gameObject);
	}
	
	/// <summary>
	/// Single-target damage for the homing kinds; a negative Atk_Index does nothing. Nothing
	/// happens if the target slot is null or its NowHP is already 0 or less.
	/// </summary>
	private void Damage_Operation()
	{
		if(UnitIndex <= 12)
		{
			if(Atk_Index >= 0)
			{
				if(MainPlayScript.EnemyUnit[Atk_Index] != null && MainPlayScript.EnemyUnit[Atk_Index].NowHP > 0)
				{					
					MainPlayScript.EnemyUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[Atk_Index].Def_Result);					
					
					// Only shots with UnitIndex 0 call Arale_BurningOperation(1) on a kill.
					if(MainPlayScript.EnemyUnit[Atk_Index].Die_Check == true && UnitIndex == 0)
						MainPlayScript.Arale_BurningOperation(1);
				}
			}
		}
		else
		{	
			if(Atk_Index >= 0)
			{
				if(MainPlayScript.PlayerUnit[Atk_Index] != null && MainPlayScript.PlayerUnit[Atk_Index].NowHP > 0)
				{
					// Player slot 0 follows the same rule as the blasts: it is damaged only while
					// AraleSkillCheck is false, and each such hit calls Arale_BurningOperation(2).
					if(Atk_Index == 0)
					{
						if(MainPlayScript.PlayerUnit[0].AraleSkillCheck == false)
						{
							MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Atk_Index].Def_Result);
							MainPlayScript.Arale_BurningOperation(2);
						}
					}
					else
						MainPlayScript.PlayerUnit[Atk_Index].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[Atk_Index].Def_Result);
				}
			}
		}
	}

	/// <summary>
	/// One-time blast for kinds 1000, 1001 and 1002, hitting every live unit on the target side
	/// within 50 units of the shot's x. Enemy-side blasts skip enemies with Hide_Count 1;
	/// player-side blasts have no such check.
	/// </summary>
	private void Damage_Operation_0()
	{
		if(UnitIndex <= 12)
		{
			for(int i=0; i<MainPlayScript.EnemyUnit_MaxCount; i++)
			{
				if(MainPlayScript.EnemyUnit[i] != null && MainPlayScript.EnemyUnit[i].NowHP > 0)
				{
					float tempX1				= Unit_Transform.position.x;
					float tempX2				= MainPlayScript.EnemyUnit[i].Distace_Point.position.x;
					
					float tempDistance			=  Vector2.Distance(new Vector2(tempX2, 0), new Vector2(tempX1, 0));
					if(tempDistance <= 50 && MainPlayScript.EnemyUnit[i].Hide_Count != 1)
					{	
						MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.EnemyUnit[i].Def_Result);
						// A kill by UnitIndex 0 calls Arale_BurningOperation(1). Survivors that
						// are not base units get the kind's extra effect below.
						if(MainPlayScript.EnemyUnit[i].Die_Check == true)
						{
						   if(UnitIndex == 0)
							MainPlayScript.Arale_BurningOperation(1);
						}
						else
						{
							if(MainPlayScript.EnemyUnit[i].BaseUnitCheck == false)
							{
								if(Move_Kind == Unit_Script.enShotKind.kind_1000)
								{
									if(MainPlayScript.EnemyUnit[i].BaseUnitCheck == false)
									{
										MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[i].transform.position.x, MainPlayScript.EnemyUnit[i].transform.position.y, MainPlayScript.EnemyUnit[i].transform.position.z - 5.0f), MainPlayScript.EnemyUnit[i].transform, 0, 0);
									}
								}
								else if(Move_Kind == Unit_Script.enShotKind.kind_1001)
								{
									if(MainPlayScript.EnemyUnit[i].BaseUnitCheck == false)
									{
										MainPlayScript.Effect_Make(32, new Vector3(MainPlayScript.EnemyUnit[i].transform.position.x, MainPlayScript.EnemyUnit[i].transform.position.y, MainPlayScript.EnemyUnit[i].transform.position.z - 5.0f), MainPlayScript.EnemyUnit[i].transform, 0, 0);
									}
									// Atk_Index works as a percent here: 20 passes draws 0..20. A
									// passing non-boss enemy takes 9999999 damage and has
									// ScreenOut_Check set.
									if(Random.Range(0, 100) <= Atk_Index)
									{
										if(MainPlayScript.EnemyUnit[i].BossCheck == false)
										{
											MainPlayScript.EnemyUnit[i].ATK_Damage_Operation(9999999);
											MainPlayScript.EnemyUnit[i].ScreenOut_Check	= true;
										}
									}
								}	
								else if(Move_Kind == Unit_Script.enShotKind.kind_1002)
								{
									if(MainPlayScript.EnemyUnit[i].BaseUnitCheck == false)
									{
										MainPlayScript.Effect_Make(31, new Vector3(MainPlayScript.EnemyUnit[i].transform.position.x, MainPlayScript.EnemyUnit[i].transform.position.y, MainPlayScript.EnemyUnit[i].transform.position.z - 5.0f), MainPlayScript.EnemyUnit[i].transform, 0, 0);
									}
									// Atk_Index is handed to Stun_Setting unscaled, unlike the
									// 0.01 factor used with table values elsewhere.
									MainPlayScript.EnemyUnit[i].Stun_Setting(Atk_Index);
								}	
							}	
						}
					}
				}
			}
		}
		else
		{	
			for(int i=0; i<MainPlayScript.PlayerUnit_MaxCount; i++)
			{
				if(MainPlayScript.PlayerUnit[i] != null && MainPlayScript.PlayerUnit[i].NowHP > 0)
				{
					float tempX1				= Unit_Transform.position.x;
					float tempX2				= MainPlayScript.PlayerUnit[i].Distace_Point.position.x;
					
					float tempDistance			=  Vector2.Distance(new Vector2(tempX2, 0), new Vector2(tempX1, 0));
					// The player-side radius is also 50 units, and slot 0 follows the same
					// AraleSkillCheck rule as Damage_Operation.
					if(tempDistance <= 50)
					{
						if(i == 0)
						{
							if(MainPlayScript.PlayerUnit[0].AraleSkillCheck == false)
							{
								MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
								MainPlayScript.Arale_BurningOperation(2);
							}
						}
						else
							MainPlayScript.PlayerUnit[i].ATK_Damage_Operation(Atk_Result - MainPlayScript.PlayerUnit[i].Def_Result);
					}
				}
			}
		}
	}
}
