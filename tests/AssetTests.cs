// Settings, atlas, sound and image jobs, on files the tests write.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using assetloader;
using sound;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test points the Application paths at a fresh temp directory, and Dispose reloads path data
/// and ClientDefine from the real paths so the temp files do not reach later tests.
/// </summary>
public class AssetTests : IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor body, so these hold the paths from before the
    /// redirect.
    /// </summary>
    readonly string data0 = Application.dataPath, streaming0 = Application.streamingAssetsPath, persistent0 = Application.persistentDataPath;
    readonly string dir = Host.TempDir();

    public AssetTests()
    {
        Host.Lua();
        Application.dataPath = Path.Combine(dir, "data");
        Application.streamingAssetsPath = Path.Combine(dir, "streaming");
        Application.persistentDataPath = Path.Combine(dir, "persistent");
    }

    public void Dispose()
    {
        Application.dataPath = data0;
        Application.streamingAssetsPath = streaming0;
        Application.persistentDataPath = persistent0;
        // Must follow the path restore, or the loader and ClientDefine would keep reading the
        // deleted-with-test temp layout.
        AssetSingleton<AssetLoaderMgr>.getInstance().LoadPathData();
        ClientDefine.InitFromIni();
    }

    void Write(string path, string text)
    {
        // Creates the parent folders, so nested paths need no setup.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    [Fact]
    public void LuaReadsAndWritesClientDefine()
    {
        // Globals of C# types, so the chunk can assign them to ClientDefine fields of those types.
        Host.Set("greenTime", new DateTime(2021, 5, 6));
        Host.Set("sounds", new Dictionary<uint, uint> { { 7, 70 } });
        // Resets bInited so InitFromIni reads again, checks every listed field is reachable,
        // writes through the bindings, and tries a read-only field and a wrongly typed value under
        // pcall.
        object result = Host.Run(@"
            ClientDefine.bInited = false
            ClientDefine.InitFromIni()
            local names = {'bInited','PLAT_FORM_TYPE','IOS_GREEN_TIME','PROJECT_NAME','APP_NAME','LOCAL_PROGRAM_VERSION',
              'LOCAL_SOURCE_VERSION','VERSION_CODE','VERSION_SERVER_IP','LOGIN_SERVER_IP','LOGIN_SERVER_PORT','GAME_IN_DEVELOPING',
              'THIRD_PARTY_SDK','LUA_MODULE','heroSoundDic','EditorAuthor','PRE_NAME','SUF_NAME','PLATFORM_FLAG','isGreenPackage',
              'sTestID','sTestPassword','bEnableLog','iMessageType','_IsLoadResourcesFromCDN','_IsFirstUseStreamingAssets',
              '_OpenGuideFlag','_ShowGuideSwitch','_OpenVipPay','_OpenNotice','_DoNotCheckVersion','_LoginType'}
            for _, n in ipairs(names) do assert(ClientDefine[n] ~= nil, n) end
            local read = ClientDefine.bInited and ClientDefine.VERSION_CODE == 100 and ClientDefine.LOGIN_SERVER_IP == '127.0.0.1'
              and ClientDefine.PLAT_FORM_TYPE == 1 and ClientDefine.PROJECT_NAME == 'game' and ClientDefine.LUA_MODULE == true
            ClientDefine.VERSION_CODE = 200
            ClientDefine.APP_NAME = 5
            ClientDefine.PLATFORM_FLAG = 3
            ClientDefine._DoNotCheckVersion = true
            ClientDefine.IOS_GREEN_TIME = greenTime
            ClientDefine.heroSoundDic = sounds
            local ok1, e1 = pcall(function() ClientDefine.PLAT_FORM_TYPE = 2 end)
            local ok3 = pcall(function() ClientDefine.VERSION_CODE = 'x' end)
            return tostring(read) .. '|' .. tostring(ok1 or ok3) .. '|' .. e1");
        // The :18: is the Lua position of the ok1 pcall, counted from the empty first line after
        // the verbatim string opens, so adding a line above it changes the expected text.
        Assert.Equal("true|false|[string \"chunk\"]:18: ClientDefine.PLAT_FORM_TYPE is read-only", result);
        Assert.Equal(200, ClientDefine.VERSION_CODE);
        // A Lua number assigned to APP_NAME reads back as the string "5".
        Assert.Equal("5", ClientDefine.APP_NAME);
        Assert.Equal(3u, ClientDefine.PLATFORM_FLAG);
        Assert.True(ClientDefine._DoNotCheckVersion);
        Assert.Equal(new DateTime(2021, 5, 6), ClientDefine.IOS_GREEN_TIME);
        Assert.Equal(70u, ClientDefine.heroSoundDic[7]);
        // The failed write leaves the value from the ini in place.
        Assert.Equal(1, ClientDefine.PLAT_FORM_TYPE);
        // The test expects Lua to get back the same dictionary object it assigned.
        Assert.Equal(true, Host.Run("return ClientDefine.heroSoundDic == sounds"));
    }

    [Fact]
    public void IniParserReadsWritesAndKeepsSections()
    {
        string path = Path.Combine(dir, "a.ini");
        QuanoRia_INIParser ini = new QuanoRia_INIParser();
        // Opening a file that does not exist yet gives no sections rather than an error.
        ini.Open(path);
        Assert.Null(ini.GetOneSection("S"));
        ini.WriteValue("S", "k", "v");
        // The value keeps everything after the first "=", so "1=2" comes back whole.
        ini.WriteValue("T", "x", "1=2");
        ini.Close();
        // A comment and a second [S] block with spaces around "=" are added by hand; on reopen
        // both S blocks are expected merged and trimmed.
        File.AppendAllText(path, "; note\n[S]\nk2 = v2\n");
        ini = new QuanoRia_INIParser();
        ini.Open(path);
        Assert.Equal(new Dictionary<string, string> { { "k", "v" }, { "k2", "v2" } }, ini.GetOneSection("S"));
        Assert.Equal("1=2", ini.GetOneSection("T")["x"]);
    }

    [Fact]
    public void SpriteAtlasToolsSetsSpritesFromEachSource()
    {
        // Each atlas file lists its sprite names, one per line.
        Write(Path.Combine(Application.dataPath, "Resources/SpritAtlas/Common/res.spriteatlas"), "a\nb\n");
        Write(Path.Combine(Application.streamingAssetsPath, "SpritAtlas/Common/stream.spriteatlas"), "x\ny\n");
        Write(Path.Combine(Application.streamingAssetsPath, "SpritAtlas/Common/late.spriteatlas"), "z\n");
        AssetLoaderMgr loader = AssetSingleton<AssetLoaderMgr>.getInstance();
        loader.LoadPathData();
        SpriteAtlasTools tools = SpriteAtlasTools.getInstance();
        tools.Clear();
        Image img = new GameObject("img").AddComponent<Image>();
        Image other = new GameObject("other").AddComponent<Image>();

        // With this off, a Resources atlas sets the sprite at once.
        ClientDefine._IsFirstUseStreamingAssets = false;
        tools.SetSprite(img, "res", "a");
        Assert.Equal("a", img.sprite.name);
        tools.SetSprite(other, "missing", "a");
        Assert.Null(other.sprite);
        // The atlas stays cached after its first use, so deleting its file does not stop "b" from
        // being set.
        File.Delete(Path.Combine(Application.dataPath, "Resources/SpritAtlas/Common/res.spriteatlas"));
        tools.SetSprite(img, "res", "b");
        Assert.Equal("b", img.sprite.name);

        // Streaming atlases load over frames; of two requests on one image, the later sprite "y"
        // is the one that lands.
        ClientDefine._IsFirstUseStreamingAssets = true;
        tools.SetSprite(other, "stream", "x");
        tools.SetSprite(other, "stream", "y");
        Assert.Null(other.sprite);
        Host.Frames(2);
        Assert.Equal("y", other.sprite.name);
        // The bundle is not left loaded once the atlas has been read.
        Assert.False(asset.AssetManager.getInstance().isAssetbundleLoaded("SpritAtlas/Common/stream.spriteatlas"));
        // A newer sprite from a cached atlas stands when the atlas of an older request loads.
        tools.SetSprite(other, "late", "z");
        tools.SetSprite(other, "stream", "x");
        Host.Frames(2);
        Assert.Equal("x", other.sprite.name);

        // With the bundle already loaded, SetSprite after Clear works without frames; the refcount
        // is lowered after to balance this load.
        asset.AssetManager.getInstance().loadAssetAsync("SpritAtlas/Common/stream.spriteatlas", null);
        Host.Frames(1);
        tools.Clear();
        tools.SetSprite(img, "stream", "x");
        Assert.Equal("x", img.sprite.name);
        asset.AssetManager.getInstance().minusAssetbundleRefCount("SpritAtlas/Common/stream.spriteatlas", 1);

        SpriteAtlas got = null;
        // Without path data the atlas request gets no answer; after reloading, StartLoadAtlas is
        // expected to answer the request still waiting.
        loader.PathData = null;
        SpriteAtlasManager.atlasRequested("late", a => got = a);
        Host.Frames(2);
        Assert.Null(got);
        loader.LoadPathData();
        tools.StartLoadAtlas();
        Host.Frames(1);
        Assert.NotNull(got.GetSprite("z"));
        tools.Clear();
    }

    [Fact]
    public void SoundEffectPlaysFromStreamingAssetsOrResources()
    {
        Write(Path.Combine(Application.streamingAssetsPath, "hit.ogg"), "ogg");
        Write(Path.Combine(Application.streamingAssetsPath, "hit_en.ogg"), "ogg");
        Write(Path.Combine(Application.dataPath, "Resources/boom.ogg"), "ogg");
        // Needed so the files written into streaming assets can be found.
        AssetSingleton<AssetLoaderMgr>.getInstance().LoadPathData();
        QuanoRia_SoundEffect sfx = new GameObject("sfx").AddComponent<QuanoRia_SoundEffect>();
        Func<AudioSource[]> playing = () => sfx.gameObject.GetComponents<AudioSource>().Where(s => s.isPlaying).ToArray();

        sfx.Volume = 0.5f;
        sfx.Delay = 0.2f;
        // A streaming clip plays only after a frame runs, taking the volume and delay set before
        // Play.
        sfx.Play("hit");
        Assert.Empty(playing());
        Host.Frames(1);
        AudioSource hit = playing().Single();
        Assert.Equal(("hit", 0.5f, 0.2f), (hit.clip.name, hit.volume, hit.delay));

        sfx.Stop();
        sfx.Delay = 0f;
        // The suffix picks hit_en over hit; it is cleared after so later plays use plain names.
        ClientDefine.SUF_NAME = "_en";
        sfx.Play("hit");
        Host.Frames(1);
        Assert.Equal("hit_en", playing().Single().clip.name);
        ClientDefine.SUF_NAME = "";

        sfx.Stop();
        // Empty and unknown names play nothing.
        sfx.Play("");
        sfx.Play("nothing");
        Host.Frames(1);
        Assert.Empty(playing());
        // A Resources clip plays at once, with no frame needed.
        sfx.Play("boom", 5f);
        AudioSource held = playing().Single();
        Assert.Equal("boom", held.clip.name);
        // While 30 empty plays run, the held source keeps 0.5; after 60 frames of 0.1 s, 6 s and
        // past the 5 given, the same calls set it to 0.9.
        sfx.Volume = 0.9f;
        for (int i = 0; i < 30; i++)
            sfx.Play("");
        Assert.Equal(0.5f, held.volume);
        Host.Frames(60);
        for (int i = 0; i < 30; i++)
            sfx.Play("");
        Assert.Equal(0.9f, held.volume);

        sfx.Stop();
        sfx.Play("boom");
        // Mutes only the source playing boom; another source keeps 0.9 until CloseAllAudio zeros
        // them all.
        QuanoRia_SoundEffect.CloseAudio("boom");
        Assert.Equal(0f, playing().Single().volume);
        Assert.Contains(sfx.gameObject.GetComponents<AudioSource>(), s => s.volume == 0.9f);
        QuanoRia_SoundEffect.CloseAllAudio();
        Assert.All(sfx.gameObject.GetComponents<AudioSource>(), s => Assert.Equal(0f, s.volume));

        sfx.Stop();
        // One plays at once, two after 0.6 s and three, the count given, after 2.6 s.
        sfx.PlayLoop("boom", 3, 0.5f);
        Assert.Single(playing());
        Host.Frames(6, 0.1f);
        Assert.Equal(2, playing().Length);
        Host.Frames(20, 0.1f);
        Assert.Equal(3, playing().Length);
        sfx.Stop();

        // The pool goes with its object, and a new one plays on sources of its own.
        sfx.Play("boom", 5f);
        UnityEngine.Object.Destroy(sfx.gameObject);
        Host.Frames(1);
        sfx = new GameObject("sfx2").AddComponent<QuanoRia_SoundEffect>();
        sfx.Play("boom");
        sfx.Play("boom", 5f);
        Assert.Equal(2, playing().Length);
        UnityEngine.Object.Destroy(sfx.gameObject);
    }

    [Fact]
    public void ActivityImagesComeFromTheServerMemoryOrDisk()
    {
        byte[] png = { 137, 80, 78, 71, 1, 2, 3 };
        bool serving = true;
        // 200 with the bytes for the picture path while serving is true, otherwise 404.
        string host = Host.Serve(path => path == "/img/pic.png" && serving ? (200, png) : (404, new byte[0]));
        string url = host + "/img/pic.png";
        var got = new List<(int, Texture2D)>();
        QuanoRia_AsyncHttpUpDown.delegateOnDownTextureFinsh cb = (code, tex) => got.Add((code, tex));
        // Runs frames until n results arrive, then requires exactly n, so an extra callback also
        // fails.
        Func<int, bool> wait = n => Host.Until(() => got.Count >= n) && got.Count == n;
        ActivityImageDowloader dl = ActivityImageDowloader.getInstance();
        dl.InitData();
        dl.GetActivityTexture(url, cb);
        Assert.True(wait(1));
        // Code 0 means success here, and 1 is failure as seen below.
        Assert.Equal(0, got[0].Item1);
        Assert.Equal(png, got[0].Item2.EncodeToPNG());
        string saved = Path.Combine(Application.persistentDataPath, "ActivityImage");
        Assert.Equal(png, File.ReadAllBytes(Path.Combine(saved, "pic.png")));
        // The image is saved under ActivityImage and listed in the config as filename=url.
        Assert.Contains("pic.png=" + url, File.ReadAllText(Path.Combine(saved, "ActivityImageConfig.ini")));

        // No frames run, so the memory copy must reach the callback before the call returns.
        dl.GetActivityTexture(url, cb);
        Assert.Same(got[0].Item2, got[1].Item2);

        serving = false;
        ((Dictionary<string, Texture2D>)typeof(ActivityImageDowloader).GetField("savePicList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        dl.InitData();
        dl.GetActivityTexture(url, cb);
        Assert.True(wait(3));
        Assert.Equal(0, got[2].Item1);
        Assert.Equal(png, got[2].Item2.EncodeToPNG());

        dl.GetActivityTexture(host + "/img/gone.png", cb);
        Assert.True(wait(4));
        Assert.Equal((1, (Texture2D)null), got[3]);
        // An empty URL and one ending in "/" give no callback at all, so the count stays 4.
        dl.GetActivityTexture("", cb);
        dl.GetActivityTexture(url + "/", cb);
        Host.Frames(2);
        Assert.Equal(4, got.Count);
    }
}
