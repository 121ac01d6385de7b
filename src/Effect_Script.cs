/*
 * Drives one short-lived visual effect. Awake finds the Main_Play_Script on the object named
 * 0_Script and collects the child PackedSprites named 0_Effect_Img to 2_Effect_Img. Effect_Init
 * then picks the effect kind and resets the counters, and Update advances that kind's animation
 * each frame unless play is paused. Each kind is a small state machine over AniCount_0, AniCount_1
 * and five timers that animates frames, scale, position and alpha. It ends by destroying its own
 * GameObject, either on a timer or once the public Destroy_Check is set. Kind 7 spawns a kind 9
 * effect through Main_Play_Script when it ends during play.
 */
using UnityEngine;

public class Effect_Script : MonoBehaviour {
	
	Main_Play_Script MainPlayScript;
	
	public Transform	Unit_Transform;
	/// <summary>
	/// Filled in Awake by child name: index i holds the child called i_Effect_Img, and a slot with
	/// no such child stays null. Kinds 20 to 22, 30 to 32, 7 and 9 also move slot 1.
	/// </summary>
	PackedSprite[]		Effect_Img = new PackedSprite[3];
	
	int					Effect_KInd = -1;
	
	/// <summary>
	/// Only AniCount_1 has an initializer; AniCount_0 is zero by default, and Effect_Init resets
	/// both.
	/// </summary>
	int					AniCount_0, AniCount_1 = 0;
	
	/// <summary>
	/// Per-kind timers whose meaning changes by case, e.g. [0] as a frame-step clock and [1] as a
	/// fade amount; Effect_Init zeroes all five.
	/// </summary>
	float []			AniCountTime = new float[5];
	
	/// <summary>
	/// m_val1 is read by kind 6 as the period after which AniCountTime[1] wraps back to zero.
	/// </summary>
	float				m_val1, m_val2;
	
	/// <summary>
	/// Slot 0's UV rectangle as captured in Effect_Init; kind 12 shows a growing or shrinking part
	/// of its height.
	/// </summary>
	Rect				Effect_Rect;

	/// <summary>
	/// Kinds 5, 6 and 8 loop until this is set, and kind 12 shrinks away only after it is set.
	/// </summary>
	public bool			Destroy_Check;
	
	void Awake()
	{
		
		// Requires a GameObject named 0_Script that carries Main_Play_Script; Update reads it
		// every frame.
		MainPlayScript = GameObject.Find("0_Script").GetComponent<Main_Play_Script>();
		
		Unit_Transform 	= GetComponent<Transform>();
		
		// GetComponentsInChildren includes this object itself, so its own name is tested against
		// the pattern too.
		Transform[] findChildTransforms = gameObject.GetComponentsInChildren<Transform>();
		
		
		foreach(Transform item in findChildTransforms)
		{
			for(int i = 0; i < Effect_Img.Length;  i++)
			{
				if(item.name.Equals(i + "_Effect_Img"))
				{
					Effect_Img[i]	= item.GetComponent<PackedSprite>();
					
				}
			}
		}
	}
	
	
	
	void Update()
	{
		// While either flag is set, no timer advances, so effects freeze instead of finishing.
		if (_G._I.Main_Operation || MainPlayScript.GamePlayStopCheck) return;
		
		Effect_Ani_Operation();
	}
	
	/// <summary>
	/// Must run before the effect is meant to animate; until then Effect_KInd is -1, no case
	/// matches and nothing happens. It reads Effect_Img[0], so slot 0 must exist.
	/// </summary>
	public void Effect_Init(int T_Effect_KInd, float in_val1, float in_val2)
	{
		Effect_KInd = T_Effect_KInd;
		
		m_val1 = in_val1;
		m_val2 = in_val2;
		
		AniCount_0 = 0;
		
		AniCount_1 = 0;
		
		
		for(int i = 0; i < AniCountTime.Length; i++)
		{
			AniCountTime[i] = 0;
		}
		
		Effect_Rect = Effect_Img[0].GetUVs();
	}
	
	void Effect_Ani_Operation()
	{
		switch(Effect_KInd)
		{
			// Kinds 0 and 1 run the same way: the frame steps every 0.1 s and the effect is
			// destroyed when the index reaches 7, after about 0.7 s. Alpha falls by 1.2 per
			// second, so at 0.7 s it is 1 - 0.84 = 0.16.
			case 0: 
				Effect_Img[0].PlayAnim(AniCount_0);
				
				AniCountTime[0] += Time.deltaTime;
				if(AniCountTime[0] >= 0.1f)
				{
					AniCountTime[0] = 0;
					
					if((++AniCount_0) >= 7)
					{
						Effect_Destroy();
					}
				}
				
				AniCountTime[1] += Time.deltaTime * 1.2f;
				if(AniCountTime[1] >= 1)
				{
					AniCountTime[1] = 1;
				}
				
				Effect_Img[0].SetColor(new Color(1,1,1,1 - AniCountTime[1]));
				
			
			break;
			
			case 1: 
				Effect_Img[0].PlayAnim(AniCount_0);
				
				AniCountTime[0] += Time.deltaTime;
				if(AniCountTime[0] >= 0.1f)
				{
					AniCountTime[0] = 0;
					
					if((++AniCount_0) >= 7)
					{
						Effect_Destroy();
					}
				}
				
				AniCountTime[1] += Time.deltaTime * 1.2f;
				if(AniCountTime[1] >= 1)
				{
					AniCountTime[1] = 1;
				}
				
				Effect_Img[0].SetColor(new Color(1,1,1,1 - AniCountTime[1]));
				
				
			break;
			

			// Pop then shrink. A random Z rotation is chosen once, on the first frame. Scale rises
			// to 1.2 at 1.2 per second, then falls toward 0.5. The effect is destroyed when the
			// fade timer reaches 0.5, after 0.5 / 1.2 ≈ 0.42 s, so alpha stays at or above 0.5.
			case 20:
			case 21:
			case 22:
				
				if(AniCount_0 == 0)
				{
					AniCount_0 = 1;
					
					Effect_Img[0].transform.localRotation = Quaternion.Euler( new Vector3(0, 0, UnityEngine.Random.Range(0f,360f)));
				}
				
			
				// The scale applied here is the value from the previous frame, before this frame's
				// update below.
				Effect_Img[0].transform.localScale = new Vector3(1 + AniCountTime[2], 1 + AniCountTime[2], 1);
	
				if(AniCount_0 == 1)
				{
					AniCountTime[2] += Time.deltaTime * 1.2f;
					if(AniCountTime[2] >= 0.2)
					{
						AniCountTime[2] = 0.2f;
						
						AniCount_0 = 2;
					}
				}
				else if(AniCount_0 == 2)
				{
					AniCountTime[2] -= Time.deltaTime * 1.2f;
					if(AniCountTime[2] <= -0.5)
					{
						AniCountTime[2] = -0.5f;
						
					}
				}
			
			
				
				// The colour uses the fade value before it is advanced, so the last alpha drawn is
				// just above 0.5.
				Effect_Img[0].SetColor(new Color(1,1,1,1 - AniCountTime[1]));
				AniCountTime[1] += Time.deltaTime * 1.2f;
				if(AniCountTime[1] >= 0.5)
				{
					Effect_Destroy();
				}
				
				
				if(Effect_KInd == 20 || Effect_KInd == 21 || Effect_KInd == 22)
				{
					// Slot 1 grows to scale 1.2 and jumps up and down by 1.5 units every 0.1 s, a
					// jitter that returns to its start every 0.2 s.
					Effect_Img[1].transform.localScale = new Vector3(1 + AniCountTime[3], 1 + AniCountTime[3], 1);
				
					AniCountTime[3] += Time.deltaTime * 1.2f;
					if(AniCountTime[3] >= 0.2)
					{
						AniCountTime[3] = 0.2f;
					
					}
					
					AniCountTime[4] += Time.deltaTime;
					if(AniCountTime[4] >= 0.1f)
					{
						AniCountTime[4] = 0;
					
						if(AniCount_1 == 0)
						{
							AniCount_1 = 1;
							
							Effect_Img[1].transform.localPosition = new Vector3(Effect_Img[1].transform.localPosition.x, Effect_Img[1].transform.localPosition.y + 1.5f, Effect_Img[1].transform.localPosition.z);
							
						}
						else if(AniCount_1 == 1)
						{
							AniCount_1 = 0;
							
							Effect_Img[1].transform.localPosition = new Vector3(Effect_Img[1].transform.localPosition.x, Effect_Img[1].transform.localPosition.y - 1.5f, Effect_Img[1].transform.localPosition.z);
								
						}
					}
					
					
				}
				
			
			break;
			
			// Kinds 2 and 3 have no rotation. Scale reaches 1.5 in about 0.09 s at 5.5 per second,
			// then drops and clamps at 0.5. Like kinds 20 to 22, they end at about 0.42 s.
			case 2: 
			
			case 3:
				
				
				if(AniCount_0 == 0)
				{
					AniCount_0 = 1;
				}
				
				Effect_Img[0].transform.localScale = new Vector3(1 + AniCountTime[2], 1 + AniCountTime[2], 1);
				
			
	
				if(AniCount_0 == 1)
				{
					AniCountTime[2] += Time.deltaTime * 5.5f;
					if(AniCountTime[2] >= 0.5)
					{
						AniCountTime[2] = 0.5f;
						
						AniCount_0 = 2;
					}
				}
				else if(AniCount_0 == 2)
				{
					AniCountTime[2] -= Time.deltaTime * 5.5f;
					if(AniCountTime[2] <= -0.5)
					{
						AniCountTime[2] = -0.5f;
						
					}
				}
			
			
				
				Effect_Img[0].SetColor(new Color(1,1,1,1 - AniCountTime[1]));
				AniCountTime[1] += Time.deltaTime * 1.2f;
				if(AniCountTime[1] >= 0.5)
				{
					Effect_Destroy();
				}
					
	
			break;
			
			// Same shape as kinds 20 to 22, but scale moves at 1 per second and the fade runs to 1
			// at 1 per second, so these last one second and fade out fully.
			case 30:
			case 31:
			case 32:
				
				if(AniCount_0 == 0)
				{
					AniCount_0 = 1;
					
					Effect_Img[0].transform.localRotation = Quaternion.Euler( new Vector3(0, 0, UnityEngine.Random.Range(0f,360f)));
				}
				
			
				Effect_Img[0].transform.localScale = new Vector3(1 + AniCountTime[2], 1 + AniCountTime[2], 1);
	
				if(AniCount_0 == 1)
				{
					AniCountTime[2] += Time.deltaTime;
					if(AniCountTime[2] >= 0.2)
					{
					    AniCountTime[2] = 0.2f;
						
						AniCount_0 = 2;
						
					}
				}
				else if(AniCount_0 == 2)
				{
					AniCountTime[2] -= Time.deltaTime;
					if(AniCountTime[2] <= -0.5f)
					{
						AniCountTime[2] = -0.5f;
						
					}
				}
			
			
				
				Effect_Img[0].SetColor(new Color(1,1,1,1 - AniCountTime[1]));
				AniCountTime[1] += Time.deltaTime * 1f;
				if(AniCountTime[1] >= 1f)
				{
					Effect_Destroy();
				}
				
				
				if(Effect_KInd == 30 || Effect_KInd == 31 || Effect_KInd == 32)
				{
					Effect_Img[1].transform.localScale = new Vector3(1 + AniCountTime[3], 1 + AniCountTime[3], 1);
				
					AniCountTime[3] += Time.deltaTime * 1.2f;
					if(AniCountTime[3] >= 0.2)
					{
						AniCountTime[3] = 0.2f;
					
					}
					
					AniCountTime[4] += Time.deltaTime;
					if(AniCountTime[4] >= 0.1f)
					{
						AniCountTime[4] = 0;
					
						if(AniCount_1 == 0)
						{
							AniCount_1 = 1;
							
							Effect_Img[1].transform.localPosition = new Vector3(Effect_Img[1].transform.localPosition.x, Effect_Img[1].transform.localPosition.y + 1.5f, Effect_Img[1].transform.localPosition.z);
							
						}
						else if(AniCount_1 == 1)
						{
							AniCount_1 = 0;
							
							Effect_Img[1].transform.localPosition = new Vector3(Effect_Img[1].transform.localPosition.x, Effect_Img[1].transform.localPosition.y - 1.5f, Effect_Img[1].transform.localPosition.z);
								
						}
					}
					
					
				}
				
			
			break;
			
						
			case 4: 
				// AniCountTime[0] only marks that setup has run. The per-frame rise step [1]
				// starts at 1 and shrinks by [2], which grows 0.1 per second. At 60 fps, [1] after
				// n frames is 1 - n(n-1)/1200, which reaches zero near frame 35 (about 0.58 s). A
				// 0.25 s fade follows.
				if(AniCountTime[0] == 0)
				{
					AniCountTime[0] = 1;
					
					AniCountTime[1] = 1;
				}
				
				// The step is subtracted before [2] grows, so the first frame rises by the full 1
				// unit.
				AniCountTime[1] -= AniCountTime[2];
				
				AniCountTime[2] += Time.deltaTime * 0.1f;
				
				Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, Effect_Img[0].transform.localPosition.y + AniCountTime[1], Effect_Img[0].transform.localPosition.z);
	
				
				if(AniCountTime[1] <= 0)
				{
					Effect_Img[0].SetColor(new Color(1,1,1,1 - AniCountTime[3]));
					
					AniCountTime[3] += Time.deltaTime * 4;
	
					if(AniCountTime[3] >= 1)
					{
						Effect_Destroy();
					}
				}
				
			break;
			
			// Loops frames 0 to 2, 0.1 s each, until Destroy_Check is set.
			case 5: 
				
				Effect_Img[0].PlayAnim(AniCount_0);
				
				AniCountTime[0] += Time.deltaTime;
				if(AniCountTime[0] >= 0.1f)
				{
					AniCountTime[0] = 0;
					
					if((++AniCount_0) >= 3)
					{
						AniCount_0 = 0;
					}
				}
				if(Destroy_Check)
				{
					Effect_Destroy();
				}
			break;
			
			// Loops frames 0 to 3, 0.2 s each, until Destroy_Check is set.
			case 6: 
				
				Effect_Img[0].PlayAnim(AniCount_0);
				
				AniCountTime[0] += Time.deltaTime;
				if(AniCountTime[0] >= 0.2f)
				{
					AniCountTime[0] = 0;
					
					if((++AniCount_0) >= 4)
					{
						AniCount_0 = 0;
					}
				}
				
				Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, Effect_Img[0].transform.localPosition.y, Effect_Img[0].transform.localPosition.z);
				
				
				AniCountTime[1] += Time.deltaTime;
				
				if(AniCountTime[1] >= m_val1)
				{
					AniCountTime[1] = 0;
				}
				
				if(Destroy_Check)
				{
					Effect_Destroy();
				}
				
			break;
			
			// Slot 0 flips between frames 0 and 1 every 0.1 s. Slot 1 climbs 60 units per second
			// for 0.6 s, then both sprites fade out together over 0.5 s.
			case 7: 
			case 9: 
				
				Effect_Img[0].PlayAnim(AniCount_0);
				
				AniCountTime[0] += Time.deltaTime;
				if(AniCountTime[0] >= 0.1f)
				{
					AniCountTime[0] = 0;
					
					AniCount_0 = (AniCount_0 == 1) ? 0 : 1;
				}
				
				if(AniCount_1 == 0)
				{
					Effect_Img[1].transform.localPosition = new Vector3(Effect_Img[1].transform.localPosition.x, Effect_Img[1].transform.localPosition.y + (Time.deltaTime * 60f), Effect_Img[1].transform.localPosition.z);
					
					AniCountTime[1] += Time.deltaTime;
					
					if(AniCountTime[1] >= 0.6f)
					{
						AniCountTime[1] = 0;
						AniCount_1 = 1;
					}
				}
				else if(AniCount_1 == 1)
				{
					Effect_Img[0].SetColor(new Color(1,1,1,1 - AniCountTime[1]));
					Effect_Img[1].SetColor(new Color(1,1,1,1 - AniCountTime[1]));
					
					AniCountTime[1] += Time.deltaTime * 2f;
					
					if(AniCountTime[1] >= 1)
					{
						Effect_Destroy();
						
						// Unity defers Destroy to the end of the frame, so this still runs. Only
						// kind 7 in the PlayGame state chains a kind 9 effect at the first player
						// unit, one unit lower on z. Kind 9 therefore never chains again.
						if(_G._I.Main_State == _G.State.PlayGame && Effect_KInd == 7)
						{
							MainPlayScript.Effect_Make(9, 
								new Vector3(MainPlayScript.PlayerUnit[0].transform.position.x, MainPlayScript.PlayerUnit[0].transform.position.y, 
									MainPlayScript.PlayerUnit[0].transform.position.z - 1f), MainPlayScript.PlayerUnit[0].transform, 0, 0);
						}
					}
				}
				
	
			break;	

			
			case 8: 
				
				Effect_Img[0].PlayAnim(AniCount_0);
				
				AniCountTime[0] += Time.deltaTime;
				if(AniCountTime[0] >= 0.1f)
				{
					AniCountTime[0] = 0;
					
					if((++AniCount_0) >= 6)
					{
						AniCount_0 = 0;
					}
				}
				if(Destroy_Check)
				{
					Effect_Destroy();
				}
				
			
				
			break;
			
			
			
			// Rises 75 units per second and fades at 1.5 per second, ending after about 0.67 s.
			case 10: 
				
				Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, Effect_Img[0].transform.localPosition.y + (Time.deltaTime * 75f), Effect_Img[0].transform.localPosition.z);
				
				AniCountTime[0] += Time.deltaTime * 1.5f;

				Effect_Img[0].SetColor(new Color(1,1,1,1 - AniCountTime[0]));
				
				if(AniCountTime[0] >= 1)
				{
					Effect_Destroy();
				}
			break;
			
			
			// Same decelerating rise and 0.25 s fade as kind 4.
			case 11: 
				if(AniCountTime[0] == 0)
				{
					AniCountTime[0] = 1;
					
					AniCountTime[1] = 1;
				}
				
				AniCountTime[1] -= AniCountTime[2];
				
				AniCountTime[2] += Time.deltaTime * 0.1f;
				
				Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, Effect_Img[0].transform.localPosition.y + AniCountTime[1], Effect_Img[0].transform.localPosition.z);
				
				if(AniCountTime[1] <= 0)
				{
					Effect_Img[0].SetColor(new Color(1,1,1,1 - AniCountTime[3]));
					
					AniCountTime[3] += Time.deltaTime * 4;
	
					if(AniCountTime[3] >= 1)
					{
						Effect_Destroy();
					}
				}
			break;
			
			
			// Slot 0 grows from zero to 11 by 64 at 1.5 per second (about 0.67 s), with its UVs
			// cropped to match so the image is revealed rather than stretched. Once Destroy_Check
			// is set, it shrinks back the same way and is destroyed at zero.
			case 12: 
				
				
				
				Effect_Img[0].renderer.enabled = true;
				if(Destroy_Check == false)
				{
					if(AniCountTime[0] < 1)
					{
						AniCountTime[0] += Time.deltaTime * 1.5f;
						
						if(AniCountTime[0] >= 1)
						{
							AniCountTime[0] = 1;
						}
						
					    Effect_Img[0].SetSize(11, 64 * AniCountTime[0]);
						
						// At progress 0.5 the height is half of Effect_Rect.height and the rect
						// starts half a height higher, so it keeps the upper half of the original
						// UVs.
						float height = Effect_Rect.height * AniCountTime[0];
						
					    Effect_Img[0].SetUVs( new Rect(Effect_Rect.x, Effect_Rect.y + (Effect_Rect.height - height), Effect_Rect.width, height) );
						
					}
				}
				else
				{
					if(AniCountTime[0] > 0)
					{
						AniCountTime[0] -= Time.deltaTime * 1.5f;
						
						if(AniCountTime[0] <= 0)
						{
							AniCountTime[0] = 0;
						}
						
					    Effect_Img[0].SetSize(11, 64 * AniCountTime[0]);
						
						float height = Effect_Rect.height * AniCountTime[0];
						
					    Effect_Img[0].SetUVs( new Rect(Effect_Rect.x, Effect_Rect.y + (Effect_Rect.height - height), Effect_Rect.width, height) );
						
					}
					else
					{
						Effect_Destroy();
					}
				}
			break;
			
			// Rises 60 units per second for 0.3 s, with the timer running at 2 per second up to
			// 0.6, then fades over 0.5 s.
			case 13: 
				if(AniCount_1 == 0)
				{
					Effect_Img[0].transform.localPosition = new Vector3(Effect_Img[0].transform.localPosition.x, Effect_Img[0].transform.localPosition.y + (Time.deltaTime * 60f), Effect_Img[0].transform.localPosition.z);
					
					AniCountTime[1] += Time.deltaTime * 2;
					
					if(AniCountTime[1] >= 0.6f)
					{
						AniCountTime[1] = 0;
						AniCount_1 = 1;
					}
				}
				else if(AniCount_1 == 1)
				{
					Effect_Img[0].SetColor(new Color(1,1,1,1 - AniCountTime[1]));
					
					AniCountTime[1] += Time.deltaTime * 2;
					
					if(AniCountTime[1] >= 1)
					{
						Effect_Destroy();
								
					}
				}
			break;
		}
		
		
	}
	
	
	/// <summary>
	/// Removes the whole GameObject, not just this component.
	/// </summary>
	public void Effect_Destroy()
	{
		Destroy(gameObject);
	}
}
