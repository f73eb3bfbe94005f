/*
 * Loads and renders one native ad placement through ATNativeAd, and turns the SDK's native
 * callbacks into JSON messages for TopOnAdManager. The placement id stored by setPlacementId is
 * shared static state that every later call reads, so it has to be set before loadNative,
 * showNative, cleanView or isAdReady. loadNative registers a single listener on first use and
 * marks a load as pending. The listener clears that flag on success or failure, and isAdLoading
 * also clears it once TopOnAdManager.timeOut has passed. showNative builds a fixed layout and
 * keeps the view it creates, so that cleanView can remove that same view later.
 */
using UnityEngine;
using System.Collections.Generic;
using AnyThinkAds.Api;
using SLua;
using AnyThinkAds.ThirdParty.MiniJSON;

public class Feed 
{
	/// <summary>
	/// Created lazily by the first loadNative and registered once with ATNativeAd.Instance; every
	/// later load reuses it.
	/// </summary>
	private static ATNativeCallbackListener callbackListener;

	private static string mPlacementId_native_all ="";
	/// <summary>
	/// Set by loadNative and cleared by onAdLoaded, by onAdLoadFail, or by the timeout check in
	/// isAdLoading.
	/// </summary>
	private static bool isLoading = false;
	/// <summary>
	/// Time from UtilTools.GetServerTime when the current load began; isAdLoading compares the
	/// elapsed time against TopOnAdManager.timeOut.
	/// </summary>
	private static int loadStartTime = 0;

	public static void setPlacementId(string placementId)
	{
		mPlacementId_native_all = placementId;
	}
		
	/// <summary>
	/// The default 960x600 is sent with the load request as the ad size; it is independent of the
	/// layout numbers that showNative uses later.
	/// </summary>
	public static void loadNative(int width=960,int height = 600)
	{
		loadStartTime = UtilTools.GetServerTime();
		isLoading = true;
		
		Debug.Log("Developer load native, placementId = " + mPlacementId_native_all );
		// The null check keeps setListener from running again on each load, so one listener serves
		// all loads.
		if (callbackListener == null) 
		{
			callbackListener = new ATNativeCallbackListener();
			ATNativeAd.Instance.setListener(callbackListener);

		}

		Dictionary<string, object> localExtra = new Dictionary<string, object>();
		ATSize size = new ATSize(width, height);
		// The size goes in as an ATSize under the SDK's native size key, which is how the load
		// call receives it.
		localExtra.Add(ATNativeAdLoadingExtra.kATNativeAdLoadingExtraNativeAdSizeStruct, size);

		ATNativeAd.Instance.loadNativeAd(mPlacementId_native_all,localExtra);

	}

	/// <summary>
	/// Packs a Color into an int as RGBA, one byte per channel from high to low. For example,
	/// opaque red (1,0,0,1) gives 0xFF0000FF, which is -16776961 as a signed int because red lands
	/// in the sign bit.
	/// </summary>
	public int ColorToInt(Color c)
	{
		return 0
			| Mathf.RoundToInt(c.r * byte.MaxValue) << 24
			| Mathf.RoundToInt(c.g * byte.MaxValue) << 16
			| Mathf.RoundToInt(c.b * byte.MaxValue) << 8
			| Mathf.RoundToInt(c.a * byte.MaxValue);
	}

	/// <summary>
	/// Holds the view last built by showNative so cleanView can pass the same instance to
	/// cleanAdView; it is null until showNative has run.
	/// </summary>
	static AnyThinkAds.Api.ATNativeAdView anyThinkNativeAdView = null;

	/// <summary>
	/// Only the parent frame takes the caller's position and size; each child element gets fixed
	/// coordinates and sizes that do not follow totalWidth or totalHeight.
	/// </summary>
	public static void showNative(int rootbasex = 30,int rootbasey = 90,int totalWidth = 640,int totalHeight = 350)
	{
		Debug.Log("Developer show native....");

		ATNativeConfig atNativeConfig = new ATNativeConfig();

		string colorTextColor = "#ffffff";//white
		string bgColor = "#000000";
		int basex = rootbasex;
		int basey = rootbasey;
		int width = totalWidth;
		int height=totalHeight;
		atNativeConfig.parentProperty = new ATNativeItemProperty(basex,basey,width,height,colorTextColor,bgColor);
		
		// basex, basey, width and height are reused for every element, and each block resets all
		// four before building its property.
		basex = 0;
		basey = 0;
		width = 90;
		height=60;
		
		atNativeConfig.adLogoProperty = new ATNativeItemProperty(basex,basey,width,height,colorTextColor,bgColor);
		
		basex = 0;
		basey = 100;
		width = 180;
		height=150;
		
		atNativeConfig.appIconProperty = new ATNativeItemProperty(basex,basey,width,height,colorTextColor,bgColor);
		
		basex = 0;
		basey = 450;
		width = 900;
		height=150;
		// Here the colour arguments are swapped compared with the other elements: the fixed colour
		// string comes first and the white string second.
		atNativeConfig.ctaButtonProperty = new ATNativeItemProperty(basex,basey,width,height,"#ff21bcab",colorTextColor);
		
		basex = 180;
		basey = 300;
		width = 700;
		height=140;
		// Only the description and title properties get a trailing argument, 10 here and 12 for
		// the title.
		atNativeConfig.descProperty = new ATNativeItemProperty(basex,basey,width,height,colorTextColor,"#777777",10);
		
		basex = 180;
		basey = 20;
		width = 700;
		height=290;
		atNativeConfig.mainImageProperty = new ATNativeItemProperty(basex,basey,width,height,colorTextColor,bgColor);
		
		
		basex =  0;
		basey = 300;
		width = 180;
		height =150;
		atNativeConfig.titleProperty = new ATNativeItemProperty(basex,basey,width,height,colorTextColor,bgColor,12);
		
		// Each call creates a new view and replaces the reference that cleanView uses.
		anyThinkNativeAdView = new ATNativeAdView(atNativeConfig);
		
		
		Debug.Log("Developer renderAdToScene--->");
		
		ATNativeAd.Instance.renderAdToScene(mPlacementId_native_all,anyThinkNativeAdView);


	}

	public static void cleanView()
	{
		Debug.Log("Developer cleanView native....");

		// Passes the placement together with the view stored by the most recent showNative call.
		ATNativeAd.Instance.cleanAdView(mPlacementId_native_all, anyThinkNativeAdView);
	}
		
	public static bool isAdReady()
	{
		bool hasAdReady = ATNativeAd.Instance.hasAdReady(mPlacementId_native_all);
		Debug.Log("Developer isAdReady native....:"+hasAdReady);

		return hasAdReady;
	}

	/// <summary>
	/// Reports true only while a load is pending and less than TopOnAdManager.timeOut has elapsed
	/// since loadStartTime. With timeOut 30, a load started at 100 still reports loading at 129 and
	/// is cleared at 130.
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
	/// Sent as the type field of every feed message; Video uses 2 and Interstitial uses 3.
	/// </summary>
	private static int type = 1;

	/// <summary>
	/// Each handled callback builds a JSON object with func, type and paramStr and queues it
	/// through TopOnAdManager.callBack; the video and close-button callbacks send nothing.
	/// </summary>
	class ATNativeCallbackListener : ATNativeAdListener 
	{
		public void onAdLoaded (string placementId) 
		{
			// Clears the pending flag before queuing, so isAdLoading reports false from here on.
			isLoading = false;
			var result = new JSONObject();
			result.AddField("func", "onLoaded");
			result.AddField("type", type);
            result.AddField("paramStr", placementId);

			TopOnAdManager.callBack(result.ToString());
		}

		public void onAdLoadFail (string placementId, string code, string message) 
		{
			isLoading = false;
			var result = new JSONObject();
			result.AddField("func", "onLoadError");
			result.AddField("type", type);
			result.AddField("code", code);
            result.AddField("paramStr", placementId);
			result.AddField("message", message);

			TopOnAdManager.callBack(result.ToString());
		}
		
		public void onAdImpressed (string placementId, ATCallbackInfo callbackInfo) 

		{
			var result = new JSONObject();
			result.AddField("func", "onShow");
			result.AddField("type", type);
            result.AddField("paramStr", placementId);
			// The callback info is serialized to a JSON string and nested as a string field inside
			// the message.
			result.AddField("info", Json.Serialize(callbackInfo.toDictionary()));

			TopOnAdManager.callBack(result.ToString());
		}

		public void onAdClicked (string placementId, ATCallbackInfo callbackInfo)
		{
			var result = new JSONObject();
			result.AddField("func", "onAdClicked");
			result.AddField("type", type);
            result.AddField("paramStr", placementId);
			result.AddField("info", Json.Serialize(callbackInfo.toDictionary()));

			TopOnAdManager.callBack(result.ToString());
		}

		public void onAdVideoStart (string placementId)
		{

		}

		public void onAdVideoEnd (string placementId)
		{

		}
		
		public void onAdVideoProgress (string placementId, int progress)
		{

		}

		public void onAdCloseButtonClicked(string placementId, ATCallbackInfo callbackInfo)
		{

		}
	}

}
