/*
 * Bridges game-side SDK calls to methods on the current Android activity through Unity's JNI
 * wrapper. The constructor attaches a LocalSDKListener to a GameObject and keeps that object's
 * name. init then fetches the activity from com.unity3d.player.UnityPlayer and passes that name to
 * it. Nearly every other member follows one pattern: if init has not stored an activity, return
 * quietly or give a fixed fallback value; otherwise call the Java method named in the string with
 * the arguments forwarded unchanged. So init must run first, and until it succeeds the login, pay,
 * sharing, permission and ad calls do nothing. exit and logout instead go to game-side helpers.
 */
using UnityEngine;
using SLua;
using System.Security.Cryptography;
using Utils;
using DG.Tweening;


namespace sdk.local
{
    /// <summary>
    /// CustomLuaClass is SLua's marker for generating Lua bindings, so Lua scripts can call these
    /// overrides as well as C# code.
    /// </summary>
    [CustomLuaClass]
    public class LocalSDKInterface : ISDKCommonInterfce
    {
        public static string _taijidun_ip;
        public static int _taijidun_port = 0;

        public static string _taijidun_login_ip;
        public static int _taijidun_login_port = 0;

		/// <summary>
		/// Handle to the Android activity, set only by init. Every method that calls into Java
		/// checks it for null first, so a failed or skipped init turns those calls into silent
		/// no-ops instead of exceptions.
		/// </summary>
		private AndroidJavaObject _javaMainActivity;
        /// <summary>
        /// Listener component created in the constructor. It lives on the same GameObject whose
        /// name init sends to the activity.
        /// </summary>
        LocalSDKListener _listenerImpl;
        /// <summary>
        /// Name captured once at construction as a string, so renaming the GameObject later does
        /// not change what init sends.
        /// </summary>
        string _goName = "";

        /// <summary>
        /// AddComponent adds a new LocalSDKListener each time. Constructing this class twice with
        /// the same object therefore leaves two listener components on it.
        /// </summary>
        public LocalSDKInterface(GameObject go)
        {
            _listenerImpl = go.AddComponent<LocalSDKListener>();
            _goName = go.name;
        }

        /// <summary>
        /// Does not check the activity, so the exit dialog from ApplicationMgr is requested even
        /// when init never stored one.
        /// </summary>
        public override void exit()
        {
            ApplicationMgr.showExitDialog();
        }

        /// <summary>
        /// Reads the static currentActivity field of UnityPlayer. Calling init again repeats the
        /// lookup and overwrites the stored handle, so a later call can recover from an earlier
        /// null.
        /// </summary>
        public override void init()
        {
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                _javaMainActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
            if (_javaMainActivity == null)
            {
                // On this path the name is never sent and the handle stays null, so every later
                // bridge call returns early.
                LogSys.LogError("setListener error, current activity is null");
                return;
            }
            // Only reached with a non-null activity. It passes the name captured in the
            // constructor, which ties the Java side to the GameObject holding the listener.
            _javaMainActivity.Call("setUnityGameObjectName", _goName);

        }

        /// <summary>
        /// Returns nothing, so this method reports neither success nor failure of the
        /// requestWXLogin call.
        /// </summary>
        public override void login()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
			_javaMainActivity.Call("requestWXLogin");
        }

        public override void loginByAppleId()
        {

        }

        /// <summary>
        /// Handled by UtilTools.Logout alone; the activity is not called, so it runs with or
        /// without init.
        /// </summary>
        public override void logout()
        {
            UtilTools.Logout();
        }

        /// <summary>
        /// Drops the request silently when the activity, the order or the role is null, so the
        /// caller gets no signal that nothing was sent.
        /// </summary>
        public override void pay(CommonOrderInfo orderInfo, CommonGameRoleInfo roleInfo)
        {
            if(_javaMainActivity == null)
            {
                return;
            }
            if (orderInfo == null || roleInfo == null)
            {
                return;
            }
            // Flattens both objects into eighteen positional arguments. Unity builds the Java
            // signature from the C# argument types, so their order and types must match requestPay
            // exactly. price, amount and count are turned into strings by concatenation with an
            // empty string; for example, an int price of 6 is sent as "6". The other fields are
            // passed as they are.
            _javaMainActivity.Call("requestPay", orderInfo.goodsID, orderInfo.goodsName, orderInfo.goodsDesc,
                orderInfo.quantifier, orderInfo.cpOrderID, orderInfo.callbackUrl, orderInfo.extrasParams, orderInfo.price + "",
                orderInfo.amount + "", orderInfo.count + "", roleInfo.serverName, roleInfo.serverID,
                roleInfo.gameRoleName, roleInfo.gameRoleID, roleInfo.gameRoleBalance, roleInfo.vipLevel,
                roleInfo.gameRoleLevel, roleInfo.partyName
            );

        }

        public override void updateRoleInfo(CommonGameRoleInfo roleInfo, bool bIsCreatRole) { }

        /// <summary>
        /// Forwards the flag, the description and six image strings in fixed slots. The Java method
        /// name keeps the spelling ShareMutilPic, and it must match exactly.
        /// </summary>
        public override void ShareMutilPic(int flag, string desc, string img1, string img2, string img3, string img4, string img5, string img6)
        {
            if(_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ShareMutilPic", flag, desc, img1, img2, img3, img4, img5, img6);
        }

        public override void SharePictrue(string path, bool isShareToWeChatMoments)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            // Besides the path and the moments flag, this always sends the fixed integers 640,
            // 1136 and 1024 as trailing arguments, so callers cannot change them.
            _javaMainActivity.Call("SharePictrue", path, isShareToWeChatMoments, 640, 1136, 1024);
        }

        /// <summary>
        /// A missing activity and a null shareInfo both end the call without sharing. Otherwise the
        /// five fields go out in one ShareWebPage call, with isToFriend last.
        /// </summary>
        public override void Share(CommonShareInfo shareInfo)
        {
            if(_javaMainActivity == null)
            {
                return;
            }
            if(shareInfo == null)
            {
                return;
            }
            _javaMainActivity.Call("ShareWebPage", shareInfo.shareUrl, shareInfo.title, shareInfo.description, shareInfo.iconUrl, shareInfo.isToFriend);
        }

        public override void InitWeChat()
        {
            if(_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitWeChat");
        }

        /// <summary>
        /// AppId and PartnerId are forwarded in that order, with no check here for null or empty
        /// values.
        /// </summary>
        public override void InitShangHu(string AppId, string PartnerId)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitShangHu", AppId, PartnerId);
        }

        /// <summary>
        /// Sends host, port, times and param to the activity and returns nothing. The static
        /// _taijidun fields above are not written by this method.
        /// </summary>
        public override void GetTaiJiDunIPAndPort(string host, int port, int times, string param)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("GetTaiJiDunIPAndPort", host, port, times, param);

        }

        /// <summary>
        /// Without an activity this reports true, so callers carry on as if the permission were
        /// granted. Otherwise the Java boolean is returned as it is.
        /// </summary>
        public override bool hasPermission(string permission)
        {
            if (_javaMainActivity == null)
            {
                return true;
            }
            return _javaMainActivity.Call<bool>("hasPermission", permission);
        }

        /// <summary>
        /// Returns nothing, so the user's answer to the request is not reported through this
        /// method.
        /// </summary>
        public override void requestPermission(string permission, string rationString)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("requestPermission", permission, rationString);
        }

        /// <summary>
        /// First of the CSJ calls. Each of them forwards to the activity method of the same name,
        /// so the order they run in is left to the caller and the Java side.
        /// </summary>
        public override void InitCSJ(string appId)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitCSJ", appId);
        }

        public override void SavePref(string appId, string splashCodeId)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            // The Java method here is savePref in lower camel case, unlike the name of this
            // override.
            _javaMainActivity.Call("savePref", appId, splashCodeId);
        }


        /// <summary>
        /// The values go positionally as three ints and then two strings. None are range-checked
        /// here, so a zero or negative size reaches Java unchanged.
        /// </summary>
        public override void InitCSJRewardVideo(int width, int height, int cachedCount, string codeId, string userId)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitCSJRewardVideo", width, height, cachedCount, codeId, userId);
        }

        public override void ShowCSJRewardVideo()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ShowCSJRewardVideo");
        }



        public override void InitCSJBannerExpress(string codeId, int reqAdCount, int acceptWidth, int acceptHeight, int left = 0, int top = 0)
        {
            if (_javaMainActivity == null)
            {
                return;
            }

            _javaMainActivity.Call("InitCSJBannerExpress", codeId, reqAdCount, acceptWidth, acceptHeight);
        }

        /// <summary>
        /// The sizes are floats here, while InitCSJBannerExpress takes ints. Because the C# types
        /// set the Java parameter types, the two calls use different signatures.
        /// </summary>
        public override void ReqNextCSJBanner(float width, float height)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ReqNextCSJBanner", width, height);
        }


        public override void ShowCSJBanner(float left, float top)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ShowCSJBanner", left, top);
        }

        public override void HideCSJBanner()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("HideCSJBanner");
        }

		/// <summary>
		/// Returns false when there is no activity; otherwise the boolean comes straight from Java.
		/// </summary>
		public override bool moveCSJBannerY(float top)
		{
			if (_javaMainActivity == null)
			{
				return false;
			}
			return _javaMainActivity.Call<bool>("moveCSJBannerY", top);
		}

		public override void InitCSJInteractionExpress(string codeId, float width, float height)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitCSJInteractionExpress", codeId, width, height);
        }

        public override void ShowCSJInteractionExpress()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ShowCSJInteractionExpress");
        }

        public override void ReloadCSJInteractionExpress()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ReloadCSJInteractionExpress");
        }

        /// <summary>
        /// reqAdCount is forwarded as an int with no lower or upper bound applied here.
        /// </summary>
        public override void InitCSJFeed(string codeId, int reqAdCount)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitCSJFeed", codeId, reqAdCount);
        }

        public override void ShowCSJFeed(float left, float top)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ShowCSJFeed", left, top);
        }

        public override void HideCSJFeed()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("HideCSJFeed");
        }

        public override void LoadCSJFeed()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("LoadCSJFeed");
        }

		/// <summary>
		/// Most GDT calls mirror the CSJ ones: they check the activity and forward under the same
		/// method name, and only their argument lists differ.
		/// </summary>
		public override void InitGDT(string appId)
		{
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitGDT",appId);
        }

        public override void SaveGDTPref(string appId, string splashCodeId)
        {
        }


        /// <summary>
        /// Takes exactly three code ids in fixed slots, the same shape as InitCSJRewardVideoCode
        /// below.
        /// </summary>
        public override void InitGDTRewardVideo(string codeId1, string codeId2, string codeId3)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitGDTRewardVideo", codeId1, codeId2, codeId3);
        }

        public override void PreloadGDTADs()
        {
        }

        public override void ShowGDTRewardVideo()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ShowGDTRewardVideo");
        }


        public override void InitGDTBannerExpress(string codeId)
        {
            if (_javaMainActivity == null)
            {
                return;
            }

            _javaMainActivity.Call("InitGDTBannerExpress", codeId);
        }


        public override void ReqNextGDTBanner()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ReqNextGDTBanner");
        }

        public override void ShowGDTBanner(float left, float top)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ShowGDTBanner", left, top);
        }

        public override void HideGDTBanner()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("HideGDTBanner");
        }

        /// <summary>
        /// Returns false when there is no activity; otherwise it returns the Java result, just like
        /// moveCSJBannerY.
        /// </summary>
        public override bool moveGDTBannerY(float top)
        {
            if (_javaMainActivity == null)
            {
                return false;
            }
            return _javaMainActivity.Call<bool>("moveGDTBannerY", top);
        }

        public override void InitGDTInteractionExpress(string codeId)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitGDTInteractionExpress", codeId);
        }


        public override void ShowGDTInteractionExpress()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ShowGDTInteractionExpress");
        }

        /// <summary>
        /// Same (string, int) shape as InitCSJFeed, so the two feed setups take matching arguments.
        /// </summary>
        public override void InitGDTFeed(string codeId, int reqAdCount)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitGDTFeed", codeId, reqAdCount);
        }


        public override void ShowGDTFeed(float left, float top)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ShowGDTFeed", left, top);
        }


        public override void HideGDTFeed()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("HideGDTFeed");
        }

        public override void LoadGDTFeed()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("LoadGDTFeed");
        }

        public override void ReloadGDTInteractionExpress()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ReloadGDTInteractionExpress");
        }


        /// <summary>
        /// Gives an empty string when there is no activity, so an empty result can mean either no
        /// activity or an empty value from Java.
        /// </summary>
        public override string GetShareParam()
        {
            if (_javaMainActivity == null)
            {
                return "";
            }
            return _javaMainActivity.Call<string>("GetShareParam");
        }

        /// <summary>
        /// Forwards appKey and then AppName. Like LoadKSVideo and ShowKSVideo below, it returns
        /// when the Java call returns and reports no load result.
        /// </summary>
        public override void InitKSVideo(string appKey, string AppName)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitKSVideo",appKey, AppName);
        }
       
        public override void LoadKSVideo(string codeId)
        {
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("LoadKSVideo", codeId);
		}

        public override void ShowKSVideo()
        {
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("ShowKSVideo");
		}

        public override void OnRegister()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("OnRegister");
        }

        /// <summary>
        /// Three code strings are sent in fixed order, with no check for null or duplicate values.
        /// </summary>
        public override void InitCSJRewardVideoCode(string code1, string code2, string code3)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitCSJRewardVideoCode", code1, code2, code3);
        }

        public override void InitCSJFullVideo(int width, int height, int cachedCount, string codeId)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("InitCSJFullVideo", width, height, cachedCount, codeId);
        }

        public override void ShowCSJFullVideo()
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("ShowCSJFullVideo");
        }

        /// <summary>
        /// idx and cachedCount are forwarded untouched; no bounds check is made on this side.
        /// </summary>
        public override void AddCSJRewardVideo(int cachedCount, string codeId, int idx)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("AddCSJRewardVideo", cachedCount, codeId, idx);
        }

        /// <summary>
        /// Same slot style as AddCSJRewardVideo but without a cache count, so only the code id and
        /// idx reach Java.
        /// </summary>
        public override void AddGDTRewardVideo(string codeId, int idx)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("AddGDTRewardVideo", codeId, idx);
        }

        /// <summary>
        /// Calls preloadAD in lower camel case. type and idx are plain ints and are not checked
        /// here.
        /// </summary>
        public override void PreloadAD(int type, int idx)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("preloadAD", type, idx);
        }

        /// <summary>
        /// Passes url and body to the activity. Any response is not returned through this method.
        /// </summary>
        public override void SendCheckRequest(string url, string body)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("SendCheckRequest", url, body);
        }

        #region new multi ad sdk
        /// <summary>
        /// The MAD calls cover feed, video, inter and banner ads, each with Init, Load and Show
        /// plus ready and loading queries. All of those boolean queries return false when there is
        /// no activity.
        /// </summary>
        public override void MADInitFeed(int vType, string codeId, int timeOut)
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADInitFeed", vType, codeId, timeOut);
		}

		public override void MADLoadFeed()
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADLoadFeed");
		}

		public override void MADShowFeed(int top)
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADShowFeed", top);
		}

		public override void MADRemoveFeed()
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADRemoveFeed");
		}

		public override bool MADIsFeedReady()
		{
			if (_javaMainActivity == null)
			{
				return false;
			}
			return _javaMainActivity.Call<bool>("MADIsFeedReady");
		}

		public override bool MADIsFeedLoading()
		{
			if (_javaMainActivity == null)
			{
				return false;
			}
			return _javaMainActivity.Call<bool>("MADIsFeedLoading");
		}

		/// <summary>
		/// Without an activity this returns 1.78, and MADFeedGetHeight returns 1. That is the same
		/// pair that GetFeedWidth and GetFeedHeight always return, so the fallback matches the
		/// fixed feed size.
		/// </summary>
		public override float MADFeedGetWidth()
		{
			if (_javaMainActivity == null)
			{
				return 1.78f;
			}
			return _javaMainActivity.Call<float>("MADFeedGetWidth");
		}

		public override float MADFeedGetHeight()
		{
			if (_javaMainActivity == null)
			{
				return 1f;
			}
			return _javaMainActivity.Call<float>("MADFeedGetHeight");
		}

		public override void MADInitVideo(int vType, string codeId, int timeOut)
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADInitVideo", vType, codeId, timeOut);
		}

		/// <summary>
		/// uuid and userid are sent only at load time. MADShowVideo does not reuse them.
		/// </summary>
		public override void MADLoadVideo(string uuid, string userid)
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADLoadVideo", uuid, userid);
		}

		public override void MADShowVideo()
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			// Sends TopOnAdManager.userId as read at call time, not the userid given to
			// MADLoadVideo, so the two can differ if that static changes between load and show.
			_javaMainActivity.Call("MADShowVideo", TopOnAdManager.userId);
		}

		public override bool MADIsVideoReady()
		{
			if (_javaMainActivity == null)
			{
				return false;
			}
			return _javaMainActivity.Call<bool>("MADIsVideoReady");
		}

		public override bool MADIsVideoLoading()
		{
			if (_javaMainActivity == null)
			{
				return false;
			}
			return _javaMainActivity.Call<bool>("MADIsVideoLoading");
		}

		public override void MADInitInterAd(int vType, string codeId, int timeOut)
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADInitInterAd", vType, codeId, timeOut);
		}

		public override void MADLoadInter()
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADLoadInter");
		}

		public override void MADShowInter()
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADShowInter");
		}

		public override bool MADIsInterReady()
		{
			if (_javaMainActivity == null)
			{
				return false;
			}
			return _javaMainActivity.Call<bool>("MADIsInterReady");
		}

		public override bool MADIsInterLoading()
		{
			if (_javaMainActivity == null)
			{
				return false;
			}
			return _javaMainActivity.Call<bool>("MADIsInterLoading");
		}

		/// <summary>
		/// The third argument is intervalT, where the other MAD init calls pass timeOut. All four
		/// share the (int, string, int) shape.
		/// </summary>
		public override void MADInitBanner(int vType, string codeId, int intervalT)
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADInitBanner", vType, codeId, intervalT);
		}

		public override void MADLoadBanner()
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADLoadBanner");
		}

		/// <summary>
		/// top is an int here, unlike the float positions used by the CSJ and GDT banners.
		/// </summary>
		public override void MADShowBanner(int top)
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADShowBanner", top);
		}

		public override void MADRemoveBanner()
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADRemoveBanner");
		}

		/// <summary>
		/// MADHideBanner, MADReshowBanner and MADRemoveBanner are separate Java calls. Which one to
		/// use after showing is up to the caller.
		/// </summary>
		public override void MADHideBanner()
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADHideBanner");
		}

		public override void MADReshowBanner()
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("MADReshowBanner");
		}

		public override bool MADBannerIsReady()
		{
			if (_javaMainActivity == null)
			{
				return false;
			}
			return _javaMainActivity.Call<bool>("MADBannerIsReady");
		}

		public override bool MADBannerLoading()
		{
			if (_javaMainActivity == null)
			{
				return false;
			}
			return _javaMainActivity.Call<bool>("MADBannerLoading");
		}

		/// <summary>
		/// url and step go straight to the activity without any validation here.
		/// </summary>
		public override void SetPostUrl(string url, int step)
		{
			if (_javaMainActivity == null)
			{
				return;
			}
			_javaMainActivity.Call("SetPostUrl", url, step);
		}

        /// <summary>
        /// Constant: it never asks the activity, even after init, unlike MADFeedGetWidth.
        /// </summary>
        public override float GetFeedWidth()
        {
            return 1.78f;
        }

        public override float GetFeedHeight()
        {
            return 1f;
        }

        #endregion

        public override void SetSafeSwitch(bool isOpen)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            // isOpen is passed as a boolean argument to SetSafeSwitch.
            _javaMainActivity.Call("SetSafeSwitch", isOpen);
        }

        /// <summary>
        /// Gives an empty string when there is no activity, so an empty session can also mean init
        /// never succeeded.
        /// </summary>
        public override string GetSafeSession()
        {
            if (_javaMainActivity == null)
            {
                return "";
            }
            return _javaMainActivity.Call<string>("GetSafeSession");
        }

        /// <summary>
        /// Two flags in fixed order, the GDT flag first and then the CSJ flag.
        /// </summary>
        public override void MADVideoCheckSwitch(bool isSendGdt, bool isSendCsj)
        {
            if (_javaMainActivity == null)
            {
                return;
            }
            _javaMainActivity.Call("MADVideoCheckSwitch", isSendGdt, isSendCsj);
        }
    }
}
