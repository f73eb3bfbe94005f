/*
 * Wraps ATInterstitialAd for one interstitial placement and forwards its callbacks as JSON
 * messages through TopOnAdManager.callBack. initInterAd stores the placement id and scenario that
 * the later load, show and status calls read, so it has to run first. loadInterstitialAd registers
 * one listener on first use and tracks a pending load. The listener clears that flag on load or
 * failure, and isAdLoading also drops it after TopOnAdManager.timeOut. When showing, the scenario
 * is passed only if one was given.
 */
using UnityEngine;
using System.Collections.Generic;
using AnyThinkAds.Api;
using SLua;
using AnyThinkAds.ThirdParty.MiniJSON;

public class Interstitial
{
	private static string mPlacementId_interstitial_all = "";
	/// <summary>
	/// Empty until initInterAd is called; while it is empty, showInterstitialAd uses the overload
	/// without extra info.
	/// </summary>
	private static string showingScenario = "";
	
	/// <summary>
	/// Created by the first load and registered once with the SDK; later loads reuse it.
	/// </summary>
	private static InterstitalCallback callback;
	

	/// <summary>
	/// Sent as the type field of every interstitial message; Feed uses 1 and Video uses 2.
	/// </summary>
	private static int type = 3;
	private static bool isLoading = false;
	private static int loadStartTime = 0;

	public static void initInterAd(string codeId,string show)
	{
		mPlacementId_interstitial_all = codeId;
		showingScenario = show;
	}

	
	public static void loadInterstitialAd()
	{
		loadStartTime = UtilTools.GetServerTime();
		isLoading = true;
		
		if (callback == null) 
		{
			callback = new InterstitalCallback ();
			ATInterstitialAd.Instance.setListener(callback);
		}
		
		// A new map is built for each load, and its only entry is this fixed flag.
		Dictionary<string, string> localExtra2 = new Dictionary<string, string>();
		localExtra2.Add("UseRewardedVideoAsInterstitial","0");
		ATInterstitialAd.Instance.loadInterstitialAd(mPlacementId_interstitial_all,localExtra2);
	}
	

	
	public static bool isReady()
	{
		return ATInterstitialAd.Instance.hasInterstitialAdReady(mPlacementId_interstitial_all);
	}

	/// <summary>
	/// A pending load is reported until the listener clears it or until GetServerTime has advanced
	/// by TopOnAdManager.timeOut since the load began, whichever comes first.
	/// </summary>
	public static bool isAdLoading()
	{
		if (isLoading)
		{
			if (UtilTools.GetServerTime() - loadStartTime >= TopOnAdManager.timeOut)
			{
				isLoading = false;
			}
		}
		return isLoading;
	}
	
	/// <summary>
	/// Returns the SDK's status string as is; onInterstitialAdLoad adds it to the loaded message as
	/// the info field.
	/// </summary>
	public static string getAdStatus()
	{
		return ATInterstitialAd.Instance.checkAdStatus(mPlacementId_interstitial_all);
	}
	
	public static void showInterstitialAd()
	{
		// The map is built even when it goes unused; an empty or null scenario selects the
		// overload that takes no map.
		Dictionary<string, string> localInfo = new Dictionary<string, string>();
		localInfo.Add("Scenario",showingScenario);
		if (string.IsNullOrEmpty (showingScenario)) 
		{
			ATInterstitialAd.Instance.showInterstitialAd(mPlacementId_interstitial_all);
		}
		else
		{
			ATInterstitialAd.Instance.showInterstitialAd(mPlacementId_interstitial_all,localInfo);
		}


	}


	/// <summary>
	/// The play start, play end and video failure callbacks send nothing; every other callback
	/// queues one JSON message.
	/// </summary>
	class InterstitalCallback : ATInterstitialAdListener 
	{
		public void onInterstitialAdClick (string placementId, ATCallbackInfo callbackInfo) 
		{
			var result = new JSONObject();
			result.AddField("func", "onAdClicked");
			result.AddField("type", Interstitial.type);
	        result.AddField("paramStr", placementId);
			result.AddField("info", Json.Serialize(callbackInfo.toDictionary()));

			TopOnAdManager.callBack(result.ToString());
		}

		public void onInterstitialAdClose (string placementId, ATCallbackInfo callbackInfo) 
		{
			var result = new JSONObject();
			result.AddField("func", "onClose");
			result.AddField("type", Interstitial.type);
	        result.AddField("paramStr", placementId);
			result.AddField("info", Json.Serialize(callbackInfo.toDictionary()));

			TopOnAdManager.callBack(result.ToString());
		}
		
		public void onInterstitialAdEndPlayingVideo (string placementId, ATCallbackInfo callbackInfo) 
		{
			
		}

		public void onInterstitialAdFailedToPlayVideo (string placementId, string code, string message) 
		{
			
		}
		
		public void onInterstitialAdLoad (string placementId) 
		{
			// Clears the pending flag first, then reads the current status so the loaded message
			// carries it.
			Interstitial.isLoading = false;
			var result = new JSONObject();
			result.AddField("func", "onLoaded");
			result.AddField("type", Interstitial.type);
	        result.AddField("paramStr", placementId);
			result.AddField ("info", Interstitial.getAdStatus());

			TopOnAdManager.callBack(result.ToString());
		}

		public void onInterstitialAdLoadFail (string placementId, string code, string message) 
		{
			// A load failure also ends the pending state. Here paramStr carries the failure
			// message, whereas the other messages put the placement id in it.
			Interstitial.isLoading = false;
			
			var result = new JSONObject();
			result.AddField("func", "onLoadError");
			result.AddField("type", Interstitial.type);
			result.AddField("code", code);
	        result.AddField("paramStr", message);

			TopOnAdManager.callBack(result.ToString());
		}
		
		public void onInterstitialAdShow (string placementId, ATCallbackInfo callbackInfo) 
		{
			var result = new JSONObject();
			result.AddField("func", "onShow");
			result.AddField("type", Interstitial.type);
	        result.AddField("paramStr", placementId);
			result.AddField("info", Json.Serialize(callbackInfo.toDictionary()));

			TopOnAdManager.callBack(result.ToString());
		}

		public void onInterstitialAdStartPlayingVideo (string placementId, ATCallbackInfo callbackInfo) 
		{
			
		}
		/// <summary>
		/// Sends onErrorInfo with only func, type and the placement, and no callback info.
		/// </summary>
		public void onInterstitialAdFailedToShow (string placementId)
		{
			var result = new JSONObject();
			result.AddField("func", "onErrorInfo");
			result.AddField("type", Interstitial.type);
	        result.AddField("paramStr", placementId);
			TopOnAdManager.callBack(result.ToString());
		}
	}
		
}
