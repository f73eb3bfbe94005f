// The ad jobs: through the TopOn stand-in, each event reaching Lua's AdManager:TopOnCallBack, and
// through the fallback, each call reaching the Android activity.
using System;
using System.Collections.Generic;
using System.Linq;
using AnyThinkAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so the constructor resets the shared static ad
/// settings before every test and Dispose puts back the ones the tests change.
/// </summary>
public class AdTests : IDisposable
{
    public AdTests()
    {
        // Makes the Lua state on first use; the next chunk needs AdManager to already exist in it.
        Host.Lua();
        // Each call made as a method on AdManager appends "msg|p" to adMsgs; calls with any other
        // self are dropped.
        Host.Run("adMsgs = {} function AdManager:TopOnCallBack(msg, p) if self == AdManager then table.insert(adMsgs, msg .. '|' .. p) end end");
        // Messages left by another test go first, one a frame.
        Host.Frames(60);
        // Empties what those frames delivered, so Messages sees only this test's events.
        Host.Run("adMsgs = {}");
        AndroidJavaClass.currentActivity.calls.Clear();
        TopOnAdManager.isTopOn = true;
        TopOnAdManager.timeOut = 30;
        // These two fields are the JSON held in Info, and network_placement_id "p" is the
        // reward_name expected in the video report.
        ATSDKAPI.callbackInfo = new ATCallbackInfo { network_firm_id = 1, network_placement_id = "p" };
    }

    /// <summary>
    /// Sets the statics back to the values the constructor uses and empties the report URL, so a
    /// test that changes them cannot leak into the next one.
    /// </summary>
    public void Dispose()
    {
        TopOnAdManager.isTopOn = true;
        TopOnAdManager.timeOut = 30;
        TopOnAdManager.intervalT = 30;
        TopOnAdManager.isSendGdt = false;
        sdk.SDKManager.VideoReportUrl = "";
    }

    /// <summary>The messages Lua got since the last call.</summary>
    static string[] Messages()
    {
        // Reads and clears adMsgs in one chunk, so no message is counted twice; an empty list
        // gives "", which the RemoveEmptyEntries split turns into no entries.
        object all = Host.Run("local s = table.concat(adMsgs, '\\n') adMsgs = {} return s");
        return ((string)all).Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Formats each recorded call as Key(values joined by commas), e.g. "MADShowFeed(2)", then
    /// clears every call, including those the name filter left out.
    /// </summary>
    public static string[] Calls(string name = null)
    {
        string[] calls = AndroidJavaClass.currentActivity.calls.Where(c => name == null || c.Key == name)
            .Select(c => c.Key + "(" + string.Join(",", c.Value) + ")").ToArray();
        AndroidJavaClass.currentActivity.calls.Clear();
        return calls;
    }

    /// <summary>
    /// Placed in onShow as a string value, so its quotes are escaped with Replace where it is
    /// expected.
    /// </summary>
    const string Info = "{\"network_firm_id\":1,\"network_placement_id\":\"p\"}";

    [Fact]
    public void FeedLoadsShowsAndHides()
    {
        TopOnAdManager.initFeed("feed1");
        TopOnAdManager.loadFeed(960, 600);
        // Loading shows at once, while ready and the onLoaded message only come after frames run.
        Assert.True(TopOnAdManager.isFeedLoading());
        Assert.False(TopOnAdManager.isFeedReady());
        Host.Frames(3);
        Assert.False(TopOnAdManager.isFeedLoading());
        Assert.True(TopOnAdManager.isFeedReady());
        TopOnAdManager.showFeed(30, 90, 640, 350);
        ATNativeItemProperty parent = ATNativeAd.Instance.shown["feed1"].config.parentProperty;
        Assert.Equal((30, 90, 640, 350), (parent.x, parent.y, parent.width, parent.height));
        Assert.Equal(180, ATNativeAd.Instance.shown["feed1"].config.titleProperty.width);
        // Hiding takes the entry out of shown and, by the expected list, sends no message.
        TopOnAdManager.hideFeed();
        Assert.False(ATNativeAd.Instance.shown.ContainsKey("feed1"));
        Host.Frames(2);
        // onLoaded carries no info here; onShow carries the callback info as an escaped JSON
        // string; the trailing |0 is the p argument.
        Assert.Equal(new[]
        {
            "{\"func\":\"onLoaded\",\"type\":1,\"paramStr\":\"feed1\"}|0",
            "{\"func\":\"onShow\",\"type\":1,\"paramStr\":\"feed1\",\"info\":\"" + Info.Replace("\"", "\\\"") + "\"}|0",
        }, Messages());
        Assert.Equal(1f, TopOnAdManager.feddGetWidth());

        // With timeOut 0, the test expects loadFeed to leave the feed not loading.
        TopOnAdManager.timeOut = 0;
        TopOnAdManager.loadFeed();
        Assert.False(TopOnAdManager.isFeedLoading());
    }

    [Fact]
    public void VideoLoadsShowsAndReportsTheChosenEvent()
    {
        TopOnAdManager.initVideo("video1", "scene1");
        TopOnAdManager.setParam("u1", "x1");
        TopOnAdManager.loadVideo();
        // setParam's two values reach the load extras under UserId and UserExtraData.
        Assert.Equal(new Dictionary<string, string> { { "UserId", "u1" }, { "UserExtraData", "x1" } }, ATRewardedVideo.Instance.lastLoadExtra);
        Assert.Equal(13, ATRewardedVideo.Instance.settings["video1"].Count);
        Host.Frames(3);
        Assert.True(TopOnAdManager.isVideoReady());
        Assert.False(TopOnAdManager.isVideoLoading());
        Assert.Equal("{\"isLoading\":false,\"isReady\":true}", TopOnAdManager.getVideoInfo());
        Assert.Equal(new[] { "{\"func\":\"onLoaded\",\"type\":2,\"paramStr\":\"video1\",\"info\":\"{\\\"isLoading\\\":false,\\\"isReady\\\":true}\"}|0" }, Messages());

        sdk.SDKManager.VideoReportUrl = "http://127.0.0.1/report";
        TopOnAdManager.showVideo();
        Assert.Equal("scene1", ATRewardedVideo.Instance.lastShowExtra["Scenario"]);
        // Events arrive one a frame, so after one frame a single message is waiting and three more
        // follow.
        Host.Frames(1);
        Assert.Single(Messages());
        Host.Frames(3);
        Assert.Equal(new[] { "onRewardVerify", "onVideoComplete", "onClose" }, Messages().Select(m => m.Split('"')[3]).ToArray());
        // The body takes user_id and extra from setParam and reward_name from
        // network_placement_id.
        Assert.Equal(new[] { "SendCheckRequest(http://127.0.0.1/report,{\"user_id\":\"u1\",\"extra\":\"x1\",\"adsType\":1,\"reward_name\":\"p\"})" }, Calls());

        // With sendType 3 a report is sent; with 2 none goes out for firm ids 15 or 8 until
        // isSendGdt is set, and none at all once the URL is empty.
        TopOnAdManager.sendType = 3;
        TopOnAdManager.showVideo();
        Assert.Single(Calls("SendCheckRequest"));
        TopOnAdManager.sendType = 2;
        ATSDKAPI.callbackInfo.network_firm_id = 15;
        TopOnAdManager.showVideo();
        ATSDKAPI.callbackInfo.network_firm_id = 8;
        TopOnAdManager.showVideo();
        Assert.Empty(Calls("SendCheckRequest"));
        TopOnAdManager.isSendGdt = true;
        TopOnAdManager.showVideo();
        Assert.Single(Calls("SendCheckRequest"));
        sdk.SDKManager.VideoReportUrl = "";
        TopOnAdManager.showVideo();
        Assert.Empty(Calls("SendCheckRequest"));

        // An empty scene leaves the show extras null rather than giving an empty Scenario.
        TopOnAdManager.initVideo("video1", "");
        TopOnAdManager.showVideo();
        Assert.Null(ATRewardedVideo.Instance.lastShowExtra);
        TopOnAdManager.cleanVideo();
        Assert.False(TopOnAdManager.isVideoReady());
    }

    [Fact]
    public void InterstitialLoadsAndShows()
    {
        TopOnAdManager.initInterAd("inter1", "scene2");
        TopOnAdManager.loadInter();
        Assert.True(TopOnAdManager.isInterLoading());
        Host.Frames(3);
        Assert.False(TopOnAdManager.isInterLoading());
        Assert.True(TopOnAdManager.isInterReady());
        Assert.Equal("{\"isLoading\":false,\"isReady\":true}", TopOnAdManager.getInterInfo());
        TopOnAdManager.showInter();
        Assert.Equal("scene2", ATInterstitialAd.Instance.lastShowExtra["Scenario"]);
        Host.Frames(2);
        string[] msgs = Messages();
        Assert.StartsWith("{\"func\":\"onLoaded\",\"type\":3,\"paramStr\":\"inter1\"", msgs[0]);
        Assert.StartsWith("{\"func\":\"onShow\",\"type\":3,\"paramStr\":\"inter1\"", msgs[1]);

        TopOnAdManager.timeOut = 0;
        TopOnAdManager.loadInter();
        Assert.False(TopOnAdManager.isInterLoading());
    }

    [Fact]
    public void BannerLoadsShowsMovesHidesAndGoes()
    {
        TopOnAdManager.initBanner("banner1", 960);
        TopOnAdManager.loadBanner(960, 150);
        Assert.True(TopOnAdManager.isBannerLoading());
        Assert.False(TopOnAdManager.isBannerReady());
        Host.Frames(3);
        Assert.True(TopOnAdManager.isBannerReady());
        TopOnAdManager.showBanner();
        Assert.Equal("bottom", ATBannerAd.Instance.shown["banner1"]);
        Assert.False(TopOnAdManager.isBannerReady());
        // showBannerWithPos replaces the "bottom" placement with an ATRect of the four values.
        TopOnAdManager.showBannerWithPos(1, 2, 3, 4);
        Assert.Equal(new ATRect(1, 2, 3, 4, true), ATBannerAd.Instance.shown["banner1"]);
        TopOnAdManager.hideBanner();
        Assert.False(ATBannerAd.Instance.shown.ContainsKey("banner1"));
        TopOnAdManager.reshowBanner();
        Assert.Equal("", ATBannerAd.Instance.shown["banner1"]);
        TopOnAdManager.removeBanner();
        Assert.False(ATBannerAd.Instance.shown.ContainsKey("banner1"));
        // onLoaded, then one onShow each from showBanner, showBannerWithPos and reshowBanner; hide
        // and remove add none.
        Host.Frames(4);
        Assert.Equal(new[] { "onLoaded", "onShow", "onShow", "onShow" },
            Messages().Select(m => m.Split('"')[3]).ToArray());

        TopOnAdManager.timeOut = 0;
        TopOnAdManager.loadBanner();
        Assert.False(TopOnAdManager.isBannerLoading());
    }

    [Fact]
    public void SdkSettingsReachTheSdkAndAnEmptyPlacementFails()
    {
        TopOnAdManager.initSDK("app1", "key1", "p1", "ch1", true);
        Assert.Equal(("app1", "ch1", true), (ATSDKAPI.appId, ATSDKAPI.channel, ATSDKAPI.logDebug));
        TopOnAdManager.initCustomMap("{\"a\":\"1\",\"b\":2}");
        // Values become strings, so the number 2 reads back as "2".
        Assert.Equal(new Dictionary<string, string> { { "a", "1" }, { "b", "2" } }, ATSDKAPI.customMap);
        // Text that does not parse leaves customMap empty.
        TopOnAdManager.initCustomMap("{level:12");
        Assert.Empty(ATSDKAPI.customMap);
        TopOnAdManager.setCustomDataForPlacementID("{\"c\":\"3\"}", "feed9");
        Assert.Equal("3", ATSDKAPI.placementCustomData["feed9"]["c"]);
        TopOnAdManager.setChannel("ch2");
        Assert.Equal("ch2", ATSDKAPI.channel);
        // With isTopOn set, nothing goes to the Android activity.
        Assert.Empty(Calls("SetPostUrl"));

        TopOnAdManager.initFeed("");
        TopOnAdManager.loadFeed();
        Host.Frames(3);
        // An empty placement id gives onLoadError with code "-1" and leaves the feed not loading.
        Assert.Equal(new[] { "{\"func\":\"onLoadError\",\"type\":1,\"code\":\"-1\",\"paramStr\":\"\",\"message\":\"empty placement id\"}|0" }, Messages());
        Assert.False(TopOnAdManager.isFeedLoading());
    }

    [Fact]
    public void WithoutTopOnEachCallReachesTheActivity()
    {
        // With isTopOn off, each call is expected at the activity in call order; return values are
        // ignored here.
        TopOnAdManager.isTopOn = false;
        // Shows up as the last argument of MADInitBanner, while feed, video and interstitial get
        // 30.
        TopOnAdManager.intervalT = 45;
        sdk.SDKManager.VideoReportUrl = "http://127.0.0.1/report";
        TopOnAdManager.initSDK("app1", "key1", "p1", "ch1", false);
        TopOnAdManager.initFeed("f");
        TopOnAdManager.loadFeed();
        TopOnAdManager.showFeed(1, 2, 3, 4);
        TopOnAdManager.hideFeed();
        TopOnAdManager.isFeedReady();
        TopOnAdManager.isFeedLoading();
        TopOnAdManager.feddGetWidth();
        TopOnAdManager.feddGetHeight();
        TopOnAdManager.initVideo("v", "s");
        TopOnAdManager.setParam("u2", "x2");
        TopOnAdManager.loadVideo();
        TopOnAdManager.showVideo();
        TopOnAdManager.isVideoReady();
        TopOnAdManager.isVideoLoading();
        TopOnAdManager.initInterAd("i", "s");
        TopOnAdManager.loadInter();
        TopOnAdManager.showInter();
        TopOnAdManager.isInterReady();
        TopOnAdManager.isInterLoading();
        TopOnAdManager.initBanner("b", 960);
        TopOnAdManager.loadBanner(960, 150);
        TopOnAdManager.showBanner();
        TopOnAdManager.showBannerWithPos(1, 7, 3, 4);
        TopOnAdManager.removeBanner();
        TopOnAdManager.hideBanner();
        TopOnAdManager.reshowBanner();
        TopOnAdManager.isBannerReady();
        TopOnAdManager.isBannerLoading();
        // Without TopOn the video info is an empty string, not the JSON seen in the TopOn test.
        Assert.Equal("", TopOnAdManager.getVideoInfo());
        // The MADShowFeed and second MADShowBanner arguments are the y values given;
        // MADShowBanner(150) is the height from loadBanner; MADLoadVideo puts the extra before the
        // user id.
        Assert.Equal(new[]
        {
            "SetPostUrl(http://127.0.0.1/report,2)",
            "MADInitFeed(1,f,30)", "MADLoadFeed()", "MADShowFeed(2)", "MADRemoveFeed()", "MADIsFeedReady()", "MADIsFeedLoading()",
            "MADFeedGetWidth()", "MADFeedGetHeight()",
            "MADInitVideo(2,v,30)", "MADLoadVideo(x2,u2)", "MADShowVideo(u2)", "MADIsVideoReady()", "MADIsVideoLoading()",
            "MADInitInterAd(3,i,30)", "MADLoadInter()", "MADShowInter()", "MADIsInterReady()", "MADIsInterLoading()",
            "MADInitBanner(4,b,45)", "MADLoadBanner()", "MADShowBanner(150)", "MADShowBanner(7)", "MADRemoveBanner()",
            "MADHideBanner()", "MADReshowBanner()", "MADBannerIsReady()", "MADBannerLoading()",
        }, Calls());
    }
}
