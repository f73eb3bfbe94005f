using System.IO;
using UnityEngine;
using SLua;
using assetloader;

/// <summary>
/// The start: reads the client's settings, creates the Lua state with the bind list, loads the
/// asset paths and runs the game's Lua entry.
/// </summary>
public class ApplicationMgr : MonoBehaviour
{
    void Awake()
    {
        ClientDefine.InitFromIni();
        new LuaSvr();
        LuaSvr.mainState.bind(BindCustom.GetBindList());
        AssetSingleton<AssetLoaderMgr>.getInstance().LoadPathData();
        SpriteAtlasTools.getInstance().StartLoadAtlas();
        LuaSvr.mainState.doFile(Path.Combine(Application.streamingAssetsPath, "lua/main.lua"));
    }
}
