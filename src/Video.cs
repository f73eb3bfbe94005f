/*
 * Wraps ATRewardedVideo for one rewarded-video placement, forwards its callbacks as JSON messages
 * through TopOnAdManager.callBack, and sends a server report for one chosen callback type.
 * initVideo and setParam store the placement, scenario, user id and extra string that loadVideo,
 * showVideo and post read later. The first loadVideo registers the listener and applies the
 * settings map from addsetting, and only that first call does so. Every load passes the user id
 * and extra data. Unlike Feed and Interstitial, this class keeps no loading flag or timeout.
 */
using UnityEngine;
using System.Collections.Generic;
using AnyThinkAds.Api;
using SLua;
using AnyThinkAds.ThirdParty.MiniJSON;

public class Video
{
	private static string mPlacementId_rewardvideo_all = "";
	/// <summary>
	/// While this is empty, showVideo uses the showAd overload without the scenario map.
	/// </summary>
	private static string showingScenario = "";
	private static string userId = "";
	private static string extra = "";
	private ATRewardedVideo rewardedVideo;

	/// <summary>
	/// Null until the first loadVideo. Its null check also gates the addsetting call, so settings
	/// are applied only for the placement set at that moment.
	/// </summary>
	private static ATCallbackListener callbackListener;
	

	/// <summary>
	/// Sent as the type field of every video message; Feed uses 1 and Interstitial uses 3.
	/// </summary>
	private static int type = 2;


	public static void initVideo(string codeId,string show)
	{
		mPlacementId_rewardvideo_all = codeId;
		showingScenario = show;
	}

	public static void setParam(string id,string extrastr)
	{
		userId = id;
		extra = extrastr;
	}

	/// <summary>
	/// Builds a map from numeric string keys to JSON strings. Most entries are empty objects
	/// serialized as "{}", while keys 13, 14 and 15 carry the option values described in the
	/// comments above them.
	/// </summary>
	static Dictionary<string,object> addsetting()
	{
		Dictionary<string, object> allMap = new Dictionary<string, object>();
		
		Dictionary<string, object> weixin_info = new Dictionary<string, object>();
		// ""+2 turns the number into the string key "2"; a repeated key would make Add throw.
		allMap.Add(""+2,Json.Serialize(weixin_info));

		
		Dictionary<string, object> appdown = new Dictionary<string, object>();
		allMap.Add(""+6,Json.Serialize(appdown));

		Dictionary<string,object> dynamiczip = new Dictionary<string,object>();
		allMap.Add(""+5,Json.Serialize(dynamiczip));

		Dictionary<string,object> asset = new Dictionary<string,object>();
		allMap.Add(""+4,Json.Serialize(asset));

		Dictionary<string,object> install = new Dictionary<string,object>();
		allMap.Add(""+3,Json.Serialize(install));
		
		Dictionary<string,object> gdt_require = new Dictionary<string,object>();
		allMap.Add(""+7,Json.Serialize(gdt_require));
		
		Dictionary<string,object> gdt_clickarea = new Dictionary<string,object>();
		allMap.Add(""+9,Json.Serialize(gdt_clickarea));

		Dictionary<string,object> gdt_deeplink = new Dictionary<string,object>();
		allMap.Add(""+10,Json.Serialize(gdt_deeplink));

		Dictionary<string,object> setting_11 = new Dictionary<string,object>();
		allMap.Add(""+11,Json.Serialize(setting_11));

		Dictionary<string,object> gdt_verifysource = new Dictionary<string,object>();
		allMap.Add(""+12,Json.Serialize(gdt_verifysource));
		
		/**
		 * 腾讯Setting
		 *  key = CONST_EXT_JSON_KEY.SETTING_GDT_VIDEO
		 * orientation 视频播放方向 1 竖版 2 横版
		 * isSoundEnable 声音开关 是否开启声音
		 * isBackButtonImmediatelyEnable 强制效果
		 */
		Dictionary<string,object> gdt_video = new Dictionary<string,object>();
		gdt_video.Add("orientation",1);
		gdt_video.Add("isSoundEnable",true);
		gdt_video.Add("isBackButtonImmediatelyEnable",false);
		allMap.Add(""+13,Json.Serialize(gdt_video));
		
		
		/**
		 * 腾讯Setting gdtPkg CONST_EXT_JSON_KEY.SETTING_GDT_PKG
		 * enableConfirmationDialog 允许下载安装确认框显示 提示下载安装
		 * enableResultsDialog 允许显示结果弹窗 提示激励发放
		 */
		Dictionary<string,object> gdt_pkg = new Dictionary<string,object>();
		gdt_pkg.Add("enableConfirmationDialog",false);
		gdt_pkg.Add("enableResultsDialog",false);
		allMap.Add(""+14,Json.Serialize(gdt_pkg));
		
		/**
		 * key = CONST_EXT_JSON_KEY.SETTING_CSJ_PARAMS
		 * requirePermission 是否需要系统权限
		 * orientation 1 竖版 2横版
		 * supportDeepLink 跳转支持
		 */
		Dictionary<string,object> csj_params = new Dictionary<string,object>();
		csj_params.Add("requirePermission",true);
		csj_params.Add("orientation",1);
		csj_params.Add("supportDeepLink",true);
		allMap.Add(""+15,Json.Serialize(csj_params));
		
		return allMap;
	}
	public static void loadVideo()
	{
		// Listener registration and addsetting run only on the first load; changing the placement
		// with initVideo afterwards does not reapply the settings.
		if (callbackListener == null) 
		{
			Debug.Log ("Developer init video....placementId:" + mPlacementId_rewardvideo_all);
			
			
			callbackListener = new ATCallbackListener();
			ATRewardedVideo.Instance.setListener(callbackListener);

			ATRewardedVideo.Instance.addsetting(mPlacementId_rewardvideo_all,addsetting());
		}
		
		Dictionary<string, string> localExtra = new Dictionary<string, string>();
		
		// Empty strings are sent if setParam was never called.
		localExtra.Add("UserId",userId);
		localExtra.Add("UserExtraData",extra);
		
		ATRewardedVideo.Instance.loadVideoAd(mPlacementId_rewardvideo_all,localExtra);
	}
	
	
	public static void showVideo()
	{
		
		Debug.Log ("Developer show video....");

		Dictionary<string, string> localInfo = new Dictionary<string, string>();
		localInfo.Add("Scenario",showingScenario);

		// An empty or null scenario selects the overload without the info map, as in Interstitial.
		if (string.IsNullOrEmpty (showingScenario)) 
		{
			ATRewardedVideo.Instance.showAd(mPlacementId_rewardvideo_all);
		}
		else
		{
			ATRewardedVideo.Instance.showAd(mPlacementId_rewardvideo_all,localInfo);
		}

	}
	
	
	public static bool isReady()
	{
		bool hasAdReady = ATRewardedVideo.Instance.hasAdReady(mPlacementId_rewardvideo_all);
		
		Debug.Log ("Developer isReady video...." + hasAdReady);
		return hasAdReady;
			
	}

	public static string getAdStatus()
	{
		return ATRewardedVideo.Instance.checkAdStatus(mPlacementId_rewardvideo_all);
	}

	
	public static void cleanad()
	{
		Debug.Log ("Developer cleanad ....");
		ATRewardedVideo.Instance.cleanAd(mPlacementId_rewardvideo_all);
	}





	/// <summary>
	/// Filters, then reports: it returns unless type equals TopOnAdManager.sendType, and skips firm
	/// id 8 unless isSendGdt is set. With sendType 2, onReward passes 2 and reaches the report
	/// step, while play start (0), end (1) and close (3) return at once.
	/// </summary>
	public static void post(int type,ATCallbackInfo callbackInfo)
	{
		if (TopOnAdManager.sendType != type)
			return;
		if (callbackInfo.network_firm_id == 8 && !TopOnAdManager.isSendGdt) {
			return;
		}
		Debug.Log ("Developer onReward network_firm_id = " + callbackInfo.network_firm_id);

		// Firm id 15 is never reported, and nothing is sent while VideoReportUrl is empty.
		if (callbackInfo.network_firm_id != 15) {
			if (!string.IsNullOrEmpty (sdk.SDKManager.VideoReportUrl)) {
				// The request body carries the stored user id and extra string, plus the firm id
				// and network placement id taken from the callback.
				JSONObject json = new JSONObject ();
				json.AddField ("user_id", userId);
				json.AddField ("extra", extra);
				json.AddField ("adsType", callbackInfo.network_firm_id);
				json.AddField ("reward_name", callbackInfo.network_placement_id);
				sdk.SDKManager.getInstance ().CommonSDKInterface.SendCheckRequest (sdk.SDKManager.VideoReportUrl, json.ToString ());
			}
			
		}
	}
	/// <summary>
	/// Each handled callback queues a JSON message. Play start, end, reward and close also call
	/// post with 0, 1, 2 and 3 before queuing, so the report check runs first.
	/// </summary>
	class ATCallbackListener : ATRewardedVideoListener 
	{
		public void onRewardedVideoAdLoaded (string placementId) 
		{
			var result = new JSONObject();
			result.AddField("func", "onLoaded");
			result.AddField("type", type);
			result.AddField("paramStr", placementId);
			// Reads the current status from the SDK so the loaded message carries it.
			result.AddField ("info", Video.getAdStatus());
			TopOnAdManager.callBack(result.ToString());
		}

		public void onRewardedVideoAdLoadFail (string placementId, string code, string message) 
		{
			var result = new JSONObject();
			result.AddField("func", "onLoadError");
			result.AddField("type", type);
			result.AddField("code", code);
            result.AddField("paramStr", placementId);
			result.AddField("message", message);
			TopOnAdManager.callBack(result.ToString());
		}
		
		public void onRewardedVideoAdPlayStart (string placementId, ATCallbackInfo callbackInfo) 
		{
			var result = new JSONObject();
			result.AddField("func", "onShow");
			result.AddField("type", type);
            result.AddField("paramStr", placementId);
			result.AddField("info", Json.Serialize(callbackInfo.toDictionary()));

			Video.post(0,callbackInfo);
			TopOnAdManager.callBack(result.ToString());
		}

		public void onRewardedVideoAdPlayEnd (string placementId, ATCallbackInfo callbackInfo) 
		{
			var result = new JSONObject();
			result.AddField("func", "onVideoComplete");
			result.AddField("type", type);
            result.AddField("paramStr", placementId);
			result.AddField("info", Json.Serialize(callbackInfo.toDictionary()));

			Video.post(1,callbackInfo);
			TopOnAdManager.callBack(result.ToString());
			
		}
		
		public void onRewardedVideoAdPlayFail (string placementId, string code, string message) 
		{
			var result = new JSONObject();
			result.AddField("func", "onErrorInfo");
			result.AddField("type", type);
			result.AddField("code", code);
            result.AddField("paramStr", placementId);
			result.AddField("message", message);
			TopOnAdManager.callBack(result.ToString());
		}
		
		public void onRewardedVideoAdPlayClosed (string placementId, bool isReward, ATCallbackInfo callbackInfo) 
		{
			var result = new JSONObject();
			result.AddField("func", "onClose");
			result.AddField("type", type);
            result.AddField("paramStr", placementId);
			// isReward goes into the message as a boolean alongside the serialized callback info.
			result.AddField("isReward", isReward);
			result.AddField("info", Json.Serialize(callbackInfo.toDictionary()));

			Video.post(3,callbackInfo);
			TopOnAdManager.callBack(result.ToString());
		}
		
		public void onRewardedVideoAdPlayClicked (string placementId, ATCallbackInfo callbackInfo) 
		{
			var result = new JSONObject();
			result.AddField("func", "onAdClicked");
			result.AddField("type", type);
            result.AddField("paramStr", placementId);
			result.AddField("info", Json.Serialize(callbackInfo.toDictionary()));

			TopOnAdManager.callBack(result.ToString());
		}
		
		public void onReward (string placementId, ATCallbackInfo callbackInfo) 
		{
			var result = new JSONObject();
			result.AddField("func", "onRewardVerify");
			result.AddField("type", type);
            result.AddField("paramStr", placementId);
			result.AddField("info", Json.Serialize(callbackInfo.toDictionary()));
			Debug.Log ("Developer onReward" );
			Video.post(2,callbackInfo);
			TopOnAdManager.callBack(result.ToString());
		}
	}
}
