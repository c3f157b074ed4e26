// Stand-in of SimpleJSON's JSONNode (global namespace here, where its caller finds it): a small real JSON parser.
// A node is an object, an array or a plain value; a missing key or index gives an empty node whose Value is "".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

public class JSONNode
{
    Dictionary<string, JSONNode> fields;
    List<JSONNode> items;
    string value = "";

    /// <summary>
    /// Both give the node itself whatever its kind, unlike SimpleJSON, where AsObject of a
    /// non-object and AsArray of a non-array give null.
    /// </summary>
    public JSONNode AsObject => this;
    public JSONNode AsArray => this;
    public string Value => value;
    /// <summary>
    /// A key on a plain value gives an empty node here, where SimpleJSON's plain values give null.
    /// </summary>
    public JSONNode this[string key] => fields != null && fields.TryGetValue(key, out var n) ? n : new JSONNode();
    public JSONNode this[int index] => items != null && index >= 0 && index < items.Count ? items[index] : new JSONNode();

    public static JSONNode Parse(string json)
    {
        int i = 0;
        var n = Read(json, ref i);
        Skip(json, ref i);
        if (i < json.Length) throw new FormatException("JSON: unexpected text at " + i);
        return n;
    }

    static void Skip(string s, ref int i) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; }

    static JSONNode Read(string s, ref int i)
    {
        Skip(s, ref i);
        if (i >= s.Length) throw new FormatException("JSON: unexpected end");
        var n = new JSONNode();
        char c = s[i];
        if (c == '{' || c == '[')
        {
            bool obj = c == '{';
            if (obj) n.fields = new Dictionary<string, JSONNode>(); else n.items = new List<JSONNode>();
            i++;
            Skip(s, ref i);
            if (i < s.Length && s[i] == (obj ? '}' : ']')) { i++; return n; }
            while (true)
            {
                if (obj)
                {
                    Skip(s, ref i);
                    string key = ReadString(s, ref i);
                    Skip(s, ref i);
                    Expect(s, ref i, ':');
                    n.fields[key] = Read(s, ref i);
                }
                else n.items.Add(Read(s, ref i));
                Skip(s, ref i);
                if (i < s.Length && s[i] == ',') { i++; continue; }
                Expect(s, ref i, obj ? '}' : ']');
                return n;
            }
        }
        if (c == '"') { n.value = ReadString(s, ref i); return n; }
        int start = i;
        while (i < s.Length && ",}] \t\r\n".IndexOf(s[i]) < 0) i++;
        // Numbers keep their source text as Value, so 1.50 stays "1.50", where SimpleJSON holds a
        // double and gives "1.5".
        n.value = s.Substring(start, i - start);
        if (n.value != "true" && n.value != "false" && n.value != "null"
            && !double.TryParse(n.value, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
            throw new FormatException("JSON: bad value '" + n.value + "'");
        return n;
    }

    static void Expect(string s, ref int i, char c)
    {
        if (i >= s.Length || s[i] != c) throw new FormatException("JSON: expected '" + c + "' at " + i);
        i++;
    }

    static string ReadString(string s, ref int i)
    {
        Expect(s, ref i, '"');
        var sb = new StringBuilder();
        while (i < s.Length && s[i] != '"')
        {
            char c = s[i++];
            if (c != '\\') { sb.Append(c); continue; }
            c = s[i++];
            switch (c)
            {
                case 'n': sb.Append('\n'); break;
                case 't': sb.Append('\t'); break;
                case 'r': sb.Append('\r'); break;
                case 'b': sb.Append('\b'); break;
                case 'f': sb.Append('\f'); break;
                case 'u': sb.Append((char)int.Parse(s.Substring(i, 4), NumberStyles.HexNumber)); i += 4; break;
                default: sb.Append(c); break;
            }
        }
        Expect(s, ref i, '"');
        return sb.ToString();
    }
}
