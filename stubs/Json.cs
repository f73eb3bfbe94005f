// Replacements for two JSON helpers the project uses: JSONObject (global namespace) and the ad
// SDK's bundled MiniJSON (AnyThinkAds.ThirdParty.MiniJSON.Json). Both hand on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

public class JSONObject
{
    internal static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    readonly JsonObject obj;

    public JSONObject()
    {
        obj = new JsonObject();
    }

    /// <summary>Parses a JSON object; anything else gives an empty one.</summary>
    public JSONObject(string str)
    {
        try
        {
            obj = string.IsNullOrEmpty(str) ? null : JsonNode.Parse(str) as JsonObject;
        }
        catch (JsonException)
        {
        }
        obj = obj ?? new JsonObject();
    }

    public void AddField(string name, string val) { obj[name] = val; }
    public void AddField(string name, int val) { obj[name] = val; }
    public void AddField(string name, bool val) { obj[name] = val; }

    /// <summary>Each field as text: strings as they are, other values as JSON.</summary>
    public Dictionary<string, string> ToDictionary()
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        foreach (KeyValuePair<string, JsonNode> field in obj)
        {
            JsonValue value = field.Value as JsonValue;
            string s;
            dic[field.Key] = value != null && value.TryGetValue(out s) ? s : field.Value == null ? "null" : field.Value.ToJsonString(Options);
        }
        return dic;
    }

    public override string ToString()
    {
        return obj.ToJsonString(Options);
    }
}

namespace AnyThinkAds.ThirdParty.MiniJSON
{
    public static class Json
    {
        public static string Serialize(object obj)
        {
            return JsonSerializer.Serialize(obj, JSONObject.Options);
        }
    }
}
