/*
 * Declares, as abstract members with no code of their own, all that the game asks of a platform
 * SDK: start-up and exit, account login and logout, payment, role reports, sharing, permissions, a
 * server address lookup, and video, banner, interstitial and feed ads. SDKManager builds a
 * LocalSDKInterface as the one it holds and calls init on it in Awake; its Pay and
 * RequestTaiJiDunLoginIpPort are the shown callers of pay and GetTaiJiDunIPAndPort. The ad members
 * are grouped by the prefixes CSJ, GDT, KS and MAD, and each group has Init members that take the
 * network's ids.
 */
namespace sdk
{
    /// <summary>
    /// What every platform's SDK glue offers the game: login, pay, share, permissions and the ad
    /// networks. SDKManager holds one as its CommonSDKInterface.
    /// </summary>
    public abstract class ISDKCommonInterfce
    {
        public abstract void exit();
        /// <summary>
        /// SDKManager.Awake calls this right after constructing LocalSDKInterface, so it runs
        /// before SDKManager.getInstance returns to its first caller.
        /// </summary>
        public abstract void init();
        public abstract void login();
        public abstract void loginByAppleId();
        public abstract void logout();
        /// <summary>
        /// SDKManager.Pay fills both objects from one Hashtable by field name and then sets goodsID
        /// to the product id; fields with no matching key keep null or zero, so an implementation
        /// can get a partly empty role.
        /// </summary>
        public abstract void pay(CommonOrderInfo orderInfo, CommonGameRoleInfo roleInfo);
        public abstract void updateRoleInfo(CommonGameRoleInfo roleInfo, bool bIsCreatRole);
        /// <summary>
        /// The signature fixes six image arguments, so a caller with fewer pictures still passes
        /// six values, img1 to img6.
        /// </summary>
        public abstract void ShareMutilPic(int flag, string desc, string img1, string img2, string img3, string img4, string img5, string img6);
        public abstract void SharePictrue(string path, bool isShareToWeChatMoments);
        public abstract void Share(CommonShareInfo shareInfo);
        public abstract void InitWeChat();
        public abstract void InitShangHu(string AppId, string PartnerId);
        /// <summary>
        /// RequestTaiJiDunLoginIpPort calls this with ClientDefine's login server host and port, 3
        /// for times and "login" for param. LocalSDKListener.OnTaiJiDunIPAndPort stores an
        /// "ip|port|param" reply whose param is "login" as the login server's address and any other
        /// as the game server's, and SDKManager.IsTaiJiDunLoginServer tests the login pair.
        /// </summary>
        public abstract void GetTaiJiDunIPAndPort(string host, int port, int times, string param);
        public abstract bool hasPermission(string permission);
        public abstract void requestPermission(string permission, string rationString);
        public abstract void InitCSJ(string appId);
        public abstract void SavePref(string appId, string splashCodeId);
        public abstract void InitCSJRewardVideo(int width, int height, int cachedCount, string codeId, string userId);
        public abstract void ShowCSJRewardVideo();
        /// <summary>
        /// Default arguments are taken from the type named at the call, so a call through this
        /// class gets 0 for left and top, whatever defaults an override declares.
        /// </summary>
        public abstract void InitCSJBannerExpress(string codeId, int reqAdCount, int acceptWidth, int acceptHeight, int left = 0, int top = 0);
        public abstract void ReqNextCSJBanner(float width, float height);
        public abstract void ShowCSJBanner(float left, float top);
        public abstract void HideCSJBanner();
        public abstract bool moveCSJBannerY(float top);
        public abstract void InitCSJInteractionExpress(string codeId, float width, float height);
        public abstract void ShowCSJInteractionExpress();
        public abstract void ReloadCSJInteractionExpress();
        public abstract void InitCSJFeed(string codeId, int reqAdCount);
        public abstract void ShowCSJFeed(float left, float top);
        public abstract void HideCSJFeed();
        public abstract void LoadCSJFeed();
        public abstract void InitGDT(string appId);
        public abstract void SaveGDTPref(string appId, string splashCodeId);
        public abstract void InitGDTRewardVideo(string codeId1, string codeId2, string codeId3);
        public abstract void PreloadGDTADs();
        public abstract void ShowGDTRewardVideo();
        public abstract void InitGDTBannerExpress(string codeId);
        public abstract void ReqNextGDTBanner();
        public abstract void ShowGDTBanner(float left, float top);
        public abstract void HideGDTBanner();
        public abstract bool moveGDTBannerY(float top);
        public abstract void InitGDTInteractionExpress(string codeId);
        public abstract void ShowGDTInteractionExpress();
        public abstract void InitGDTFeed(string codeId, int reqAdCount);
        public abstract void ShowGDTFeed(float left, float top);
        public abstract void HideGDTFeed();
        public abstract void LoadGDTFeed();
        public abstract void ReloadGDTInteractionExpress();
        public abstract string GetShareParam();
        public abstract void InitKSVideo(string appKey, string AppName);
        public abstract void LoadKSVideo(string codeId);
        public abstract void ShowKSVideo();
        public abstract void OnRegister();
        public abstract void InitCSJRewardVideoCode(string code1, string code2, string code3);
        public abstract void InitCSJFullVideo(int width, int height, int cachedCount, string codeId);
        public abstract void ShowCSJFullVideo();
        public abstract void AddCSJRewardVideo(int cachedCount, string codeId, int idx);
        public abstract void AddGDTRewardVideo(string codeId, int idx);
        public abstract void PreloadAD(int type, int idx);
        public abstract void SendCheckRequest(string url, string body);
        public abstract void MADInitFeed(int vType, string codeId, int timeOut);
        public abstract void MADLoadFeed();
        /// <summary>
        /// The MAD feed and banner are placed by an int top alone, while the CSJ and GDT show
        /// members take float left and top.
        /// </summary>
        public abstract void MADShowFeed(int top);
        public abstract void MADRemoveFeed();
        public abstract bool MADIsFeedReady();
        public abstract bool MADIsFeedLoading();
        public abstract float MADFeedGetWidth();
        public abstract float MADFeedGetHeight();
        public abstract void MADInitVideo(int vType, string codeId, int timeOut);
        public abstract void MADLoadVideo(string uuid, string userid);
        public abstract void MADShowVideo();
        public abstract bool MADIsVideoReady();
        public abstract bool MADIsVideoLoading();
        public abstract void MADInitInterAd(int vType, string codeId, int timeOut);
        public abstract void MADLoadInter();
        public abstract void MADShowInter();
        public abstract bool MADIsInterReady();
        public abstract bool MADIsInterLoading();
        public abstract void MADInitBanner(int vType, string codeId, int intervalT);
        public abstract void MADLoadBanner();
        public abstract void MADShowBanner(int top);
        public abstract void MADRemoveBanner();
        public abstract void MADHideBanner();
        public abstract void MADReshowBanner();
        public abstract bool MADBannerIsReady();
        public abstract bool MADBannerLoading();
        public abstract void SetPostUrl(string url, int step);
        public abstract float GetFeedWidth();
        public abstract float GetFeedHeight();
        public abstract void SetSafeSwitch(bool isOpen);
        public abstract string GetSafeSession();
        public abstract void MADVideoCheckSwitch(bool isSendGdt, bool isSendCsj);
    }
}
