/*
 * Owns the game's platform SDK object and its global settings. Awake builds a LocalSDKInterface
 * and calls its init, and the static helpers reach it through getInstance. LoadUrlXml fills public
 * static fields by reflection from url.xml and reports through loadCallback. GetConfig fills
 * CurSDK, APKName, Q_ID and S_QID from the ini file at ClientDefine.IniPath. ToCheckVersion
 * fetches VersionXMLUrl, which only LoadUrlXml sets here, so LoadUrlXml must run before it. Pay
 * turns a Hashtable into the order and role objects that the SDK's pay takes.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using UnityEngine;
using Utils;
using sdk.local;

namespace sdk
{
    /// <summary>
    /// Holds the platform SDK (CommonSDKInterface, made in Awake), the server URLs read from
    /// url.xml and the SDK settings read from ClientDefine.ini.
    /// </summary>
    public class SDKManager : Singleton<SDKManager>
    {
        /// <summary>
        /// LoadUrlXml passes bLoadSDKManagerSuccess to it.
        /// </summary>
        public delegate void delegateLoadComplete(bool success);

        /// <summary>
        /// GetConfig sets this once it has read the ini file, whether or not the SDKManager section
        /// was found.
        /// </summary>
        public static bool bInited = false;
        public static bool hasShareParam = false;
        /// <summary>
        /// CheckVersion clears this when it starts and sets it only when 10 seconds pass without an
        /// answer; a request error leaves it false.
        /// </summary>
        public static bool bUpdateServreTimedOut = false;
        /// <summary>
        /// False while LoadUrlXml runs, and true only when every element of the file has been read.
        /// </summary>
        public static bool bLoadSDKManagerSuccess = false;
        public static bool bAppStore = false;
        public static int Q_ID = 0;
        public static int S_QID = 0;
        public static string CurSDK = "";
        public static string APKName = "";
        /// <summary>Relative to streamingAssetsPath unless rooted.</summary>
        public static string url_paths = "url.xml";
        /// <summary>
        /// LoadUrlXml can set this and every other public static field of the class, not only the
        /// URLs, from the url.xml element with the same name, case included; for example
        /// &lt;LoginPort&gt;8000&lt;/LoginPort&gt; gives the int 8000.
        /// </summary>
        public static string LuaHotScriptURL = "";
        public static string VersionXMLUrl = "";
        public static string VersionDownloadUrl = "";
        public static string CacheDownloadUrl = "";
        public static string PVPDownloadUrl = "";
        public static string PVPUploadUrl = "";
        public static string PackageDownloadUrl = "";
        public static string PackageDownloadWeb = "";
        public static string VideoReportUrl = "";
        public static int LoginPort = 0;
        public static string LoginUrl = "";
        public static string AutoLoginUrl = "";
        public static string FastLoginURL = "";
        public static string SaveLastLoginServerURL = "";
        public static string AccountLoginURL = "";
        public static string AccountRegistURL = "";
        public static string AccountBindURL = "";
        public static string ResetPasswordURL = "";
        public static string VerificationCodeURL = "";
        public static string ShareWebURL = "";
        public static string SharePicURL = "";
        public static string ChongZhiUrlForLua = "";
        public static string FriendGroupInviteURL = "";
        public static string ChongZhiUrl = "";
        public static string NoticeUrl = "";
        public static string BaiduTokenUrl = "";
        public static string ShangHuUrl = "";
        public static string AudioUpUrl = "";
        public static string AudioSaveUrl = "";
        public static string ServerListUrl = "";
        public static string ChongZhiCallbackUrl = "";
        public static string NoticeStrUrl = "";
        public static string ActivesListUrl = "";
        public static bool _toolSDKInited = false;
        public static bool _commonSDKInited = false;
        public static string ADUrl = "";

        /// <summary>
        /// LoadUrlXml calls this once at its end, on success or failure; null skips the call.
        /// </summary>
        public delegateLoadComplete loadCallback;

        /// <summary>
        /// Set only in Awake. Unity runs Awake inside the AddComponent call in getInstance, so the
        /// property is set before getInstance returns.
        /// </summary>
        public ISDKCommonInterfce CommonSDKInterface { get; private set; }

        void Awake()
        {
            CommonSDKInterface = new LocalSDKInterface(gameObject);
            CommonSDKInterface.init();
        }

        /// <summary>
        /// Each element of the XML names a static field and holds its value. A missing or broken
        /// file gives loadCallback(false).
        /// </summary>
        public void LoadUrlXml()
        {
            // Path.Combine returns url_paths unchanged when it is rooted.
            string path = Path.Combine(Application.streamingAssetsPath, url_paths);
            // Cleared first so that a failure partway through reports false.
            bLoadSDKManagerSuccess = false;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    // A name that matches no public static field, such as a private field or a
                    // comment node's "#comment", gives null and the node is skipped.
                    FieldInfo field = typeof(SDKManager).GetField(node.Name, BindingFlags.Public | BindingFlags.Static);
                    // A value that cannot be converted, such as "abc" for LoginPort, throws and
                    // ends the loop: fields set by earlier elements keep their new values, later
                    // ones are not read, and the load reports false.
                    if (node is XmlElement && field != null)
                        field.SetValue(null, Convert.ChangeType(node.InnerText.Trim(), field.FieldType, CultureInfo.InvariantCulture));
                }
                // Reached only when the file has loaded and every element has converted.
                bLoadSDKManagerSuccess = true;
            }
            catch (Exception e)
            {
                LogSys.LogError("LoadUrlXml " + path + ": " + e.Message);
            }
            if (loadCallback != null)
                loadCallback(bLoadSDKManagerSuccess);
        }

        /// <summary>
        /// Reads section [SDKManager] of ClientDefine.ini.
        /// </summary>
        public void GetConfig()
        {
            // QuanoRia_INIParser and its GetOneSection are used as they stand.
            QuanoRia_INIParser parser = new QuanoRia_INIParser();
            parser.Open(ClientDefine.IniPath);
            System.Collections.Generic.Dictionary<string, string> section = parser.GetOneSection("SDKManager");
            // With no section, all four fields keep their values.
            if (section != null)
            {
                string value;
                // A key that is absent leaves its field unchanged.
                if (section.TryGetValue("CurSDK", out value)) CurSDK = value;
                if (section.TryGetValue("APKName", out value)) APKName = value;
                // TryParse writes its out argument even when it fails, so "x" sets Q_ID to 0
                // rather than leaving the old value.
                if (section.TryGetValue("Q_ID", out value)) int.TryParse(value, out Q_ID);
                if (section.TryGetValue("S_QID", out value)) int.TryParse(value, out S_QID);
            }
            // Set even when the section was missing.
            bInited = true;
        }

        /// <summary>
        /// The order's goodsID is productID; its other fields and the role's come from the keys of
        /// the same names.
        /// </summary>
        public void Pay(string productID, Hashtable hashData)
        {
            // Fill runs first and goodsID is set afterwards, so a "goodsID" key in hashData is
            // overwritten; for example {"price": "6", "gameRoleID": "1001"} gives order.price 6f
            // and role.gameRoleID "1001".
            CommonOrderInfo order = Fill(new CommonOrderInfo(), hashData);
            order.goodsID = productID;
            CommonGameRoleInfo role = Fill(new CommonGameRoleInfo(), hashData);
            CommonSDKInterface.pay(order, role);
        }

        /// <summary>
        /// Copies each public field of T whose name is a key of hashData with a non-null value,
        /// converting with the invariant culture so that "6.5" becomes 6.5f on any device locale. A
        /// value that cannot be converted throws out of Pay.
        /// </summary>
        static T Fill<T>(T info, Hashtable hashData)
        {
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                if (hashData.ContainsKey(field.Name) && hashData[field.Name] != null)
                    field.SetValue(info, Convert.ChangeType(hashData[field.Name], field.FieldType, CultureInfo.InvariantCulture));
            }
            return info;
        }

        public static bool isAppStoreVersion()
        {
            // True on any iPhone player build; bAppStore does not take part.
            return Application.platform == RuntimePlatform.IPhonePlayer;
        }

        public static bool IsOfficialPay()
        {
            return !ClientDefine.THIRD_PARTY_SDK;
        }

        public static bool IsTaiJiDunLoginServer()
        {
            // Both parts come from LocalSDKListener when a reply's param is "login"; a port that
            // did not parse is stored as 0, which gives false here.
            return !string.IsNullOrEmpty(LocalSDKInterface._taijidun_login_ip) && LocalSDKInterface._taijidun_login_port != 0;
        }

        public static void RequestTaiJiDunLoginIpPort()
        {
            getInstance().CommonSDKInterface.GetTaiJiDunIPAndPort(ClientDefine.LOGIN_SERVER_IP, ClientDefine.LOGIN_SERVER_PORT, 3, "login");
        }

        public static string GetSaveUrl(string path)
        {
            return "file://" + Application.persistentDataPath + "/" + path;
        }

        /// <summary>
        /// Opens PackageDownloadWeb when the server's VERSION_CODE is above ours. No answer within 10
        /// seconds sets bUpdateServreTimedOut.
        /// </summary>
        public static void ToCheckVersion()
        {
            if (ClientDefine._DoNotCheckVersion)
                return;
            // The coroutine runs on the singleton's component, so destroying that GameObject stops
            // the check.
            getInstance().StartCoroutine(getInstance().CheckVersion());
        }

        IEnumerator CheckVersion()
        {
            bUpdateServreTimedOut = false;
            WWW www = new WWW(VersionXMLUrl);
            // Time.time is scaled, so while Time.timeScale is 0 the deadline never passes and the
            // wait ends only when the request finishes.
            float endTime = Time.time + 10f;
            while (!www.isDone && Time.time < endTime)
                yield return null;
            // On timeout the coroutine ends without reading the response.
            if (!www.isDone)
            {
                bUpdateServreTimedOut = true;
                yield break;
            }
            // An error is logged but does not set bUpdateServreTimedOut.
            if (!string.IsNullOrEmpty(www.error))
            {
                LogSys.LogError("ToCheckVersion " + VersionXMLUrl + ": " + www.error);
                yield break;
            }
            XmlDocument doc = new XmlDocument();
            // Text that is not XML throws here; Unity logs the exception and the coroutine stops.
            doc.LoadXml(www.text);
            // "//VERSION_CODE" finds the first element of that name anywhere in the document.
            XmlNode code = doc.SelectSingleNode("//VERSION_CODE");
            int version;
            // A server code of 12 against a ClientDefine.VERSION_CODE of 11 opens the page; an
            // equal or lower code, a missing element or text that is not an integer does nothing.
            if (code != null && int.TryParse(code.InnerText.Trim(), out version) && version > ClientDefine.VERSION_CODE)
                Application.OpenURL(PackageDownloadWeb);
        }
    }
}
