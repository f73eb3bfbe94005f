using System.IO;
using UnityEngine;
using SLua;

/// <summary>
/// The start: creates the Lua state with the bind list and runs the game's Lua entry.
/// </summary>
public class ApplicationMgr : MonoBehaviour
{
    void Awake()
    {
        new LuaSvr();
        LuaSvr.mainState.bind(BindCustom.GetBindList());
        LuaSvr.mainState.doFile(Path.Combine(Application.streamingAssetsPath, "lua/main.lua"));
    }
}
