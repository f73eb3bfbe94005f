/*
 * Wraps the AnyThink banner SDK in static calls for one placement id, and tracks load state in
 * step: 0 idle, 1 loading, 2 loaded. initBanner stores the id that every later call uses, so it
 * must run first. loadBannerAd registers one shared listener on first use, marks the state as
 * loading and requests an ad. The nested listener then sets step to loaded or idle and passes each
 * SDK event to TopOnAdManager.callBack as a JSON string tagged with func and type. isLoading
 * expires a load that takes too long, and showBannerAd clears the state, so isReady holds only
 * between a load and the next show.
 */
using UnityEngine;
using System.Collections.Generic;
using AnyThinkAds.Api;

public class Banner
{
    private static string mPlacementId_native_all = "";
    private static Banner.BannerCallback bannerCallback;
    private static int screenWidth = 0;
    /// <summary>
    /// Sent unchanged as the type field of every callback JSON this class emits.
    /// </summary>
    private static int type = 4;
    public static int step = 0;
    /// <summary>
    /// Time the current load began, read from UtilTools.GetServerTime; isLoading measures the
    /// timeout from it.
    /// </summary>
    private static int loadStartTime = 0;
    public static void initBanner(string codeId, int width)
    {
        mPlacementId_native_all = codeId;
        screenWidth = width;
    }
    public static void loadBannerAd(int width, int height)
    {
        // Recorded before step becomes 1, so the timeout in isLoading counts from this request.
        loadStartTime = UtilTools.GetServerTime();
        step = 1;
        // The listener is created and registered only once, and every later load reuses it.
        if (bannerCallback == null)
        {
            bannerCallback = new Banner.BannerCallback();
            AnyThinkAds.Api.ATBannerAd.Instance.setListener(bannerCallback);
        }
        // The extras pass the requested size, an adaptive width taken from that same ATSize, and
        // portrait orientation.
        System.Collections.Generic.Dictionary<string, object> extraWithSize = new System.Collections.Generic.Dictionary<string, object>();
        ATSize atSize = new ATSize(width, height, true);
        extraWithSize.Add(AnyThinkAds.Api.ATBannerAdLoadingExtra.kATBannerAdLoadingExtraBannerAdSizeStruct, atSize);
        extraWithSize.Add(AnyThinkAds.Api.ATBannerAdLoadingExtra.kATBannerAdLoadingExtraAdaptiveWidth, atSize.width);
        extraWithSize.Add(AnyThinkAds.Api.ATBannerAdLoadingExtra.kATBannerAdLoadingExtraAdaptiveOrientation, AnyThinkAds.Api.ATBannerAdLoadingExtra.kATBannerAdLoadingExtraAdaptiveOrientationPortrait);
        AnyThinkAds.Api.ATBannerAd.Instance.loadBannerAd(mPlacementId_native_all, extraWithSize);
    }
    public static void showBannerAd()
    {

        // Showing uses up the loaded ad: isReady turns false until another load succeeds.
        step = 0;
        AnyThinkAds.Api.ATBannerAd.Instance.showBannerAd(mPlacementId_native_all, AnyThinkAds.Api.ATBannerAdLoadingExtra.kATBannerAdShowingPisitionBottom);
    }
    public static void showBannerAdByPos(int x, int y, int width, int height)
    {
        // Shows the banner at an explicit rectangle instead of the bottom position, and unlike
        // showBannerAd it leaves step unchanged.
        AnyThinkAds.Api.ATRect posRect = new ATRect(x, y, width, height, true);
        AnyThinkAds.Api.ATBannerAd.Instance.showBannerAd(mPlacementId_native_all, posRect);
    }
    public static void removeBannerAd()
    {
        AnyThinkAds.Api.ATBannerAd.Instance.cleanBannerAd(mPlacementId_native_all);
    }
    public static void hideBannerAd()
    {
        AnyThinkAds.Api.ATBannerAd.Instance.hideBannerAd(mPlacementId_native_all);
    }
    public static void reshowBannerAd()
    {
        // Shows the banner with no position argument and does not touch step.
        AnyThinkAds.Api.ATBannerAd.Instance.showBannerAd(mPlacementId_native_all);
    }
    public static bool isReady()
    {
        return step == 2;
    }
    public static bool isLoading()
    {

        // A load still at 1 after TopOnAdManager.timeOut is treated as lost and reset to idle. For
        // example, with a start of 100, a timeout of 10 and a current time of 110, the check is 10
        // >= 10, so step becomes 0 and the method returns false.
        if (step == 1 && UtilTools.GetServerTime() - loadStartTime >= TopOnAdManager.timeOut)
        {
            step = 0;
        }

        return step == 1;
    }
    private class BannerCallback : AnyThinkAds.Api.ATBannerAdListener
    {
        public void onAdAutoRefresh(string placementId, AnyThinkAds.Api.ATCallbackInfo callbackInfo)
        {
            JSONObject json = new JSONObject();
            json.AddField("func", "onRefresh");
            json.AddField("type", type);
            json.AddField("paramStr", placementId);
            json.AddField("info", AnyThinkAds.ThirdParty.MiniJSON.Json.Serialize(callbackInfo.toDictionary()));
            TopOnAdManager.callBack(json.ToString());
        }

        public void onAdAutoRefreshFail(string placementId, string code, string message)
        {
            JSONObject json = new JSONObject();
            json.AddField("func", "onError");
            json.AddField("type", type);
            json.AddField("code", code);
            // A refresh failure is reported as onError, with the SDK message in paramStr where the
            // other events put the placement id.
            json.AddField("paramStr", message);
            TopOnAdManager.callBack(json.ToString());
        }

        public void onAdClick(string placementId, AnyThinkAds.Api.ATCallbackInfo callbackInfo)
        {
            JSONObject json = new JSONObject();
            json.AddField("func", "onAdClicked");
            json.AddField("type", type);
            json.AddField("paramStr", placementId);
            json.AddField("info", AnyThinkAds.ThirdParty.MiniJSON.Json.Serialize(callbackInfo.toDictionary()));
            TopOnAdManager.callBack(json.ToString());
        }

        public void onAdClose(string placementId)
        {
            JSONObject json = new JSONObject();
            json.AddField("func", "onClose");
            json.AddField("type", type);
            json.AddField("paramStr", placementId);
            TopOnAdManager.callBack(json.ToString());
        }

        public void onAdCloseButtonTapped(string placementId, AnyThinkAds.Api.ATCallbackInfo callbackInfo)
        {

        }

        public void onAdImpress(string placementId, AnyThinkAds.Api.ATCallbackInfo callbackInfo)
        {
            JSONObject json = new JSONObject();
            json.AddField("func", "onShow");
            json.AddField("type", type);
            json.AddField("paramStr", placementId);
            json.AddField("info", AnyThinkAds.ThirdParty.MiniJSON.Json.Serialize(callbackInfo.toDictionary()));
            TopOnAdManager.callBack(json.ToString());
        }

        public void onAdLoad(string placementId)
        {
            // step is set before the callback is sent, so isReady already returns true by then.
            step = 2;
            JSONObject json = new JSONObject();
            json.AddField("func", "onLoaded");
            json.AddField("type", type);
            json.AddField("paramStr", placementId);
            TopOnAdManager.callBack(json.ToString());
        }

        public void onAdLoadFail(string placementId, string code, string message)
        {
            // Resets the state to idle so isLoading stops reporting a load in progress.
            step = 0;
            JSONObject json = new JSONObject();
            json.AddField("func", "onLoadError");
            json.AddField("type", type);
            json.AddField("code", code);
            json.AddField("paramStr", message);
            TopOnAdManager.callBack(json.ToString());
        }
    }
}
