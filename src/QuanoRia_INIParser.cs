/*
 * Keeps an ini file in memory as section name to key/value maps. Open parses the whole file,
 * GetOneSection and WriteValue read and change the maps, and Close writes every section back to
 * the path given to Open.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Reads and writes an ini file: [Section] lines, key=value lines, ';' comments. A missing file is
/// an empty ini. Close writes the values back to the file opened.
/// </summary>
public class QuanoRia_INIParser
{
    string _path;
    Dictionary<string, Dictionary<string, string>> _sections = new Dictionary<string, Dictionary<string, string>>();

    public void Open(string path)
    {
        _path = path;
        _sections.Clear();
        if (!File.Exists(path))
            return;
        // Stays null until the first header, so key lines above any section are dropped.
        Dictionary<string, string> section = null;
        foreach (string raw in File.ReadAllLines(path))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line.StartsWith(";"))
                continue;
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                string name = line.Substring(1, line.Length - 2).Trim();
                // A repeated header reuses the earlier section, so its keys merge; a repeated key
                // keeps its last value.
                if (!_sections.TryGetValue(name, out section))
                {
                    section = new Dictionary<string, string>();
                    _sections.Add(name, section);
                }
                continue;
            }
            int eq = line.IndexOf('=');
            // Splits at the first '=', so a value may hold more '=' signs; a line with no '=' or
            // an empty key is skipped.
            if (section != null && eq > 0)
                section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
    }

    /// <summary>Null when the section is not there.</summary>
    public Dictionary<string, string> GetOneSection(string name)
    {
        Dictionary<string, string> section;
        return _sections.TryGetValue(name, out section) ? section : null;
    }

    public void WriteValue(string section, string key, string value)
    {
        if (!_sections.ContainsKey(section))
            _sections.Add(section, new Dictionary<string, string>());
        _sections[section][key] = value;
    }

    public void Close()
    {
        // Rebuilds the whole file with '\n' line endings; comments and blank lines read by Open
        // are not kept.
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<string, Dictionary<string, string>> section in _sections)
        {
            sb.Append('[').Append(section.Key).Append("]\n");
            foreach (KeyValuePair<string, string> item in section.Value)
                sb.Append(item.Key).Append('=').Append(item.Value).Append('\n');
        }
        string dir = Path.GetDirectoryName(_path);
        if (!string.IsNullOrEmpty(dir))
            Directory.CreateDirectory(dir);
        File.WriteAllText(_path, sb.ToString());
    }
}
