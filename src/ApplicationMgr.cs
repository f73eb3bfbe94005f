using System.IO;
using UnityEngine;
using SLua;
using assetloader;

/// <summary>
/// The start: reads the client's settings, creates the Lua state with the bind list, the SDK
/// manager and the ad manager, loads the asset paths and runs the game's Lua entry.
/// </summary>
public class ApplicationMgr : MonoBehaviour
{
    void Awake()
    {
        ClientDefine.InitFromIni();
        new LuaSvr();
        LuaSvr.mainState.bind(BindCustom.GetBindList());
        Utils.Singleton<sdk.SDKManager>.getInstance();
        AssetSingleton<AssetLoaderMgr>.getInstance().LoadPathData();
        SpriteAtlasTools.getInstance().StartLoadAtlas();
        gameObject.AddComponent<TopOnAdManager>();
        LuaSvr.mainState.doFile(Path.Combine(Application.streamingAssetsPath, "lua/main.lua"));
    }

    /// <summary>
    /// The platform's back or exit request: Lua shows the dialog.
    /// </summary>
    public static void showExitDialog()
    {
        UI.Controller.UIManager.CallLuaFuncCall("ShowExitDialog");
    }
}
