/*
 * Shows a full-screen recommendation picture at startup and lets the player close it, hide it for
 * the rest of the day, or open a download link on Android. Start hides the view if today's saved
 * key matches and schedules a forced close. SetRecommendData parses "link|image" or "image",
 * stretches the background and starts LoadPhoto. LoadPhoto tries a cached file first, then
 * downloads the image and caches it under a timestamped name. The static IsReceiveData flag is
 * raised when the view is skipped, closed or timed out, or when a download finishes.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public class RecommendManager : MonoBehaviour {

	private static RecommendManager mInstance;
	public static readonly string GetLastOpenRecommendTimeFlag="LastOpenRecommendTime";
	
	//the time wait to open close button
	private static readonly int OpenButtonWaitSeconds=3;
	//the time wait to force close sence
	private static readonly int ForceCloseWaitSeconds=3;
	
	/// <summary>
	/// Static, so it keeps its value across scene loads within one run; once it is true, a later
	/// SetRecommendData call only hides the view.
	/// </summary>
	public static bool IsReceiveData=false;
	
	public UIButton SpriteTextureButton;
	public UIButton SpriteBG;
	public UIButton CloseButton;
	public Transform ButtonCenter;
	public GameObject ProtectWindow;
	public UIButton CloseWholeDayButton;
	public UIButton CloseWholeDayButtonBG;
	public SpriteText CloseWholeDayText;
	
	private string mRecommendData;
	
	public int ScreenWidth;
	public int ScreenHeight;
	public int WholeDayButtonHeight=100;
	
	private string DownloadPath;

	public static string GetCacheRecommendPhotoPath()
	{
		return Application.temporaryCachePath+"/RecommendCachePath";
	}
	
	public static RecommendManager Instance
	{
		get{ return mInstance;}
	}
	
	void Start () {
		
		// Instance returns null until this object's Start has run.
		mInstance=GetComponent<RecommendManager>();
		
		string lastOpenTime=PlayerPrefs.GetString(GetLastOpenRecommendTimeFlag);
		
		DateTime open=DateTime.Now;
		// The key is year|month|day without padding, for example "…|3|2" for month 3, day 2.
		// OnWholeButtonClick writes the same format, so a match means the player hid the view
		// today.
		string nowOpenTime=open.Year+"|"+open.Month+"|"+open.Day;
		
		//if already closed for today
		if(lastOpenTime==nowOpenTime)
		{
			IsReceiveData=true;
		}
		
		gameObject.SetActive(!IsReceiveData);
		
		ProtectWindow.SetActive(true);
		
		//after three seconds ,force close recommend view
		Invoke("ForceCloseRecommendView",ForceCloseWaitSeconds);
	}

	void ForceCloseRecommendView()
	{
		// If data has already arrived, SetRecommendData is handling the view and the timeout
		// leaves it alone; otherwise the view closes after ForceCloseWaitSeconds.
		if(!string.IsNullOrEmpty(mRecommendData))
		{
			return;
		}
		
		IsReceiveData=true;
		
		gameObject.SetActive(false);
	}
	
	public void SetRecommendData(string recommendData,bool isNeedDownLoadFromServer)
	{
		Debuger.Log("recommenddata:"+recommendData);
		
		mRecommendData=recommendData;
		
		if(string.IsNullOrEmpty(recommendData)||IsReceiveData)
		{
			IsReceiveData = true;
			gameObject.SetActive(false);
			return;
		}

		// Split on '|': two parts are the download link then the image, one part is the image
		// only, and any other count closes the view. For example, "a|b" sets DownloadPath to "a"
		// and loads "b".
		List<string> arry=HelperTool.StringSplitReturnList(recommendData,'|');
		
		if(arry.Count>0)
		{
			// The child views are switched off, then only the background is shown; the close
			// buttons appear after OpenButtonWaitSeconds.
			ButtonCenter.gameObject.SetActive(false);
			SpriteTextureButton.gameObject.SetActive(false);
			SpriteBG.gameObject.SetActive(false);
			
			//preload the back ground pitcure
			SpriteBG.gameObject.SetActive(true);
			SpriteBG.enabled=true;
			SpriteBG.width=ScreenWidth;
			SpriteBG.height=ScreenHeight;
			
			Invoke("OpenCloseButton",OpenButtonWaitSeconds);
		}
		
		if(arry.Count==2)
		{
			DownloadPath=arry[0];
			ReadPicture(arry[1],isNeedDownLoadFromServer);
		}
		else if(arry.Count==1)
		{
			ReadPicture(arry[0],isNeedDownLoadFromServer);
		}
		else
		{
			IsReceiveData=true;
			gameObject.SetActive(false);
		}
	}
	
	private void OpenCloseButton()
	{
		// Centres the button group at half the screen size; for example, 1280x720 puts it at (640,
		// 360).
		ButtonCenter.localPosition=new Vector3(ScreenWidth/2,ScreenHeight/2,ButtonCenter.localPosition.z);
		ButtonCenter.gameObject.SetActive(true);
		
		//set close event
		CloseButton.scriptWithMethodToInvoke=this;	
		CloseButton.methodToInvoke="OnCloseButtonClick";
		
		UIButton protectBtn=ProtectWindow.transform.GetComponent<UIButton>();
		protectBtn.scriptWithMethodToInvoke=this;
		protectBtn.methodToInvoke="OnCloseButtonClick";
		
		SpriteTextureButton.scriptWithMethodToInvoke=this;
		SpriteTextureButton.methodToInvoke="OnDownButtonClick";
		
		CloseWholeDayButton.gameObject.SetActive(true);
		CloseWholeDayButton.GetComponent<BoxCollider>().size=new Vector3(ScreenWidth,WholeDayButtonHeight);
		// Puts the whole-day button just below the picture: y is minus half of (button height +
		// screen height), so 100 and 720 give -410.
		CloseWholeDayButton.transform.localPosition=new Vector3(0,-(WholeDayButtonHeight+ScreenHeight)/2,CloseWholeDayButton.transform.localPosition.z);
		CloseWholeDayButton.methodToInvoke="OnWholeButtonClick";
		CloseWholeDayButton.scriptWithMethodToInvoke=this;
		
		CloseWholeDayButtonBG.enabled=true;
		CloseWholeDayButtonBG.width=ScreenWidth;
		CloseWholeDayButtonBG.height=WholeDayButtonHeight;
		
		CloseWholeDayButtonBG.transform.localPosition=Vector3.zero;
		
		CloseWholeDayText.Text=CatsGameDefines.WholeDayButtonCloseWarn;
	}
	
	private void ReadPicture(string path,bool isNeedLoadFromServer)
	{
		StartCoroutine(LoadPhoto(path,isNeedLoadFromServer));
	}

	//path shoud just a file name not include fold path
	IEnumerator LoadPhoto(string path,bool isNeedLoadFromServer)
	{
		SpriteTextureButton.gameObject.SetActive(true);
		SpriteTextureButton.enabled=true;
		SpriteTextureButton.width=ScreenWidth;
		SpriteTextureButton.height=ScreenHeight;
		
		if(!isNeedLoadFromServer)
		{
			// The cached file name is read from PlayerPrefs under the image URL, the key
			// SetRecommendCacheName saved it with.
			string filePath="file:///"+GetCacheRecommendPhotoPath()+"/"+GetRecommendCacheName(path);
			Debuger.Log(filePath);
			WWW www=new WWW(filePath);
			yield return www;
			
			if(www.error==null)
			{
				try
				{
					SpriteTextureButton.SetTexture(www.texture);
					SpriteTextureButton.SetSize(ScreenWidth,ScreenHeight);
					SpriteTextureButton.SetUVs(new Rect(0,0,1,1));
					Debuger.Log("file:"+filePath+" load from local sucessed!");
					// A cached image ends the coroutine here, skipping the download and the
					// re-caching below.
					yield break;
				}
				catch(Exception e)
				{
					Debuger.LogWarning("Load pichture error:"+e.Message);
				}

			}
			else
			{
				Debuger.Log(www.error);
			}
		}
		
		// Reached when a server load was asked for or the cached load failed or threw.
		WWW p=new WWW(path);
		
		yield return p;
		
		yield return new WaitForSeconds(0.3f);
		
		if(string.IsNullOrEmpty(p.error)&&p.texture!=null)
		{
			SpriteTextureButton.SetTexture(p.texture);
			SpriteTextureButton.SetSize(ScreenWidth,ScreenHeight);
			SpriteTextureButton.SetUVs(new Rect(0,0,1,1));		
		}
		
		// The flag and the connecting overlay are cleared whether or not the download succeeded.
		IsReceiveData=true;
		
		if(MyExceptionManager.instance!=null)
		{
			MyExceptionManager.instance.OPCloseConectingWaiting(false);
		}
		
		yield return null;
		
		// A failed download is not cached, so the next start downloads again.
		if(!string.IsNullOrEmpty(p.error))
		{
			yield break;
		}
		
		//cache the pic
		string CachePath=GetCacheRecommendPhotoPath();
		if(!Directory.Exists(CachePath))
		{
			Directory.CreateDirectory(CachePath);
		}
		
		// A new timestamped name is stored under the URL before the write, so the next lookup
		// finds this file; a write failure is only logged.
		string cachePatFilehName=CachePath+"/"+SetRecommendCacheName(path);
		Debuger.Log("pathFileName:"+cachePatFilehName);
		
		try
		{
			File.WriteAllBytes(cachePatFilehName,p.bytes);
			Debuger.Log(CachePath+"/"+GetRecommendCacheName(path)+"  Save Succeed");
		}
		catch(Exception e)
		{
			Debuger.Log("exception :"+e.Message);
		}
	}
	
	public void OnCloseButtonClick(UIButton obj)
	{
		gameObject.SetActive(false);
		IsReceiveData=true;
	}
	
	public void OnDownButtonClick(UIButton obj)
	{
		Debuger.Log("Apk path:"+DownloadPath);
		// Only Android opens the link; on other platforms the tap only logs.
		if(Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL(DownloadPath);
		}
	}
	
	public void OnWholeButtonClick(UIButton obj)
	{
		DateTime open=DateTime.Now;
		string nowOpenTime=open.Year+"|"+open.Month+"|"+open.Day;
		// Saving today's key makes the next Start on the same day hide the view.
		PlayerPrefs.SetString(GetLastOpenRecommendTimeFlag,nowOpenTime);
		
		OnCloseButtonClick(null);
	}



	#region  file cache function



	string GetRecommendCacheName(string url)
	{
		return PlayerPrefs.GetString(url)+".jpg";
	}
	
	string SetRecommendCacheName(string url)
	{
		DateTime now=DateTime.Now;
		// The name is day of year, hour, minute and second; day 45 at 9:05:07 gives
		// "45_9_5_7.jpg".
		string name=now.DayOfYear+"_"+now.Hour+"_"+now.Minute+"_"+DateTime.Now.Second;
		PlayerPrefs.SetString(url,name);
		return name+".jpg";		
	}

	#endregion
}
