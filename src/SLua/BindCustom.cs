using System;

namespace SLua
{
    /// <summary>
    /// The bind list handed to the Lua state: one reg for each Lua_* binding.
    /// </summary>
    public class BindCustom
    {
        public static Action<IntPtr>[] GetBindList()
        {
            Action<IntPtr>[] list =
            {
                Lua_BezierMove.reg,
                Lua_BezierMoveTwo.reg,
                Lua_ClientDefine.reg,
                Lua_DragEvent.reg,
                Lua_MouseEventMono.reg,
                Lua_TabViewScroll.reg,
                Lua_LabelRunning2.reg,
                Lua_BattlePVPRecord.reg,
                Lua_Monkey.reg,
                Lua_SpriteRenderSlider.reg,
                Lua_sdk_SDKManager.reg,
            };
            return list;
        }
    }
}
