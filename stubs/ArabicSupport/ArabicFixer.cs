// Stand-in of ArabicSupport's ArabicFixer: lays out text that holds Arabic for a left-to-right renderer, line by
// line: runs are put in right-to-left order and reversed, except Latin/digit runs, which keep their inner order.
// Letter shaping (joined glyph forms) is not done.
using System.Collections.Generic;
using System.Linq;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        static bool IsArabic(char c) => c >= '\u0600' && c <= '\u06FF' || c >= '\u0750' && c <= '\u077F' || c >= '\uFB50' && c <= '\uFDFF' || c >= '\uFE70' && c <= '\uFEFF';
        static bool IsLtr(char c) => char.IsLetterOrDigit(c) && !IsArabic(c);

        public static string Fix(string str)
        {
            if (string.IsNullOrEmpty(str) || !str.Any(IsArabic)) return str;
            return string.Join("\n", str.Split('\n').Select(FixLine));
        }

        static string FixLine(string s)
        {
            var runs = new List<string>();
            for (int i = 0; i < s.Length;)
            {
                int j = i + 1;
                if (IsLtr(s[i]))
                    while (j < s.Length && (IsLtr(s[j]) || ".,:/-".IndexOf(s[j]) >= 0 && j + 1 < s.Length && IsLtr(s[j + 1]))) j++;
                else
                {
                    while (j < s.Length && !IsLtr(s[j])) j++;
                    var rtl = s.Substring(i, j - i).Reverse().Select(c => c switch { '(' => ')', ')' => '(', '[' => ']', ']' => '[', '<' => '>', '>' => '<', _ => c });
                    runs.Add(string.Concat(rtl));
                    i = j;
                    continue;
                }
                runs.Add(s.Substring(i, j - i));
                i = j;
            }
            runs.Reverse();
            return string.Concat(runs);
        }
    }
}
