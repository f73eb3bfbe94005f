// The platform SDK jobs: LocalSDKInterface on the Android activity stand-in, and sdk.SDKManager from Lua.
using System;
using System.IO;
using System.Text;
using sdk;
using sdk.local;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives LocalSDKInterface against the activity's call log and SDKManager through the Lua state;
/// statics and the log outlive each test, so every test puts back what it changes.
/// </summary>
public class SdkTests
{
    public SdkTests()
    {
        // xUnit builds a new instance for each test, so this runs before every test: the Lua state
        // exists and the log holds only that test's calls.
        Host.Lua();
        AndroidJavaClass.currentActivity.calls.Clear();
    }

    [Fact]
    public void LocalSdkForwardsEachCallToTheActivity()
    {
        LocalSDKInterface local = new LocalSDKInterface(new GameObject("sdkhost"));
        // init passes the host object's name to the activity and adds a LocalSDKListener to that
        // object, which the check further down reads.
        local.init();
        local.login();
        CommonOrderInfo order = new CommonOrderInfo { goodsID = "g", goodsName = "n", goodsDesc = "d", quantifier = "q", cpOrderID = "o",
            callbackUrl = "c", extrasParams = "e", price = 6.5f, amount = 13f, count = 2 };
        CommonGameRoleInfo role = new CommonGameRoleInfo { serverName = "sn", serverID = "si", gameRoleName = "rn", gameRoleID = "ri",
            gameRoleBalance = "rb", vipLevel = "v", gameRoleLevel = "l", partyName = "p" };
        // Only the pay with both order and role reaches the activity; a null order or a null role
        // records nothing.
        local.pay(order, role);
        local.pay(null, role);
        local.pay(order, null);
        // SharePictrue passes three more numbers, 640, 1136 and 1024, after the two given.
        local.SharePictrue("pic", true);
        local.ShareMutilPic(1, "d", "1", "2", "3", "4", "5", "6");
        local.Share(new CommonShareInfo { shareUrl = "u", title = "t", description = "d", iconUrl = "i", isToFriend = true });
        // Share(null) records no call.
        local.Share(null);
        // hasPermission asks the activity, which answers false here.
        Assert.False(local.hasPermission("cam"));
        local.requestPermission("cam", "why");
        // Of the six values only the name and the first three numbers are passed on.
        local.InitCSJBannerExpress("c", 1, 2, 3, 4, 5);
        local.ReqNextCSJBanner(1.5f, 2f);
        local.InitGDTRewardVideo("a", "b", "c");
        local.LoadKSVideo("k");
        local.SavePref("a", "s");
        local.PreloadAD(1, 2);
        // Width 0 and a null share param are the activity's answers, unlike the defaults used when
        // there is no activity.
        Assert.Equal(0f, local.MADFeedGetWidth());
        Assert.Null(local.GetShareParam());
        local.MADVideoCheckSwitch(true, false);
        // Floats print as 6.5, 13 or 1.5 and bools as True or False.
        Assert.Equal(new[]
        {
            "setUnityGameObjectName(sdkhost)", "requestWXLogin()",
            "requestPay(g,n,d,q,o,c,e,6.5,13,2,sn,si,rn,ri,rb,v,l,p)",
            "SharePictrue(pic,True,640,1136,1024)", "ShareMutilPic(1,d,1,2,3,4,5,6)", "ShareWebPage(u,t,d,i,True)",
            "hasPermission(cam)", "requestPermission(cam,why)", "InitCSJBannerExpress(c,1,2,3)", "ReqNextCSJBanner(1.5,2)",
            "InitGDTRewardVideo(a,b,c)", "LoadKSVideo(k)", "savePref(a,s)", "preloadAD(1,2)", "MADFeedGetWidth()", "GetShareParam()",
            "MADVideoCheckSwitch(True,False)",
        }, AdTests.Calls());
        Assert.NotNull(GameObject.Find("sdkhost").GetComponent<LocalSDKListener>());

        // logout and exit are expected to reach the Lua globals Logout and ShowExitDialog defined
        // here.
        Host.Run("loggedOut, exitShown = false, false function Logout() loggedOut = true end function ShowExitDialog() exitShown = true end");
        local.logout();
        local.exit();
        Assert.Equal(true, Host.Run("return loggedOut and exitShown"));
    }

    [Fact]
    public void WithNoActivityEachCallGivesItsDefault()
    {
        AndroidJavaObject activity = AndroidJavaClass.currentActivity;
        // With no current activity, init logs that it is null, each call falls back to a fixed
        // default, and nothing reaches the saved activity; finally puts it back for the other
        // tests.
        AndroidJavaClass.currentActivity = null;
        try
        {
            LocalSDKInterface local = new LocalSDKInterface(new GameObject("noactivity"));
            Assert.Contains("current activity is null", Host.Log(local.init));
            local.login();
            local.pay(new CommonOrderInfo(), new CommonGameRoleInfo());
            local.MADLoadFeed();
            Assert.True(local.hasPermission("cam"));
            Assert.False(local.moveCSJBannerY(1f));
            Assert.False(local.MADIsVideoReady());
            Assert.Equal(1.78f, local.MADFeedGetWidth());
            Assert.Equal(1f, local.MADFeedGetHeight());
            Assert.Equal("", local.GetShareParam());
            Assert.Equal("", local.GetSafeSession());
            Assert.Empty(activity.calls);
        }
        finally
        {
            AndroidJavaClass.currentActivity = activity;
        }
    }

    [Fact]
    public void LuaReadsWritesAndCallsSdkManager()
    {
        // Clearing the login ip and port makes IsTaiJiDunLoginServer start out false.
        LocalSDKInterface._taijidun_login_ip = null;
        LocalSDKInterface._taijidun_login_port = 0;
        // For each of the 46 fields the chunk writes a differing value of the same kind: 'w' plus
        // the name for strings, 7 for numbers, the negation otherwise; it counts the writes that
        // read back equal and then restores the old value.
        object fields = Host.Run(@"
            local M = sdk.SDKManager
            local names = {'bInited','hasShareParam','bUpdateServreTimedOut','bLoadSDKManagerSuccess','bAppStore','Q_ID','S_QID',
              'CurSDK','APKName','url_paths','LuaHotScriptURL','VersionXMLUrl','VersionDownloadUrl','CacheDownloadUrl','PVPDownloadUrl',
              'PVPUploadUrl','PackageDownloadUrl','PackageDownloadWeb','VideoReportUrl','LoginPort','LoginUrl','AutoLoginUrl',
              'FastLoginURL','SaveLastLoginServerURL','AccountLoginURL','AccountRegistURL','AccountBindURL','ResetPasswordURL',
              'VerificationCodeURL','ShareWebURL','SharePicURL','ChongZhiUrlForLua','FriendGroupInviteURL','ChongZhiUrl','NoticeUrl',
              'BaiduTokenUrl','ShangHuUrl','AudioUpUrl','AudioSaveUrl','ServerListUrl','ChongZhiCallbackUrl','NoticeStrUrl',
              'ActivesListUrl','_toolSDKInited','_commonSDKInited','ADUrl'}
            local count = 0
            for _, n in ipairs(names) do
              local v = M[n]
              local new = type(v) == 'string' and 'w' .. n or type(v) == 'number' and 7 or not v
              M[n] = new
              if M[n] == new then count = count + 1 end
              M[n] = v
            end
            return count");
        Assert.Equal(46L, fields);
        // url_paths must be restored, as the next chunk loads from it.
        Assert.Equal("url.xml", SDKManager.url_paths);

        // loadCallback should get true for url.xml and false for missing.xml. Pay is called with a
        // colon, takes the goods id first and fills both order and role fields from one table;
        // fields left out print empty.
        Host.Run(@"
            loads = {}
            sdk.SDKManager.loadCallback = function(ok) table.insert(loads, ok) end
            sdk.SDKManager.LoadUrlXml()
            sdk.SDKManager.url_paths = 'missing.xml'
            sdk.SDKManager.LoadUrlXml()
            sdk.SDKManager.url_paths = 'url.xml'
            sdk.SDKManager.GetConfig()
            sdk.SDKManager:Pay('gold', {goodsName = 'Gold', price = 6, amount = 6.5, count = 1, serverName = 's1', gameRoleID = 'r1'})");
        Assert.Equal(true, Host.Run("return loads[1] == true and loads[2] == false"));
        Assert.Equal("http://127.0.0.1/versionxmlurl", SDKManager.VersionXMLUrl);
        Assert.Equal(9000, SDKManager.LoginPort);
        // These values are in place after the chunk's loads and GetConfig.
        Assert.Equal(("local", "game.apk", 1, true), (SDKManager.CurSDK, SDKManager.APKName, SDKManager.Q_ID, SDKManager.bInited));
        Assert.Equal(new[] { "requestPay(gold,Gold,,,,,,6,6.5,1,s1,,,r1,,,,)" }, AdTests.Calls());

        Assert.Equal(true, Host.Run("return sdk.SDKManager.isAppStoreVersion() == false and sdk.SDKManager.IsOfficialPay()"));
        // Platform and THIRD_PARTY_SDK are set and then put back: on iPhone with a third-party SDK
        // the build counts as App Store and not official pay.
        Application.platform = RuntimePlatform.IPhonePlayer;
        ClientDefine.THIRD_PARTY_SDK = true;
        Assert.Equal(true, Host.Run("return sdk.SDKManager.isAppStoreVersion() and not sdk.SDKManager.IsOfficialPay()"));
        Application.platform = RuntimePlatform.LinuxPlayer;
        ClientDefine.THIRD_PARTY_SDK = false;

        Assert.Equal(false, Host.Run("return sdk.SDKManager.IsTaiJiDunLoginServer()"));
        // The message is ip|port|kind: kind 'game' sets the game ip and port 9001 without making a
        // login server, and 'login' sets login port 9002, after which the check holds.
        SDKManager.getInstance().gameObject.SendMessage("OnTaiJiDunIPAndPort", "127.0.0.1|9001|game");
        Assert.Equal(false, Host.Run("return sdk.SDKManager.IsTaiJiDunLoginServer()"));
        SDKManager.getInstance().gameObject.SendMessage("OnTaiJiDunIPAndPort", "127.0.0.1|9002|login");
        Assert.Equal(true, Host.Run("return sdk.SDKManager.IsTaiJiDunLoginServer()"));
        Assert.Equal(("127.0.0.1", 9001, 9002), (LocalSDKInterface._taijidun_ip, LocalSDKInterface._taijidun_port, LocalSDKInterface._taijidun_login_port));
        // The log lists only this request after the previous read; 9000 is the LoginPort read from
        // url.xml.
        Host.Run("sdk.SDKManager.RequestTaiJiDunLoginIpPort()");
        Assert.Equal(new[] { "GetTaiJiDunIPAndPort(127.0.0.1,9000,3,login)" }, AdTests.Calls());

        Assert.Equal("file://" + Application.persistentDataPath + "/a/b.txt", Host.Run("return sdk.SDKManager.GetSaveUrl('a/b.txt')"));
        Assert.Same(SDKManager.getInstance().CommonSDKInterface, Host.Run("return sdk.SDKManager.CommonSDKInterface"));
        // Calling the class table from Lua builds a new SDKManager, separate from the one
        // getInstance returns.
        object made = Host.Run("return sdk.SDKManager()");
        Assert.IsType<SDKManager>(made);
        Assert.NotSame(SDKManager.getInstance(), made);
    }

    [Fact]
    public void VersionCheckOpensTheDownloadPageForANewerVersion()
    {
        int served = 0;
        // The local server answers each path with a version file whose VERSION_CODE is the path
        // without its leading slash, and gives no answer at all for /hold.
        string host = Host.Serve(path =>
        {
            served++;
            return path == "/hold" ? ((int, byte[])?)null : (200, Encoding.UTF8.GetBytes("<version><VERSION_CODE>" + path.Substring(1) + "</VERSION_CODE></version>"));
        });
        // Both URLs are saved and put back in finally, along with the timeout flag.
        string web0 = SDKManager.PackageDownloadWeb, xml0 = SDKManager.VersionXMLUrl;
        SDKManager.PackageDownloadWeb = "http://127.0.0.1/package";
        try
        {
            // One above the client's VERSION_CODE counts as newer, so the download page is opened.
            SDKManager.VersionXMLUrl = host + "/" + (ClientDefine.VERSION_CODE + 1);
            string log = Host.Log(() =>
            {
                Host.Run("sdk.SDKManager.ToCheckVersion()");
                Host.Until(() => served == 1);
                // This wait's condition never holds, so it runs to its limit of 30 and the reply
                // is handled before the log is read.
                Host.Until(() => false, 30);
            });
            Assert.Contains("OpenURL http://127.0.0.1/package", log);

            // The same version as the client opens nothing.
            SDKManager.VersionXMLUrl = host + "/" + ClientDefine.VERSION_CODE;
            log = Host.Log(() =>
            {
                SDKManager.ToCheckVersion();
                Host.Until(() => served == 2);
                Host.Until(() => false, 30);
            });
            Assert.DoesNotContain("OpenURL", log);

            // With _DoNotCheckVersion set no request is sent, so served stays at 2.
            ClientDefine._DoNotCheckVersion = true;
            SDKManager.ToCheckVersion();
            Host.Frames(3);
            Assert.Equal(2, served);
            ClientDefine._DoNotCheckVersion = false;

            // /hold never answers; after 5 s the timeout flag is still clear, after 11 s it is
            // set.
            SDKManager.VersionXMLUrl = host + "/hold";
            SDKManager.ToCheckVersion();
            Host.Frames(5, 1f);
            Assert.False(SDKManager.bUpdateServreTimedOut);
            Host.Frames(6, 1f);
            Assert.True(SDKManager.bUpdateServreTimedOut);
        }
        finally
        {
            SDKManager.PackageDownloadWeb = web0;
            SDKManager.VersionXMLUrl = xml0;
            SDKManager.bUpdateServreTimedOut = false;
        }
    }
}
