/*
 * Runs the item shop and chipset bag screens of the main menu, working on the save data at
 * _G._I.Slot_Index. ItemShop_Main_Setting redraws one bag page and prices the shop list from the
 * last cleared stage. ChipsetEmptyOrder compacts the bag, and ItemListOrderSetting shuffles the
 * list order that the shop list reads. The random box flow opens a panel, and ItemShopRandomAniEnd
 * later spends 5 stars, draws a weighted reward, saves and redraws the shop. Warning and Senbe
 * panels are built from prefabs on first use, cached in fields and re-shown with BringIn.
 */
using UnityEngine;

public partial class Main_Menu_Script : MonoBehaviour {

	/// <summary>
	/// Moves every non-empty chipset to the front of the bag and keeps their order, by filling each
	/// empty entry (0) with the next non-empty entry after it. Type, grade and equip flag move
	/// together, the source is cleared, and any BagIndex_Slot entry that pointed at the source is
	/// repointed to the new index. Example: bag [0,3,0,5] becomes [3,0,0,5] when Paper is 0, then
	/// [3,5,0,0] when Paper is 1.
	/// </summary>
	void ChipsetEmptyOrder(){
		// The last entry is never a destination, since no entry after it could fill it.
		for(int Paper = 0; Paper < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag.Length - 1; Paper++){
			if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Paper] == 0){
				for(int Arale = Paper + 1; Arale < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag.Length; Arale++){
					if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Arale] > 0){
						
						// Slot references are matched against the old index Arale, so an equipped
						// chipset stays linked to its slot after the move.
						for(int Slot = 0; Slot < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_BagIndex_Slot.Length; Slot++){
							if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_BagIndex_Slot[Slot] == Arale){
								_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_BagIndex_Slot[Slot] = Paper;
							}
						}
						
						_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Paper] = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Arale];
						_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[Paper] = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[Arale];
						_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Equip_Bag[Paper] = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Equip_Bag[Arale];
						
						_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Arale] = 0;
						_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[Arale] = 0;
						_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Equip_Bag[Arale] = false;
						// Only one entry is moved per empty entry; the now-empty Arale is filled
						// later when the outer loop reaches it.
						break;
					}	
				}
			}	
		}	
	}


	/// <summary>
	/// Redraws the whole shop from save data: page marker, current bag page, shop list grades and
	/// prices, info panel, random box cover and buttons. It also clears the bag selection to -1, so
	/// ItemShop_Sell_Price_Setting needs a new selection before it runs.
	/// </summary>
	void ItemShop_Main_Setting(){
		//page 초기화
		ISP_PageIcon_Img.transform.localPosition = new Vector3(62.1f + ISP_BagPage_Index * 6.45f, -41.4f, -2);

		//칩셋 초기화
		ISP_BagSelectIndex = -1;

		// Display slot Paper shows bag entry ISP_BagPage_Index * 12 + Paper, so page 2, slot 5
		// reads entry 29. A value of 0 hides the icon and grade; any other value plays frame value
		// - 1, because bag values are 1-based types.
		for(int Paper = 0; Paper < ISP_Chipset_Img.Length; Paper++){
			
			// The equip marker is hidden first and is turned on below only for a filled entry that
			// is equipped.
			ISP_Equip_Text[Paper].renderer.enabled = false;
			
			//이미지 graphics
			if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[ISP_BagPage_Index * 12 + Paper] == 0){
				
				ISP_Chipset_Img[Paper].renderer.enabled = false;
				ISP_Grade_Text[Paper].Text = string.Empty;
				
			}else{
				ISP_Chipset_Img[Paper].renderer.enabled = true;
				
				ISP_Chipset_Img[Paper].PlayAnim(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[ISP_BagPage_Index * 12 + Paper] - 1);
				
				if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Equip_Bag[Paper + ISP_BagPage_Index * ISP_Chipset_Img.Length] == true){
					ISP_Equip_Text[Paper].renderer.enabled = true;
				}
				
				ISP_Grade_Text[Paper].Text = "+" + _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[Paper + ISP_BagPage_Index * ISP_Chipset_Img.Length];
			}
			
			//셀렉트 없으니까
			ISP_Chipset_Select_Img[Paper].renderer.enabled = false;
		}

		// Every list row is switched back on and set to its unselected frame 0.
		for(int Arale = 0; Arale < ItemList_Select_Img.Length; Arale++){
			ISP_Item_UIList[Arale].gameObject.GetComponent<ScrollListItem_Script>().Object_On();
			ItemList_Select_Img[Arale].PlayAnim(0);
		}

		int stage = _G._I.SaveData[_G._I.Slot_Index].LastClearStage;

		// Display position Paper maps through ItemListOrder to item Arale, so the grade and price
		// arrays are indexed by item, not by position. Row stage of ItemShopViewData splits the
		// positions into three tiers. The first column2/10 positions get the grade in column 1,
		// the next column4/10 get column 3, and the rest get column 5. The /10 is integer
		// division, so a value of 35 gives 3 positions.
		for(int Paper = 0; Paper < ISP_Item_UIList.Length; Paper++){
			int Arale = _G._I.SaveData[_G._I.Slot_Index].ItemListOrder[Paper];

			if(Paper < _G._I.ItemShopViewData[stage, 2] / 10){

				ISP_ItemGrade[Arale] = _G._I.ItemShopViewData[stage, 1];
				// Price is the base ItemData[Arale,3] plus ItemData[Arale,4] times grade squared.
				// With base 100, factor 5 and grade 3, that is 100 + 5*9 = 145.
				ISP_ItemPrice[Arale] = _G._I.ItemData[Arale, 3] + _G._I.ItemData[Arale, 4] * _G._I.ItemShopViewData[stage, 1] * _G._I.ItemShopViewData[stage, 1];
			}else if(Paper < _G._I.ItemShopViewData[stage, 2] / 10 + _G._I.ItemShopViewData[stage, 4] / 10){

				ISP_ItemGrade[Arale] = _G._I.ItemShopViewData[stage, 3];
				ISP_ItemPrice[Arale] = _G._I.ItemData[Arale, 3] + _G._I.ItemData[Arale, 4] * _G._I.ItemShopViewData[stage, 3] * _G._I.ItemShopViewData[stage, 3];
			}else{

				ISP_ItemGrade[Arale] = _G._I.ItemShopViewData[stage, 5];
				ISP_ItemPrice[Arale] = _G._I.ItemData[Arale, 3] + _G._I.ItemData[Arale, 4] * _G._I.ItemShopViewData[stage, 5] * _G._I.ItemShopViewData[stage, 5];
			}

			// The price is truncated to int before it is formatted.
			ItemList_Price_Text[Arale].Text =  _G._I.String_Format( (int)(ISP_ItemPrice[Arale]));
			ItemList_Grade_Text[Arale].Text = "+" + ISP_ItemGrade[Arale];
		}

		//정보창 초기화
		ISP_Info_ChipseInfo_Img.renderer.enabled = false;
		ISP_Info_ChipsetSellPrice_Text.renderer.enabled = false;

		//On, Off 초기 버튼 배치.

		ISP_RandomBox_MyStar_Text.Text = _G._I.String_Format( _G._I.SaveData[_G._I.Slot_Index].Char_Star);

		// The black cover shows while fewer than 5 stars are held, which matches the 5 stars
		// ItemShopRandomAniEnd deducts per box.
		if(_G._I.SaveData[_G._I.Slot_Index].Char_Star >= 5){
			ISP_RandomBox_Black_Img.renderer.enabled = false;
		}else{
			ISP_RandomBox_Black_Img.renderer.enabled = true;
		}

		// Sell and buy start hidden, in line with the bag selection cleared above.
		ISP_Sell_Button.gameObject.SetActive(false);
		ISP_Buy_Button.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shuffles the first nine entries of ItemListOrder with 50 random swaps. Int Random.Range
	/// excludes its upper bound, so indices run from 0 to 8. Swaps keep the same set of values, so
	/// the list stays a permutation, and a swap of an index with itself does nothing. Entries from
	/// index 9 onward keep their places.
	/// </summary>
	public void ItemListOrderSetting(){
		for(int Paper = 0; Paper < 50; Paper++){
			int Arale = Random.Range(0, 9);
			int Saotome = Random.Range(0, 9);
			int Tis = _G._I.SaveData[_G._I.Slot_Index].ItemListOrder[Arale];
			
			_G._I.SaveData[_G._I.Slot_Index].ItemListOrder[Arale] = _G._I.SaveData[_G._I.Slot_Index].ItemListOrder[Saotome];
			_G._I.SaveData[_G._I.Slot_Index].ItemListOrder[Saotome] = Tis;
		}
	}

	//루비 살거 물어보는 판넬.
	void ItemShop_Buy_Warning_Panel_Open(){
		// The panel is built from its prefab only once; later calls reuse the cached UIPanel and
		// child references.
		if (ItemShop_Buy_Warning_Panel == null){
			
			GameObject Arale = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/ItemShop_Buy_Warning_Panel"));
			// Renaming removes the "(Clone)" suffix that Instantiate adds, so GameObject.Find can
			// locate the panel by this exact name.
			Arale.name = "ItemShop_Buy_Warning_Panel";
			
			ItemShop_Buy_Warning_Panel = GameObject.Find("ItemShop_Buy_Warning_Panel").GetComponent<UIPanel>();
			ItemShop_Buy_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			IBW_Note_Img = GameObject.Find("1_IBW_Note_Img").GetComponent<PackedSprite>();
			IBW_OK_Button = GameObject.Find("2_IBW_OK_Button").GetComponent<UIButton>();
			IBW_OK_Button.SetValueChangedDelegate( MainMenu_Button_Delegate );
		}
		ItemShop_Buy_Warning_Panel.BringIn();
		// The note image is given the language option index as its animation frame.
		IBW_Note_Img.PlayAnim(_G._I.Option_Language);
	}
	
	//가방에 칩셋이 가득차있는판넬.
	void ItemShop_Full_Warning_Panel_Open(){
		// Built and cached the same way as the buy warning panel.
		if (ItemShop_Full_Warning_Panel == null){
			
			GameObject Arale = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/ItemShop_Full_Warning_Panel"));
			Arale.name = "ItemShop_Full_Warning_Panel";
			
			ItemShop_Full_Warning_Panel = GameObject.Find("ItemShop_Full_Warning_Panel").GetComponent<UIPanel>();
			ItemShop_Full_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			IFW_Note_Img = GameObject.Find("1_IFW_Note_Img").GetComponent<PackedSprite>();
			IFW_OK_Button = GameObject.Find("2_IFW_OK_Button").GetComponent<UIButton>();
			IFW_OK_Button.SetValueChangedDelegate( MainMenu_Button_Delegate );
		}
		ItemShop_Full_Warning_Panel.BringIn();
		IFW_Note_Img.PlayAnim(_G._I.Option_Language);
	}

	//판매 가격 세팅.
	void ItemShop_Sell_Price_Setting(){

		//판매 가격
		ISP_Sell_Index = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex];
		// The selected entry is read with the same page * 12 offset used for drawing the bag page.
		ISP_Sell_Grade = _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[ISP_BagPage_Index * 12 + ISP_BagSelectIndex];
		// Sell price is 10% of the buy formula for that type and grade, truncated to int: base
		// 100, factor 5 and grade 2 give (100 + 5*4) * 0.1 = 12. ISP_Sell_Index is the 1-based bag
		// value, hence the - 1 row. An empty entry (0) would index row -1 and throw.
		ISP_Sell_Price = (int)((_G._I.ItemData[ISP_Sell_Index - 1, 3] + _G._I.ItemData[ISP_Sell_Index - 1, 4] * ISP_Sell_Grade * ISP_Sell_Grade) * 0.1f);
		
	}

	//젬이 부족하다.
	void ItemShop_Star_Warning_Panel_Open(){
		// Built lazily like the other warning panels, but it has no note image to set by language.
		if (ItemShop_Star_Warning_Panel == null){
			
			GameObject Arale = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/ItemShop_Star_Warning_Panel"));
			Arale.name = "ItemShop_Star_Warning_Panel";
			
			ItemShop_Star_Warning_Panel = GameObject.Find("ItemShop_Star_Warning_Panel").GetComponent<UIPanel>();
			ItemShop_Star_Warning_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			ISW_OK_Button = GameObject.Find("2_ISW_OK_Button").GetComponent<UIButton>();
			ISW_OK_Button.SetValueChangedDelegate( MainMenu_Button_Delegate );
		}
		ItemShop_Star_Warning_Panel.BringIn();
	}

	/// <summary>
	/// Opens the random box animation panel and resets its result display. The OK button, random
	/// box button and all result images are hidden, ISR_Result is set to false and
	/// ISR_ResultShowTime to 0. ItemShopRandomAniEnd later fills in the result and sets ISR_Result
	/// to true.
	/// </summary>
	void ItemShop_RandomAni_Panel_Open(){
		if (ItemShop_RandomAni_Panel == null){
			
			GameObject Arale = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/ItemShop_RandomAni_Panel"));
			Arale.name = "ItemShop_RandomAni_Panel";
			
			ItemShop_RandomAni_Panel = GameObject.Find("ItemShop_RandomAni_Panel").GetComponent<UIPanel>();
			ItemShop_RandomAni_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;

			ISR_Back_Img = GameObject.Find("ISR_Back_Img").GetComponent<PackedSprite>();
			ISR_OK_Button = GameObject.Find("ISR_OK_Button").GetComponent<UIButton>();
			ISR_OK_Button.SetValueChangedDelegate( MainMenu_Button_Delegate );

			ISR_Chipset_Img = GameObject.Find("6_ISR_Chipset_Img").GetComponent<PackedSprite>();
			ISR_Price_Text = GameObject.Find("98_ISR_Price_Text").GetComponent<SpriteText>();
			ISR_GoldIcon_Img = GameObject.Find("97_ISR_GoldIcon_Img").GetComponent<PackedSprite>();
			gamble = GameObject.Find("gamble").GetComponent<Animator>();
		}
		ItemShop_RandomAni_Panel.BringIn();
		ISR_OK_Button.renderer.enabled = false;
		ISR_OK_Button.gameObject.SetActive(false);
		
		ISP_RandomBox_Button.gameObject.SetActive(false);

		ISR_Chipset_Img.renderer.enabled = false;
		ISR_Price_Text.renderer.enabled = false;
		ISR_GoldIcon_Img.renderer.enabled = false;
		
		ISR_Result = false;
		ISR_ResultShowTime = 0;
	}
	
	/// <summary>
	/// Starts the particle systems on the objects named "gamble_part" and "item_light", looking
	/// them up by name on every call.
	/// </summary>
	public void ItemShop_RandomAniParticleEffect( ){
		GameObject Arale = GameObject.Find("gamble_part");
		Arale.particleSystem.Play();
		GameObject Saotome = GameObject.Find("item_light");
		Saotome.particleSystem.Play();
	}
	
	/// <summary>
	/// Settles one random box: it deducts 5 stars (floored at 0), draws an outcome from the weight
	/// table, applies the reward, saves, and redraws the top UI and the shop. ISR_Result becomes
	/// true only at the end, after every state change is made.
	/// </summary>
	public void ItemShopRandomAniEnd( ){
		_G._I.SaveData[_G._I.Slot_Index].Char_Star -= 5;
		if(_G._I.SaveData[_G._I.Slot_Index].Char_Star < 0){_G._I.SaveData[_G._I.Slot_Index].Char_Star = 0;}
		
		//테이블 계산하기.
		float[] Paper ;
		// Weights are percentages that sum to 100. Outcomes 0 to 4 give gold (78.5 in total), 5 to
		// 7 give chipsets (18), and 8 to 10 give zemi (3.5).
		Paper = new float[] {25, 22, 19, 10, 2.5f, 10, 5, 3, 2, 1, 0.5f};
		float Arale = Random.Range(0f, 100f);
		int Saotome = 0;
		// Ferio, a chipset type from 0 to 8, is drawn for every box but is used only by outcomes 5
		// to 7.
		int Ferio = Random.Range(0, 9);
		int Chacra = 0;
		float arraySumTemp = 0;
		// The loop adds weights to a running total and takes the first outcome whose total reaches
		// the roll. A roll of 50 passes 25 and 47 and stops at 66, which gives outcome 2. If no
		// total reaches the roll, Saotome stays 0.
		for(int Tarte = 0; Tarte < 11; Tarte++){
			arraySumTemp += Paper[Tarte];
			if(Arale <= arraySumTemp){
				Saotome = Tarte;
				break;
			}
		}		
		
		//보상처리
		if(Saotome == 0){
			ISR_Price_Text.renderer.enabled = true;
			ISR_GoldIcon_Img.renderer.enabled = true;
			ISR_Price_Text.Text = "500";
			ISR_GoldIcon_Img.PlayAnim(0);
			
			// Gold is capped at GoldMAX, but AchieveGoldSum still receives the full 500.
			_G._I.SaveData[_G._I.Slot_Index].Char_Gold += 500;
			if(_G._I.SaveData[_G._I.Slot_Index].Char_Gold >= GoldMAX){
				_G._I.SaveData[_G._I.Slot_Index].Char_Gold = GoldMAX;
			}

			//도전과제 친구 관련
			AchieveGoldSum(500);
			
			TopUI_Plus_Minus_Start(TopUIState.GoldUp);
		}else if(Saotome == 1){
			ISR_Price_Text.renderer.enabled = true;
			ISR_GoldIcon_Img.renderer.enabled = true;
			ISR_Price_Text.Text = "1,000";
			ISR_GoldIcon_Img.PlayAnim(0);
			
			_G._I.SaveData[_G._I.Slot_Index].Char_Gold += 1000;
			if(_G._I.SaveData[_G._I.Slot_Index].Char_Gold >= GoldMAX){
				_G._I.SaveData[_G._I.Slot_Index].Char_Gold = GoldMAX;
			}

			//도전과제 친구 관련
			AchieveGoldSum(1000);
			
			TopUI_Plus_Minus_Start(TopUIState.GoldUp);
		}else if(Saotome == 2){
			ISR_Price_Text.renderer.enabled = true;
			ISR_GoldIcon_Img.renderer.enabled = true;
			ISR_Price_Text.Text = "2,000";
			ISR_GoldIcon_Img.PlayAnim(0);
			
			_G._I.SaveData[_G._I.Slot_Index].Char_Gold += 2000;
			if(_G._I.SaveData[_G._I.Slot_Index].Char_Gold >= GoldMAX){
				_G._I.SaveData[_G._I.Slot_Index].Char_Gold = GoldMAX;
			}

			//도전과제 친구 관련
			AchieveGoldSum(2000);
			
			TopUI_Plus_Minus_Start(TopUIState.GoldUp);
		}else if(Saotome == 3){
			ISR_Price_Text.renderer.enabled = true;
			ISR_GoldIcon_Img.renderer.enabled = true;
			ISR_Price_Text.Text = "5,000";
			ISR_GoldIcon_Img.PlayAnim(0);
			
			_G._I.SaveData[_G._I.Slot_Index].Char_Gold += 5000;
			if(_G._I.SaveData[_G._I.Slot_Index].Char_Gold >= GoldMAX){
				_G._I.SaveData[_G._I.Slot_Index].Char_Gold = GoldMAX;
			}

			//도전과제 친구 관련
			AchieveGoldSum(5000);
			
			TopUI_Plus_Minus_Start(TopUIState.GoldUp);
		}else if(Saotome == 4){
			ISR_Price_Text.renderer.enabled = true;
			ISR_GoldIcon_Img.renderer.enabled = true;
			ISR_Price_Text.Text = "10,000";
			ISR_GoldIcon_Img.PlayAnim(0);
			
			_G._I.SaveData[_G._I.Slot_Index].Char_Gold += 10000;
			if(_G._I.SaveData[_G._I.Slot_Index].Char_Gold >= GoldMAX){
				_G._I.SaveData[_G._I.Slot_Index].Char_Gold = GoldMAX;
			}

			//도전과제 친구 관련
			AchieveGoldSum(10000);
			
			TopUI_Plus_Minus_Start(TopUIState.GoldUp);
		}else if(Saotome == 5){
			// The chipset grade is the stage's column 5 grade plus 1, 2 or 3 for outcomes 5, 6 and
			// 7. The chipset is stored as Ferio + 1 in the first empty entry. If no entry is 0,
			// the loop ends without writing, and the result image still shows Ferio.
			Chacra = _G._I.ItemShopViewData[_G._I.SaveData[_G._I.Slot_Index].LastClearStage, 5] + 1;
			
			for(int Bag = 0; Bag < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag.Length; Bag++){
				if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Bag] == 0){
					_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Bag] = Ferio + 1;
					_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[Bag] = Chacra;
					break;
				}
			}
			
			ISR_Chipset_Img.renderer.enabled = true;
			ISR_Chipset_Img.PlayAnim(Ferio);
		}else if(Saotome == 6){
			Chacra = _G._I.ItemShopViewData[_G._I.SaveData[_G._I.Slot_Index].LastClearStage, 5] + 2;
			
			for(int Bag = 0; Bag < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag.Length; Bag++){
				if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Bag] == 0){
					_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Bag] = Ferio + 1;
					_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[Bag] = Chacra;
					break;
				}
			}
			
			ISR_Chipset_Img.renderer.enabled = true;
			ISR_Chipset_Img.PlayAnim(Ferio);
		}else if(Saotome == 7){
			Chacra = _G._I.ItemShopViewData[_G._I.SaveData[_G._I.Slot_Index].LastClearStage, 5] + 3;
			
			for(int Bag = 0; Bag < _G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag.Length; Bag++){
				if(_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Bag] == 0){
					_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Bag[Bag] = Ferio + 1;
					_G._I.SaveData[_G._I.Slot_Index].Arale_Chipset_Grade_Bag[Bag] = Chacra;
					break;
				}
			}
			
			ISR_Chipset_Img.renderer.enabled = true;
			ISR_Chipset_Img.PlayAnim(Ferio);
		}else if(Saotome == 8){
			ISR_Price_Text.renderer.enabled = true;
			ISR_GoldIcon_Img.renderer.enabled = true;
			ISR_Price_Text.Text = "1";
			// Zemi results use icon frame 1; gold results use frame 0.
			ISR_GoldIcon_Img.PlayAnim(1);
			
			// Zemi is held on _G._I itself rather than in the save slot, and it is capped at
			// ZemiMAX.
			_G._I.Player_ZEMI_Point += 1;
			if(_G._I.Player_ZEMI_Point >= ZemiMAX){
				_G._I.Player_ZEMI_Point = ZemiMAX;
			}
			
			TopUI_Plus_Minus_Start(TopUIState.ZemiUp);
		}else if(Saotome == 9){
			ISR_Price_Text.renderer.enabled = true;
			ISR_GoldIcon_Img.renderer.enabled = true;
			ISR_Price_Text.Text = "5";
			ISR_GoldIcon_Img.PlayAnim(1);
			
			_G._I.Player_ZEMI_Point += 5;
			if(_G._I.Player_ZEMI_Point >= ZemiMAX){
				_G._I.Player_ZEMI_Point = ZemiMAX;
			}
			
			TopUI_Plus_Minus_Start(TopUIState.ZemiUp);
		}else{
			ISR_Price_Text.renderer.enabled = true;
			ISR_GoldIcon_Img.renderer.enabled = true;
			ISR_Price_Text.Text = "10";
			ISR_GoldIcon_Img.PlayAnim(1);
			
			_G._I.Player_ZEMI_Point += 10;
			if(_G._I.Player_ZEMI_Point >= ZemiMAX){
				_G._I.Player_ZEMI_Point = ZemiMAX;
			}
			
			TopUI_Plus_Minus_Start(TopUIState.ZemiUp);
		}
		
		// Saving comes after both the star deduction and the reward, so they are stored together.
		// The redraws then read the updated data, and ItemShop_Main_Setting also resets the bag
		// selection.
		_G._I.FileSave();
		
		MainMenu_TopUI_Setting();
		ItemShop_Main_Setting();
		
		ISR_Result = true;
	}

	/// <summary>
	/// Builds the Senbe main panel once, together with its shop button, the menu kind buttons named
	/// from "2_SMP_MenuKInd_Button" upward, the off images from "4_SMP_MenuKInd_Off_Img" upward,
	/// and a grid of background transforms. Later calls only call BringIn.
	/// </summary>
	void Senbe_Main_Panel_Open(){
		if (Senbe_Main_Panel == null){
			
			GameObject Arale = (GameObject)Instantiate(Resources.Load("0_Prefab/1_MainMenu_Prefab/Senbe_Main_Panel"));
			Arale.name = "Senbe_Main_Panel";
			
			Senbe_Main_Panel = GameObject.Find("Senbe_Main_Panel").GetComponent<UIPanel>();
			Senbe_Main_Panel.transform.parent = GameObject.Find("1_UI_Object").transform;
			
			SMP_Shop_Button = GameObject.Find("1_SMP_Shop_Button").GetComponent<UIButton>();
			SMP_Shop_Button.SetValueChangedDelegate( MainMenu_Button_Delegate );
			
			for(int Paper = 0; Paper < SMP_MenuKInd_Button.Length; Paper++){
				SMP_MenuKInd_Button[Paper] = GameObject.Find(Paper + 2 + "_SMP_MenuKInd_Button").GetComponent<UIButton>();
				SMP_MenuKInd_Button[Paper].SetValueChangedDelegate( MainMenu_Button_Delegate );
			}
			
			for(int Arale2 = 0; Arale2 < SMP_MenuKInd_Off_Img.Length; Arale2++){
				SMP_MenuKInd_Off_Img[Arale2] = GameObject.Find(Arale2 + 4 + "_SMP_MenuKInd_Off_Img").GetComponent<PackedSprite>();
			}
			
			// Each row object, starting at "23_SMP_Move_W_BG", is placed 59.7 units below the
			// previous row. Row 2 sits at y = 103.6357 - 119.4 = -15.7643.
			for(int Paper = 0; Paper < SMP_Move_H_BG.Length; Paper++){
				SMP_Move_H_BG[Paper] = GameObject.Find(Paper + 23 + "_SMP_Move_W_BG").GetComponent<Transform>();
				SMP_Move_H_BG[Paper].transform.localPosition = new Vector3 (-193.5583f, 103.6357f - Paper * 59.7f, 20f);
				Transform[] Test = SMP_Move_H_BG[Paper].gameObject.GetComponentsInChildren<Transform>();
				
				// Children named "0_PMP_BG_Img" to "5_PMP_BG_Img" fill columns 0 to 5 of the row,
				// each 79.8 units right of the one before. The break stops checking other column
				// numbers once a child matches. GetComponentsInChildren also returns the row
				// itself, which matches no column name.
				foreach (Transform Child in Test) {
					for(int Saotome = 0; Saotome < 6; Saotome++){
						if(Child.name.Equals (Saotome + "_PMP_BG_Img")){
							SMP_Move_W_BG[Paper, Saotome] = Child.GetComponent<Transform>();
							SMP_Move_W_BG[Paper, Saotome].transform.localPosition = new Vector3 (Saotome * 79.8f, 0, 0);
							break;
						}
					}
				}
			}
		}
		Senbe_Main_Panel.BringIn();
	}
	
	/// <summary>
	/// Dismisses the equip and upgrade panels if they exist, then opens the tab chosen by
	/// SMP_Menu_Select_Index. Index 0 opens the equip panel with bag kind 0, and index 1 opens the
	/// lap panel with choice 0. Any other index leaves both panels dismissed and the off images
	/// unchanged.
	/// </summary>
	void Senbe_Main_Setting(){
		if(Senbe_Equip_Panel != null){
			Senbe_Equip_Panel.Dismiss();
		}
		if(Senbe_Upgrade_Panel != null){
			Senbe_Upgrade_Panel.Dismiss();
		}
		
		if(SMP_Menu_Select_Index == 0){
			SEP_BagKind_Index = 0;
			
			Senbe_Equip_Panel_Open();
			Senbe_Equip_Setting();
			// The selected tab's off image is hidden and the other tab's off image is shown.
			SMP_MenuKInd_Off_Img[0].renderer.enabled = false;
			SMP_MenuKInd_Off_Img[1].renderer.enabled = true;
		}else if(SMP_Menu_Select_Index == 1){
			SLP_Choice_Index = 0;
			Senbe_Lap_Panel_Open();
			Senbe_Lap_Setting();
			SMP_MenuKInd_Off_Img[0].renderer.enabled = true;
			SMP_MenuKInd_Off_Img[1].renderer.enabled = false;
		}
	}
}
