/*
 * Holds client settings as static members and fills them from an ini file at start-up. InitFromIni
 * opens the file with QuanoRia_INIParser, and for each key in the ClientDefine section looks up a
 * public static field, then a public static property, of the same name; Parse turns the text into
 * that member's type. Keys matching no member are ignored, and bInited is set once the loop
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The client's settings. InitFromIni reads section [ClientDefine] of
/// StreamingAssets/ClientDefine.ini and sets each field that it names.
/// </summary>
public class ClientDefine : MonoBehaviour
{
    public static bool bInited = false;
    public static int PLAT_FORM_TYPE { get; private set; }
    public static DateTime IOS_GREEN_TIME = DateTime.MinValue;
    public static string PROJECT_NAME { get; private set; }
    public static string APP_NAME = "";
    public static string LOCAL_PROGRAM_VERSION = "";
    public static string LOCAL_SOURCE_VERSION = "";
    public static int VERSION_CODE = 0;
    public static string VERSION_SERVER_IP = "";
    public static string LOGIN_SERVER_IP = "";
    public static int LOGIN_SERVER_PORT = 0;
    public static int GAME_IN_DEVELOPING = 0;
    public static bool THIRD_PARTY_SDK = false;
    public static bool LUA_MODULE = false;
    /// <summary>Hero id to sound id; in the ini as id:sound pairs joined by commas.</summary>
    public static Dictionary<uint, uint> heroSoundDic = new Dictionary<uint, uint>();
    public static string EditorAuthor = "";
    public static string PRE_NAME = "";
    public static string SUF_NAME = "";
    public static uint PLATFORM_FLAG = 0;
    public static bool isGreenPackage = false;
    public static string sTestID = "";
    public static string sTestPassword = "";
    public static bool bEnableLog = true;
    public static int iMessageType = 0;
    public static bool _IsLoadResourcesFromCDN = false;
    public static bool _IsFirstUseStreamingAssets = false;
    public static int _OpenGuideFlag = 0;
    public static int _ShowGuideSwitch = 0;
    public static int _OpenVipPay = 0;
    public static int _OpenNotice = 0;
    public static bool _DoNotCheckVersion = false;
    public static int _LoginType = 0;

    public static string IniPath
    {
        get { return Path.Combine(Application.streamingAssetsPath, "ClientDefine.ini"); }
    }

    public static void InitFromIni()
    {
        QuanoRia_INIParser parser = new QuanoRia_INIParser();
        parser.Open(IniPath);
        Dictionary<string, string> section = parser.GetOneSection("ClientDefine");
        if (section != null)
        {
            foreach (KeyValuePair<string, string> item in section)
            {
                // The name lookup is exact and case-sensitive, so a key must spell the member as
                // declared.
                FieldInfo field = typeof(ClientDefine).GetField(item.Key, BindingFlags.Public | BindingFlags.Static);
                if (field != null)
                {
                    field.SetValue(null, Parse(field.FieldType, item.Value));
                    continue;
                }
                PropertyInfo prop = typeof(ClientDefine).GetProperty(item.Key, BindingFlags.Public | BindingFlags.Static);
                if (prop != null)
                    prop.SetValue(null, Parse(prop.PropertyType, item.Value));
            }
        }
        // Also reached when the file or the section is missing, leaving all defaults; a value
        // Parse cannot convert throws out before this line.
        bInited = true;
    }

    static object Parse(Type type, string value)
    {
        // Only "1" or "true" in any case give true; "yes" or "0" give false.
        if (type == typeof(bool))
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
        if (type == typeof(DateTime))
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        if (type == typeof(Dictionary<uint, uint>))
        {
            Dictionary<uint, uint> dic = new Dictionary<uint, uint>();
            // For example "3:10, 5:12" maps 3 to 10 and 5 to 12; empty pieces between commas are
            // skipped, a repeated id keeps its last sound, and a piece without ':' throws on
            // kv[1].
            foreach (string pair in value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split(':');
                dic[uint.Parse(kv[0].Trim())] = uint.Parse(kv[1].Trim());
            }
            return dic;
        }
        // Everything else, such as int, uint and string, goes through Convert.ChangeType with the
        // invariant culture, so an empty or non-numeric value for a number type throws
        // FormatException.
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }
}
