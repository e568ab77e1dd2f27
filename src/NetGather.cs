/*
 * Handles server replies for catching small animals in the park and at home, and for garbage
 * events. Results are passed to UIHouse, ParkRayCast, SmallAnimCreate and GetDropManager only when
 * those singletons exist.
 */
using UnityEngine;
using protocol;
using protocol.GatherProto.ClientRequest;
using protocol.GatherProto.ClientCallback;

public class NetGather : IReceiveRequest
{

	private static NetGather sInstance; 
	public NetGather()
	{
		
	}
	
	public static NetGather instance 
	{
		get
		{
			if(sInstance==null)
			{
				sInstance = new NetGather();
			}
			return sInstance;
		}
	}

	/// <summary>
	/// Errors are shown in the house exception window, so nothing appears when UIHouse is absent.
	/// </summary>
	public void On_LS2C_CollectSmallAnimalInParkFail(PtKeyValueInfo errinfo,int userdogid,int regionID,int captureToolID,byte canUseCash,int sessionID){
		Debuger.Log("On_LS2C_CollectSmallAnimalInParkFail");
		if(UIHouse.instance != null)
		{
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value),true);
		}
	}
	
	/// <summary>
	/// The catch window and the tool count update together, and only when both UIHouse and
	/// ParkRayCast are present. The consumed cash and bones are not read here.
	/// </summary>
	public void On_LS2C_CollectSmallAnimalInParkOK(int userdogid,int regionID,int captureToolID,byte canUseCash,int consumedCash,int consumedbones,int gatherItemID,int sessionID){
		if(UIHouse.instance!=null && ParkRayCast.instance!=null){
			Debuger.Log("On_LS2C_CollectSmallAnimalInParkOK");
    	    UIHouse.instance.ShowCatchAnimInfoWindow(regionID,gatherItemID);
			ParkRayCast.instance.UpdateToolNum();
		}
	}


	public void On_LS2C_GetSmallAnimalAppearInHomeFail(PtKeyValueInfo errinfo,int sessionID){
		Debuger.Log("On_LS2C_GetSmallAnimalAppearInHomeFail");
	}
	
	/// <summary>
	/// gatherItemID tells SmallAnimCreate which animal to spawn at home.
	/// </summary>
	public void On_LS2C_GetSmallAnimalAppearInHomeOK(int gatherItemID,int sessionID){
		if(SmallAnimCreate.instance != null){
			SmallAnimCreate.instance.InstanceSmallAnim(gatherItemID);
		}
	}

	/// <summary>
	/// 家里抓小动物
	/// </summary>
	public void On_LS2C_CaptureSmallAnimalInHomeFail(PtKeyValueInfo errinfo,int userdogid,int gatherItemID,int sessionID){
		Debuger.Log("On_LS2C_CaptureSmallAnimalInHomeFail");
	}
	
	/// <summary>
	/// Drops are tallied per GoodsID into GetDropManager's running total. With an existing count of
	/// 2 for goods 5, a drop of Num 3 leaves 5, and an unseen id is added with its own Num. The
	/// same list is then shown as drops on newGameMain's selected pet.
	/// </summary>
	public void On_LS2C_CaptureSmallAnimalInHomeOK(int userdogid,int gatherItemID, int awardgold, PtCntUserGoodsList dropgoodslist,int sessionID){
		Debuger.Log("On_LS2C_CaptureSmallAnimalInHomeOK");
		if(SmallAnimCreate.instance != null){
			SmallAnimCreate.instance.GetCapture(gatherItemID, awardgold,dropgoodslist);
		}
		if(GetDropManager.instance!=null)
		{
		foreach(PtCntUserGoodsInfo info in dropgoodslist)
		{
			if(GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(info.GoodsID))
			{
				GetDropManager.instance.Get_FurniCollect_AllGoods[info.GoodsID]+=info.Num;
			}
			else{
				GetDropManager.instance.Get_FurniCollect_AllGoods.Add(info.GoodsID,info.Num);
			}
		}
		GetDropManager.instance.NormalDropGoods(newGameMain.instance.selectPetControl,dropgoodslist);
		}
	}



	/// <summary>
	/// 读取垃圾配置数据
	/// </summary>
	public void On_LS2C_GetGarbageCleanTimeFail(PtKeyValueInfo errinfo,int sessionID){

	}
	public void On_LS2C_GetGarbageCleanTimeOK(PtKeyValueList garbageCleanTimeList,int sessionID){

	}

	public void On_LS2C_CleanGarbageFail(PtKeyValueInfo errinfo,byte garbagePos,int cleangoodsid,string cleangoodsuniqueid,int sessionID){

	}

	public void On_LS2C_CleanGarbageOK(byte garbagePos,int cleangoodsid,string cleanTime,int awardgold,int awardexp ,int sessionID){

	}
	
	public void On_LS2C_DogFlipGarbageFail(PtKeyValueInfo errinfo,int userdogid,byte garbagePos,int sessionID){
	}
	
	public void On_LS2C_DogFlipGarbageOK(int userdogid,byte garbagePos,byte ducedHealth,byte currHealth,int sessionID){
	}
	
	public void On_LS2C_CurbDogFlipGarbageFail(PtKeyValueInfo errinfo,int userdogid,byte garbagePos,int sessionID){
		
	}
	
	public void On_LS2C_CurbDogFlipGarbageOK(int userdogid,byte garbagePos,byte addedObedience,byte currObedience,int sessionID){
		
	}
}
