#if UNITY_IOS
using System.Runtime.InteropServices;
#endif
using Utils;

namespace object_c
{
    /// <summary>
    /// The bridge to the iOS payment plug-in. Off iOS there are no lost orders: each call only logs.
    /// </summary>
    public class ObjectCCallback
    {
#if UNITY_IOS
        [DllImport("__Internal")]
        public static extern void IOSPay_GetLostOrder();

        [DllImport("__Internal")]
        public static extern void IOSPay_DelOrderNum(string order);
#else
        public static void IOSPay_GetLostOrder()
        {
            LogSys.Log("IOSPay_GetLostOrder: no iOS payment plug-in");
        }

        public static void IOSPay_DelOrderNum(string order)
        {
            LogSys.Log("IOSPay_DelOrderNum " + order + ": no iOS payment plug-in");
        }
#endif
    }
}
