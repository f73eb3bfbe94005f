using UnityEngine;
using Utils;

namespace sdk.local
{
    /// <summary>
    /// The object the Java side sends its answers to, by the GameObject's name.
    /// </summary>
    public class LocalSDKListener : MonoBehaviour
    {
        /// <summary>
        /// msg is "ip|port|param". Param "login" gives the login server's address, any other the
        /// game server's.
        /// </summary>
        public void OnTaiJiDunIPAndPort(string msg)
        {
            string[] parts = msg.Split('|');
            if (parts.Length < 3)
            {
                LogSys.LogError("OnTaiJiDunIPAndPort: bad message " + msg);
                return;
            }
            int port;
            int.TryParse(parts[1], out port);
            if (parts[2] == "login")
            {
                LocalSDKInterface._taijidun_login_ip = parts[0];
                LocalSDKInterface._taijidun_login_port = port;
            }
            else
            {
                LocalSDKInterface._taijidun_ip = parts[0];
                LocalSDKInterface._taijidun_port = port;
            }
        }
    }
}
