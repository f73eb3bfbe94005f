/*
 * Routes every ad call to one of two back ends, chosen by isTopOn: the Feed, Video, Interstitial
 * and Banner wrappers over ATSDKAPI, or SDKManager's CommonSDKInterface. Callback messages from
 * the wrappers arrive through callBack and wait in a queue until Update hands them, one per frame,
 * to the Lua function AdManager:TopOnCallBack. The queue is locked on both the enqueue and the
 * dequeue side. A few values are shared here: timeOut for load timeouts, intervalT for banners,
 * and sendType and isSendGdt for Video's reporting. The user id, extra string and banner top are
 * kept here only for the SDKManager path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AnyThinkAds.Api;
using AnyThinkAds.ThirdParty.MiniJSON;
using Utils;
using SLua;

using UI.Controller;
using sdk;

/// <summary>
/// CustomLuaClass exposes this class to Lua through SLua. Because it is a MonoBehaviour, Update
/// runs only while it is attached to an active GameObject, and queued messages wait until then.
/// </summary>
[CustomLuaClass]
public class TopOnAdManager : MonoBehaviour {
	public static string aliMsg = "";

	/// <summary>
	/// Chooses which Video callback triggers a report in Video.post: 0 play start, 1 play end, 2
	/// reward, 3 close. With the default 2, only onReward reports. It is also passed to SetPostUrl
	/// when isTopOn is false.
	/// </summary>
	public static int sendType = 2;

	/// <summary>
	/// Shared by callBack and Update, which both lock on the queue object itself.
	/// </summary>
	static Queue<string> msgList = new Queue<string>();

	/// <summary>
	/// Delivers at most one message per frame, so a burst of N callbacks reaches Lua over N frames
	/// in arrival order.
	/// </summary>
	void  Update () {
		lock (msgList)
		{
			if(msgList.Count > 0)
			{
				string msg = msgList.Dequeue ();
				// The Lua call runs while the lock is held, so a concurrent callBack waits until
				// it returns.
				UIManager.CallLuaFuncParam ("AdManager:TopOnCallBack", msg, 0);
			}
		}
	}

    public static void callBack(string msg)
    {
        lock (msgList)
        {
            msgList.Enqueue(msg);
        }
    }

	/// <summary>
	/// Every method below checks this flag: true sends the call to the wrapper classes, false sends
	/// it to CommonSDKInterface.
	/// </summary>
	public static bool isTopOn = true;
	
	/////////////////////////////////////TopOn////////////////////////////

	public static void initSDK(string appId,string appkey,string placementId,string channel,bool bDebug)
	{
		// Only the SDKManager path registers the report URL together with sendType; the ATSDKAPI
		// channel, log and init calls run in either case.
		if (!isTopOn) {
			SDKManager.getInstance().CommonSDKInterface.SetPostUrl (SDKManager.VideoReportUrl, sendType);
		}
		ATSDKAPI.setChannel(channel);
        ATSDKAPI.setLogDebug(bDebug);
		// InitListener ignores both success and failure, so nothing about init is queued for Lua.
		ATSDKAPI.initSDK(appId, appkey, new InitListener());

	}

	public static void initCustomMap(string data)
	{
		// The data string is parsed as JSON and converted to a dictionary before it reaches the
		// SDK.
		JSONObject j = new JSONObject(data);
		ATSDKAPI.initCustomMap(j.ToDictionary());

	}

	public static void setChannel(string channel)
	{
		ATSDKAPI.setChannel(channel);
	}

	public static void setCustomDataForPlacementID(string data,string placementID)
	{
		JSONObject j = new JSONObject(data);
		ATSDKAPI.setCustomDataForPlacementID (j.ToDictionary (), placementID);
	}
    ////////////Feed

	public static  int timeOut =30;
	/// <summary>
	/// Passed as the interval argument of MADInitBanner; timeOut is used by the Feed and
	/// Interstitial loading checks and by the other MADInit calls.
	/// </summary>
	public static  int intervalT = 30;
	/// <summary>
	/// While false, Video.post skips reports whose network_firm_id is 8.
	/// </summary>
	public static  bool isSendGdt = false;

	public static void initFeed(string codeId)
	{
		if (isTopOn) {
			Feed.setPlacementId (codeId);
		} else {
			
			// The leading number in each MADInit call matches the message type: 1 feed, 2 video, 3
			// interstitial, 4 banner.
			SDKManager.getInstance().CommonSDKInterface.MADInitFeed(1,codeId,timeOut);
		}
	}
	
	public static void loadFeed(int width=960,int height = 600)
	{
		if (isTopOn) {
			Feed.loadNative(width,height);
		} else {
			SDKManager.getInstance().CommonSDKInterface.MADLoadFeed();
		}
	}

	public static void showFeed(int rootbasex = 30,int rootbasey = 90,int totalWidth = 640,int totalHeight = 350)
	{
		if (isTopOn) {
			Feed.showNative(rootbasex,rootbasey,totalWidth,totalHeight);

		} else {
			
			// This path uses only rootbasey; the x position and sizes apply only to
			// Feed.showNative.
			SDKManager.getInstance().CommonSDKInterface.MADShowFeed(rootbasey);

		}
	}


	public static void hideFeed()
	{
		if (isTopOn) {
			Feed.cleanView();
		} else {
			SDKManager.getInstance().CommonSDKInterface.MADRemoveFeed();
		}
	}

	public static bool isFeedReady()
	{
		if (isTopOn) {
			return Feed.isAdReady();
		} else {
			return SDKManager.getInstance().CommonSDKInterface.MADIsFeedReady();
		}
	}

	public static bool isFeedLoading()
	{
		if (isTopOn) {
			return Feed.isAdLoading();
		} else {
			return SDKManager.getInstance().CommonSDKInterface.MADIsFeedLoading();
		}
	}
	
	/// <summary>
	/// The wrapper path has no size to report and returns 1; only CommonSDKInterface returns its
	/// own value.
	/// </summary>
	public static float feddGetWidth()
	{
		if (isTopOn) {
			
			return 1;
		} else {
			return SDKManager.getInstance().CommonSDKInterface.MADFeedGetWidth();
		}
	}
	public static float feddGetHeight()
	{
		if (isTopOn) {
			return 1;
		} else {
			return SDKManager.getInstance().CommonSDKInterface.MADFeedGetHeight();
		}
	}

	////Video

	public static string userId="";
	/// <summary>
	/// userId and exstr are stored here only on the SDKManager path; with isTopOn set they go to
	/// Video, and these fields stay unchanged.
	/// </summary>
	private static string  exstr = "";
	public static void initVideo(string codeId,string show)
	{
		if (isTopOn) {
			Video.initVideo (codeId,show);
		} else {
			SDKManager.getInstance().CommonSDKInterface.MADInitVideo(2,codeId,timeOut);

		}
	}

	public static void setParam(string id,string extrastr)
	{
		if (isTopOn) {
			Video.setParam(id,extrastr);
		} else {
			userId = id;
			exstr = extrastr;
		}
	}
	
	public static void loadVideo()
	{		
		if (isTopOn) {
			Video.loadVideo();
		} else {
			
			// Passes exstr first and userId second.
			SDKManager.getInstance().CommonSDKInterface.MADLoadVideo(exstr,userId);

		}

	}

	public static void showVideo()
	{
		if (isTopOn) {
			Video.showVideo();

		} else {
			SDKManager.getInstance().CommonSDKInterface.MADShowVideo();
		}
	}


	public static bool isVideoReady()
	{
		if (isTopOn) {
			return Video.isReady ();
		} else {
			return SDKManager.getInstance().CommonSDKInterface.MADIsVideoReady();
		}
	}

	public static bool isVideoLoading()
	{
		if (isTopOn) {
			// Always false on the wrapper path, because Video keeps no loading flag.
			return false;
		} else {
			return SDKManager.getInstance().CommonSDKInterface.MADIsVideoLoading();
		}
	}

	/// <summary>
	/// On the SDKManager path, both this method and getInterInfo return an empty string.
	/// </summary>
	public static string  getVideoInfo()
	{
		if (isTopOn) {
			return Video.getAdStatus ();
		} else {
			
		}
		return "";
	}
	

	public static void cleanVideo()
	{
		if (isTopOn) {
			Video.cleanad ();
		} else {
			
		}
	}
	/////Inter

	
	public static void initInterAd(string codeId,string show)
	{
		if (isTopOn) {
			Interstitial.initInterAd(codeId,show);

		} else {
			SDKManager.getInstance().CommonSDKInterface.MADInitInterAd(3,codeId,timeOut);
		}
	}
	
	public static void loadInter()
	{
		if (isTopOn) {
			Interstitial.loadInterstitialAd();

		} else {
			
			SDKManager.getInstance().CommonSDKInterface.MADLoadInter();

		}

	}
	
	public static void showInter()
	{
		if (isTopOn) {
			Interstitial.showInterstitialAd();
		} else {
			
			SDKManager.getInstance().CommonSDKInterface.MADShowInter();
		}
	}
	
	public static bool isInterReady()
	{
		if (isTopOn) {
			return Interstitial.isReady();
		} else {
			return SDKManager.getInstance().CommonSDKInterface.MADIsInterReady();
		}
		
	}

	public static bool isInterLoading()
	{
		if (isTopOn) {
			return Interstitial.isAdLoading();
		} else {
			return SDKManager.getInstance().CommonSDKInterface.MADIsInterLoading();
		}
		
	}

	public static string getInterInfo()
	{
		if (isTopOn) {
			return Interstitial.getAdStatus();
		} else {

		}
		return "";
		
	}



	/////Banner

	public static void initBanner(string codeId,int width)
	{
		if (isTopOn) {
			Banner.initBanner(codeId,width);
		} else {
			SDKManager.getInstance().CommonSDKInterface.MADInitBanner(4,codeId,intervalT);
		}

	}

	/// <summary>
	/// On the SDKManager path the height is stored in top, and showBanner later passes it to
	/// MADShowBanner as the position.
	/// </summary>
	public static void loadBanner(int width=960,int height = 150)
	{
		if (isTopOn) {
			Banner.loadBannerAd(width,height);
		} else {
			
			top = height;
			SDKManager.getInstance().CommonSDKInterface.MADLoadBanner();
		}
	}

	public static void showBanner()
	{
		if (isTopOn) {
			Banner.showBannerAd();

		
		} else {
			SDKManager.getInstance().CommonSDKInterface.MADShowBanner(top);

		}
	}

	/// <summary>
	/// Set only by loadBanner on the SDKManager path; it stays 0 until then.
	/// </summary>
	static private int top = 0;
	public static void showBannerWithPos(int x,int y,int width,int height)
	{
		if (isTopOn) {
			Banner.showBannerAdByPos(x,y,width,height);
		} else {
			
			// Only y is used on this path; x, width and height are ignored.
			SDKManager.getInstance().CommonSDKInterface.MADShowBanner(y);

		}
	}

	//////Close Banner
	public static void removeBanner()
	{
		if (isTopOn) {
			Banner.removeBannerAd();
			
		} else {
			SDKManager.getInstance().CommonSDKInterface.MADRemoveBanner();

		}


	}
	//////Hide Banner
	public static void hideBanner()
	{
		if (isTopOn) {
			Banner.hideBannerAd();
		} else {
            
			SDKManager.getInstance().CommonSDKInterface.MADHideBanner();
		}

	}
	/////ReShow Banner
	public static void reshowBanner()
	{
		if (isTopOn) {
			Banner.reshowBannerAd();

		} else {
			
			SDKManager.getInstance().CommonSDKInterface.MADReshowBanner();
		}
	}
	
	public static bool isBannerReady()
	{
		if (isTopOn) {
			return Banner.isReady();
		} else {
			return SDKManager.getInstance().CommonSDKInterface.MADBannerIsReady();
		}
	}

	public static bool isBannerLoading()
	{
		if (isTopOn) {
			return Banner.isLoading();
		} else {
			return SDKManager.getInstance().CommonSDKInterface.MADBannerLoading();
		}
	}


	/// <summary>
	/// Both methods are empty, so init results are not forwarded anywhere.
	/// </summary>
	class InitListener:ATSDKInitListener
	{
		public void initSuccess()
		{

		}
		
		public void initFail(string msg)
		{
			
		}
	}
}
