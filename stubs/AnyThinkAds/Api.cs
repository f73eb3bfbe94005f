// Stand-in for the TopOn (AnyThink) ad SDK, namespace AnyThinkAds.Api. There is no ad network: a
// load calls the listener's loaded callback on the next frame, or its load-fail callback when the
// placement id is empty; a show calls the shown callbacks. The callback info is the one in
// ATSDKAPI.callbackInfo, which a test may set. Nothing here contacts a network.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AnyThinkAds.Api
{
    public class ATCallbackInfo
    {
        public int network_firm_id;
        public string network_placement_id = "";

        public Dictionary<string, object> toDictionary()
        {
            return new Dictionary<string, object>
            {
                { "network_firm_id", network_firm_id },
                { "network_placement_id", network_placement_id },
            };
        }
    }

    public interface ATSDKInitListener
    {
        void initSuccess();
        void initFail(string msg);
    }

    public class ATSDKAPI
    {
        public static ATCallbackInfo callbackInfo = new ATCallbackInfo();
        public static string channel;
        public static bool logDebug;
        public static string appId;
        public static Dictionary<string, string> customMap;
        public static Dictionary<string, Dictionary<string, string>> placementCustomData = new Dictionary<string, Dictionary<string, string>>();

        public static void setChannel(string c) { channel = c; }
        public static void setLogDebug(bool b) { logDebug = b; }

        /// <summary>
        /// In this stub initSDK ignores the key, contacts no server and on the next frame calls
        /// initSuccess for any non-empty app id, unlike the AnyThink SDK, which initializes against
        /// its servers.
        /// </summary>
        public static void initSDK(string id, string key, ATSDKInitListener listener)
        {
            appId = id;
            Dispatcher.Next(() =>
            {
                if (string.IsNullOrEmpty(id)) listener.initFail("empty app id"); else listener.initSuccess();
            });
        }

        public static void initCustomMap(Dictionary<string, string> map) { customMap = map; }

        public static void setCustomDataForPlacementID(Dictionary<string, string> data, string placementId)
        {
            placementCustomData[placementId] = data;
        }
    }

    /// <summary>Runs the SDK's callbacks on the next frame.</summary>
    class Dispatcher : MonoBehaviour
    {
        static Dispatcher instance;
        readonly List<Action> pending = new List<Action>();
        readonly List<int> frames = new List<int>();

        internal static void Next(Action a)
        {
            if (instance == null)
                instance = new GameObject("ATSDK").AddComponent<Dispatcher>();
            instance.pending.Add(a);
            instance.frames.Add(Time.frameCount);
        }

        void Update()
        {
            for (int i = 0; i < pending.Count; i++)
            {
                if (frames[i] < Time.frameCount)
                {
                    Action a = pending[i];
                    pending.RemoveAt(i);
                    frames.RemoveAt(i);
                    i--;
                    a();
                }
            }
        }
    }

    /// <summary>What the placements of one ad kind have: loaded or not.</summary>
    public class ATAdBase<L> where L : class
    {
        protected L listener;
        protected readonly HashSet<string> ready = new HashSet<string>();

        public void setListener(L l) { listener = l; }

        /// <summary>
        /// Here a load requests nothing: any non-empty placement id becomes ready on the next frame
        /// and the loaders' extra settings change nothing, unlike the AnyThink SDK, whose loads go
        /// to the ad networks and can fail for other reasons.
        /// </summary>
        protected void Load(string placementId, Action<L> loaded, Action<L> failed)
        {
            Dispatcher.Next(() =>
            {
                if (string.IsNullOrEmpty(placementId))
                    failed(listener);
                else
                {
                    ready.Add(placementId);
                    loaded(listener);
                }
            });
        }

        public bool hasAdReady(string placementId) { return ready.Contains(placementId); }

        public string checkAdStatus(string placementId)
        {
            // isLoading is always false in this stub, which has no loading state, unlike the SDK,
            // which reports a load in progress.
            return "{\"isLoading\":false,\"isReady\":" + (ready.Contains(placementId) ? "true" : "false") + "}";
        }
    }

    public struct ATSize
    {
        public int width;
        public int height;
        public bool usesPixel;

        public ATSize(int width, int height, bool usesPixel = false)
        {
            this.width = width;
            this.height = height;
            this.usesPixel = usesPixel;
        }
    }

    public struct ATRect
    {
        public int x, y, width, height;
        public bool usesPixel;

        public ATRect(int x, int y, int width, int height, bool usesPixel = false)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            this.usesPixel = usesPixel;
        }
    }

    public interface ATNativeAdListener
    {
        void onAdLoaded(string placementId);
        void onAdLoadFail(string placementId, string code, string message);
        void onAdImpressed(string placementId, ATCallbackInfo callbackInfo);
        void onAdClicked(string placementId, ATCallbackInfo callbackInfo);
        void onAdVideoStart(string placementId);
        void onAdVideoEnd(string placementId);
        void onAdVideoProgress(string placementId, int progress);
        void onAdCloseButtonClicked(string placementId, ATCallbackInfo callbackInfo);
    }

    public class ATNativeAdLoadingExtra
    {
        public const string kATNativeAdLoadingExtraNativeAdSizeStruct = "native_ad_size_struct";
    }

    public class ATNativeItemProperty
    {
        public int x, y, width, height, textSize;
        public string textColor, backgroundColor;

        public ATNativeItemProperty(int x, int y, int width, int height, string textColor, string backgroundColor, int textSize = 0)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            this.textColor = textColor;
            this.backgroundColor = backgroundColor;
            this.textSize = textSize;
        }
    }

    public class ATNativeConfig
    {
        public ATNativeItemProperty parentProperty, adLogoProperty, appIconProperty, ctaButtonProperty,
            descProperty, mainImageProperty, titleProperty;
    }

    public class ATNativeAdView
    {
        public ATNativeConfig config;

        public ATNativeAdView(ATNativeConfig config)
        {
            this.config = config;
        }
    }

    public class ATNativeAd : ATAdBase<ATNativeAdListener>
    {
        public static readonly ATNativeAd Instance = new ATNativeAd();
        /// <summary>The view shown for each placement.</summary>
        public readonly Dictionary<string, ATNativeAdView> shown = new Dictionary<string, ATNativeAdView>();

        public void loadNativeAd(string placementId, Dictionary<string, object> extra)
        {
            Load(placementId, l => l.onAdLoaded(placementId), l => l.onAdLoadFail(placementId, "-1", "empty placement id"));
        }

        /// <summary>
        /// Nothing is drawn in this stub; the view is only recorded in shown and the impression
        /// reported at once.
        /// </summary>
        public void renderAdToScene(string placementId, ATNativeAdView view)
        {
            shown[placementId] = view;
            ready.Remove(placementId);
            listener?.onAdImpressed(placementId, ATSDKAPI.callbackInfo);
        }

        public void cleanAdView(string placementId, ATNativeAdView view)
        {
            shown.Remove(placementId);
        }
    }

    public interface ATRewardedVideoListener
    {
        void onRewardedVideoAdLoaded(string placementId);
        void onRewardedVideoAdLoadFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo);
        void onReward(string placementId, ATCallbackInfo callbackInfo);
    }

    public class ATRewardedVideo : ATAdBase<ATRewardedVideoListener>
    {
        public static readonly ATRewardedVideo Instance = new ATRewardedVideo();
        public readonly Dictionary<string, Dictionary<string, object>> settings = new Dictionary<string, Dictionary<string, object>>();
        public Dictionary<string, string> lastLoadExtra;
        public Dictionary<string, string> lastShowExtra;

        public void addsetting(string placementId, Dictionary<string, object> setting) { settings[placementId] = setting; }

        public void loadVideoAd(string placementId, Dictionary<string, string> extra)
        {
            lastLoadExtra = extra;
            Load(placementId, l => l.onRewardedVideoAdLoaded(placementId), l => l.onRewardedVideoAdLoadFail(placementId, "-1", "empty placement id"));
        }

        public void showAd(string placementId)
        {
            showAd(placementId, null);
        }

        /// <summary>
        /// This stub plays nothing: start, reward, end and close with isReward true all fire inside
        /// this call, even for a placement that never loaded, whereas the AnyThink SDK sends them
        /// as the video plays and the user closes it.
        /// </summary>
        public void showAd(string placementId, Dictionary<string, string> extra)
        {
            lastShowExtra = extra;
            ready.Remove(placementId);
            ATCallbackInfo info = ATSDKAPI.callbackInfo;
            listener?.onRewardedVideoAdPlayStart(placementId, info);
            listener?.onReward(placementId, info);
            listener?.onRewardedVideoAdPlayEnd(placementId, info);
            listener?.onRewardedVideoAdPlayClosed(placementId, true, info);
        }

        public void cleanAd(string placementId) { ready.Remove(placementId); }
    }

    public interface ATInterstitialAdListener
    {
        void onInterstitialAdClick(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdClose(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdEndPlayingVideo(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdFailedToPlayVideo(string placementId, string code, string message);
        void onInterstitialAdLoad(string placementId);
        void onInterstitialAdLoadFail(string placementId, string code, string message);
        void onInterstitialAdShow(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdStartPlayingVideo(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdFailedToShow(string placementId);
    }

    public class ATInterstitialAd : ATAdBase<ATInterstitialAdListener>
    {
        public static readonly ATInterstitialAd Instance = new ATInterstitialAd();
        public Dictionary<string, string> lastShowExtra;

        public void loadInterstitialAd(string placementId, Dictionary<string, string> extra)
        {
            Load(placementId, l => l.onInterstitialAdLoad(placementId), l => l.onInterstitialAdLoadFail(placementId, "-1", "empty placement id"));
        }

        public bool hasInterstitialAdReady(string placementId) { return hasAdReady(placementId); }

        public void showInterstitialAd(string placementId)
        {
            showInterstitialAd(placementId, null);
        }

        /// <summary>
        /// Only the show callback fires here; unlike the AnyThink SDK, this stub never reports a
        /// click or a close for an interstitial.
        /// </summary>
        public void showInterstitialAd(string placementId, Dictionary<string, string> extra)
        {
            lastShowExtra = extra;
            ready.Remove(placementId);
            listener?.onInterstitialAdShow(placementId, ATSDKAPI.callbackInfo);
        }
    }

    public interface ATBannerAdListener
    {
        void onAdAutoRefresh(string placementId, ATCallbackInfo callbackInfo);
        void onAdAutoRefreshFail(string placementId, string code, string message);
        void onAdClick(string placementId, ATCallbackInfo callbackInfo);
        void onAdClose(string placementId);
        void onAdCloseButtonTapped(string placementId, ATCallbackInfo callbackInfo);
        void onAdImpress(string placementId, ATCallbackInfo callbackInfo);
        void onAdLoad(string placementId);
        void onAdLoadFail(string placementId, string code, string message);
    }

    public class ATBannerAdLoadingExtra
    {
        public const string kATBannerAdLoadingExtraBannerAdSizeStruct = "banner_ad_size_struct";
        public const string kATBannerAdLoadingExtraAdaptiveWidth = "adaptive_width";
        public const string kATBannerAdLoadingExtraAdaptiveOrientation = "adaptive_orientation";
        public const int kATBannerAdLoadingExtraAdaptiveOrientationPortrait = 1;
        public const string kATBannerAdShowingPisitionBottom = "bottom";
    }

    public class ATBannerAd : ATAdBase<ATBannerAdListener>
    {
        public static readonly ATBannerAd Instance = new ATBannerAd();
        /// <summary>Where each placement's banner shows: a position name or an ATRect; absent when hidden.</summary>
        public readonly Dictionary<string, object> shown = new Dictionary<string, object>();

        public void loadBannerAd(string placementId, Dictionary<string, object> extra)
        {
            Load(placementId, l => l.onAdLoad(placementId), l => l.onAdLoadFail(placementId, "-1", "empty placement id"));
        }

        public void showBannerAd(string placementId, string position) { Show(placementId, position); }
        public void showBannerAd(string placementId, ATRect rect) { Show(placementId, rect); }
        public void showBannerAd(string placementId) { Show(placementId, ""); }

        /// <summary>
        /// The banner is only recorded here, even when it never loaded, and no view appears on
        /// screen.
        /// </summary>
        void Show(string placementId, object where)
        {
            shown[placementId] = where;
            listener?.onAdImpress(placementId, ATSDKAPI.callbackInfo);
        }

        public void hideBannerAd(string placementId) { shown.Remove(placementId); }

        public void cleanBannerAd(string placementId)
        {
            shown.Remove(placementId);
            ready.Remove(placementId);
        }
    }
}
