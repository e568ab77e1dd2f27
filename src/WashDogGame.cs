using UnityEngine;
using protocol;
//cat wash
public class WashDogGame : MonoBehaviour {
	//goods things
	private float WashDogTime;//saved shampoo time of one shampoo.
	/// <summary>
	/// Ratio of WashDogTime to Wash_Dog_MaxTime, from 1 at the start down to 0 when the shampoo is
	/// used up.
	/// </summary>
	private float UseShampooPercent;//current percent left.
	private enum WASH_STATE{
		Wash_State_One,
		Wash_State_Two,
		Wash_State_Three,
		Wash_State_Stop,
	}
	private WASH_STATE WashState;//wash state flag.
	private AddDogsProp ShampooProp;//AddDogsProp of one shampoo
	private float StartCleanValues;//start cleanliness when enter wash states
	private float Wash_Dog_MaxTime;//cats wash game max time(mean one shampoo's time)
	private static WashDogGame sInstance = null;
	public static WashDogGame instance{
		get{
			if(sInstance == null){
				GameObject obj = GameObject.Find("WashDogGame");
				if(obj != null){
					sInstance = obj.GetComponent<WashDogGame>();
				}
			}
			return sInstance;
		}
	}

	
	/// <summary>
	/// Reads the selected dog and the shampoo item, so newGameMain, GameData and GoodsManager must
	/// be ready before this component starts.
	/// </summary>
	void Start () {
		Init();
	}
	void Update () {
		if(newGameMain.instance.selectDogManager.IsWashing){
			// Once the timer reaches zero nothing more is updated here, so the effect and the
			// clean value stay as they last were.
			if(WashDogTime > 0.0f){
				WashDogTime -= Time.deltaTime;
				WashDogTime = WashDogTime < 0.0f? 0.0f: WashDogTime;
				SetWashDogGameShow();
				ChangeWashEffect();
			}
		}
	}
	//set up cats wash game
	void Init(){
		SetUPWashDogGame();
	}
	
	//init Cats Wash States
	private void SetUPWashDogGame(){
		//wash state switch
		WashState = WASH_STATE.Wash_State_One;
		//get start cleanliness
		StartCleanValues = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Clean;
		//get shampoo prop of one shampoo goods
		GoodsManager.GoodItem item = GoodsManager.instance.Good_GetDictInfo(GameData.instance.UseShampooID);
		// Data06 of the shampoo item holds its duration in whole seconds. A value of zero would
		// make the later division by Wash_Dog_MaxTime give NaN or infinity.
		Wash_Dog_MaxTime = System.Convert.ToInt32(item.Data06);
		//init wash time that used for counting.
		WashDogTime = Wash_Dog_MaxTime;
		//get prop
		ShampooProp = DataAnalysis.DataAnalysis_1(item.Data03);
		//init effect
		newGameMain.instance.selectDogManager.ChangeWashEffect(AllPetManager.WASH_EFFECT.CLEAN_LOW);
		// Reset on every setup so that a repeated wash starts its steps again from 10.
		washdogoffset = 10f;
		
		//dont sned drop to server
		GetDropManager.instance.PutOnOffSendToServer(false);
	}
	//set Cats Wash times
	private void SetWashDogGameShow(){
		// Example: with a 20 s shampoo and 5 s left, this gives 0.25, shown as a quarter of the
		// bottle.
		UseShampooPercent = WashDogTime / Wash_Dog_MaxTime;
		UIBathroom.instance.ShampooVolume = UseShampooPercent;
		EffectAddType();
	}
	//change of wash cats effect
	private void ChangeWashEffect(){
		// The states only move forward, one step per frame at most, so each effect change is sent
		// once per wash until SetUPWashDogGame resets the state.
		switch(WashState){
		case WASH_STATE.Wash_State_One:
			if((UseShampooPercent * 100.0f) < CatsGameDefines.WASH_EFFECT_MIDDLE_TO_HIGH){
				newGameMain.instance.selectDogManager.ChangeWashEffect(AllPetManager.WASH_EFFECT.CLEAN_MIDDLE);
				WashState= WASH_STATE.Wash_State_Two;
			}
			break;
		case WASH_STATE.Wash_State_Two:
			if((UseShampooPercent * 100.0f) < CatsGameDefines.WASH_EFFECT_LOW_TO_MIDDLE){
				newGameMain.instance.selectDogManager.ChangeWashEffect(AllPetManager.WASH_EFFECT.CLEAN_HIGH);
				WashState = WASH_STATE.Wash_State_Three;
			}
			break;
		case WASH_STATE.Wash_State_Three:
			// Uses <= here, unlike the < in the earlier steps, so a stop threshold of 0 still
			// fires when the timer is clamped to exactly zero.
			if((UseShampooPercent * 100.0f) <=  CatsGameDefines.WASH_EFFECT_TO_STOP){
				UIBathroom.instance.DogsShampooRanOut();
				newGameMain.instance.selectDogManager.ChangeWashEffect(AllPetManager.WASH_EFFECT.CLEAN_STOP);
				WashState = WASH_STATE.Wash_State_Stop;
			}
			break;
		case WASH_STATE.Wash_State_Stop:
			
			break;
		}
	}
	
	private float washdogoffset;
	
	//here is deal cats cleanliness
	private void EffectAddType(){
		switch(ShampooProp.percent){
			case 0://this is value add!
				// The gain grows linearly with elapsed time. Example: value 30, max 20 s, 5 s
				// elapsed gives 30*5/20 = 7.5 points.
				float addValues = (ShampooProp.value * (Wash_Dog_MaxTime - WashDogTime)) / Wash_Dog_MaxTime;
				if((addValues/washdogoffset)>=1){
					washdogoffset+=10f;
				}
				// Cleanliness is kept on a 0..100 scale and shown as 0..1, capped at 1. Example:
				// start 80 plus 30 gained gives 1.1, shown as 1.
				float valuesNew = (StartCleanValues + addValues) / 100.0f;
				UIBathroom.instance.WashValue =(valuesNew>1)? 1:valuesNew;
				UITutorial.instance.CheckCurAttribute(protocol.EnumDogProp.EDP_Clean, (int)(UIBathroom.instance.WashValue*100));
				break;
			case 1:
				//this is percent value add!?
				break;
		}
	}

public	int washdogexpnum;
public	int washdogmaturitynum;
	
	
	
	//send to server that wash cats now.
	public void SendGameMessageToServer(){	
		// The wash time is rounded to the nearest second, so 7.6 s elapsed is sent as 8.
		GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, GameData.instance.UseShampooID, 
		                                 (int)(Wash_Dog_MaxTime - WashDogTime + 0.5f)//wash time
		                                  ,UIBathroom.instance.Drop_Count_Time * CatsGameDefines.DOG_CLEAN_FOR_MATURITY_DROP//values
		                                  ,0//percent
		                                  ,UIBathroom.instance.Drop_Count_Time*CatsGameDefines.DOG_CLEAN_FOR_EXP_DROP);//getpoints
	}
	//start game again 
	public void ResetWashDogsGame(){
		SetUPWashDogGame();
	}

}
