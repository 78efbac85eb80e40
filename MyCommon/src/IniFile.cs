/*
 * Reads and writes single values in an INI-style text file. Each call loads every line, finds the
 * section and key with case-insensitive matching, and a write then rewrites the whole file.
 * IniWriteValue first finds the section's line range, then uses FindKey inside that range to
 * replace, insert or remove the key line. IniReadValue walks the lines with a flag that tracks
 * whether the current section matches. Both use GetSectionName to recognise headers and IsComment
 * to skip lines starting with ';', and both use Encoding.Default so a written file reads back with
 * the same encoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// INI 文件读写 (按 GetPrivateProfileString / WritePrivateProfileString 的规则: 节名和键名不区分大小写,
/// 找不到时读出空串, 写入时没有文件、节或键就新建, 写入 null 值删除该键)
/// </summary>
public class IniFile
{
    /// <summary>
    /// Target file path, read on every call, so changing it sends later reads and writes to the new
    /// file.
    /// </summary>
    public string path;

    public IniFile(string INIPath)
    {
        path = INIPath;
    }

    /// <summary>
    /// 写INI文件
    /// </summary>
    public void IniWriteValue(string Section, string Key, string Value)
    {
        List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
        int sectionLine = -1;
        // endLine starts at the file end, so when no later header follows, the matched section's
        // range runs to the end of the file.
        int endLine = lines.Count;
        for (int i = 0; i < lines.Count; i++)
        {
            string sectionName = GetSectionName(lines[i]);
            if (sectionName == null) continue;
            // Only the first header after the matched one ends the range, and a repeated section
            // name further down counts as that end marker, so writes only touch the first
            // occurrence.
            if (sectionLine >= 0)
            {
                endLine = i;
                break;
            }
            if (string.Equals(sectionName, Section, StringComparison.OrdinalIgnoreCase)) sectionLine = i;
        }
        if (sectionLine < 0)
        {
            // Deleting with a null value in a missing section leaves the file untouched and does
            // not even create it.
            if (Value == null) return;
            lines.Add("[" + Section + "]");
            lines.Add(Key + "=" + Value);
        }
        else
        {
            int keyLine = FindKey(lines, sectionLine + 1, endLine, Key);
            if (keyLine < 0)
            {
                if (Value == null) return;
                // 新键写在该节最后一个非空行之后
                int insertAt = endLine;
                while (insertAt > sectionLine + 1 && lines[insertAt - 1].Trim() == "") insertAt--;
                lines.Insert(insertAt, Key + "=" + Value);
            }
            else if (Value == null)
            {
                // Only the first matching key line in the section is removed.
                lines.RemoveAt(keyLine);
            }
            else
            {
                lines[keyLine] = Key + "=" + Value;
            }
        }
        File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
    }

    /// <summary>
    /// 读取INI文件
    /// </summary>
    public string IniReadValue(string Section, string Key)
    {
        // A missing file reads as an empty string, the same result as a missing key.
        if (!File.Exists(path)) return "";
        string[] lines = File.ReadAllLines(path, Encoding.Default);
        bool inSection = false;
        foreach (string line in lines)
        {
            string sectionName = GetSectionName(line);
            if (sectionName != null)
            {
                // The flag is recomputed at every header, so every section with the matching name
                // is searched, in file order.
                inSection = string.Equals(sectionName, Section, StringComparison.OrdinalIgnoreCase);
                continue;
            }
            if (!inSection) continue;
            int eq = line.IndexOf('=');
            // eq > 0 skips lines whose first character is '='. The value is trimmed, so "Key = a b
            // " reads back as "a b".
            if (eq > 0 && IsComment(line) == false && string.Equals(line.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
            {
                return line.Substring(eq + 1).Trim();
            }
        }
        return "";
    }

    /// <summary>
    /// Searches lines from start up to but not including end, using the same key test as
    /// IniReadValue, and returns the index or -1.
    /// </summary>
    private static int FindKey(List<string> lines, int start, int end, string Key)
    {
        for (int i = start; i < end; i++)
        {
            int eq = lines[i].IndexOf('=');
            if (eq > 0 && !IsComment(lines[i]) && string.Equals(lines[i].Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase)) return i;
        }
        return -1;
    }

    private static bool IsComment(string line)
    {
        return line.TrimStart().StartsWith(";");
    }

    /// <summary>[节名] 行返回节名, 其他行返回 null</summary>
    private static string GetSectionName(string line)
    {
        string t = line.Trim();
        if (t.StartsWith("[") && t.IndexOf(']') > 0)
        {
            // Takes the text between '[' and the first ']' and trims it, so "[ Main ] ;x" yields
            // "Main" and anything after ']' is ignored.
            return t.Substring(1, t.IndexOf(']') - 1).Trim();
        }
        return null;
    }
}
