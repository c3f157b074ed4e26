/*
 * String helpers: enum parsing with a fallback, spacing characters apart, replacing a span by
 * index, turning file paths into URLs, substring search with a chosen comparison, and hashing the
 * UTF-8 bytes through BBFileUtil.
 */
using System.Text;
using Talmenix.Uno;

namespace Talmenix
{
    public static class StringExtension
    {
        public static T ToEnum<T>(this string value, T defaultValue = default(T))
        {
            if (value == null)
            {
                return defaultValue;
            }

            // Only exact, case-sensitive member names are accepted; numeric text such as "1"
            // returns defaultValue even though Enum.Parse would take it. If T is not an enum,
            // GetNames throws ArgumentException.
            bool isContain = false;
            foreach (var item in System.Enum.GetNames(typeof(T)))
            {
                if (value == item)
                {
                    isContain = true;
                    break;
                }
            }

            if (!isContain)
            {
                return defaultValue;
            }

            var result = (T)System.Enum.Parse(typeof(T), value);

            if (result == null)
            {
                return defaultValue;
            }

            return result;
        }

        public static string AddSplit(this string value, char separator = ' ')
        {
            if (value == null)
                return null;

            string result = string.Empty;

            // Inserts the separator between neighbouring characters without doubling existing ones
            // or adding a trailing one: "ab c" gives "a b c", and "abc" gives "a b c".
            for (int i = 0; i < value.Length; i++)
            {
                result += value[i];
                if (value[i] != separator && (i == value.Length - 1 || value[i + 1] != separator))
                {
                    if(i!=value.Length-1)
                        result += separator;
                }
            }

            return result;
        }


        public static string Replace(this string value, int startIndex, int length, string replacement)
        {
            // Removes length characters starting at startIndex and inserts replacement: "hello"
            // with 1, 3, "EY" gives "hEYo". An out-of-range span makes Substring throw.
            return value.Substring(0, startIndex) + replacement + value.Substring(startIndex + length);
        }

        public static string FileProtol
        {
            get
            {
                return "file://";
            }
        }

        public static string ToWWWUrl(this string path)
        {
            if (!path.Contains("://"))
            {
                path = FileProtol + path;
            }
            path = path.Replace('\\', '/').Replace("\\\\", "/");
            return path;
        }

        public static bool Contains(this string source, string value, System.StringComparison comparisonType)
        {
            // Lets callers pick the comparison, for example StringComparison.OrdinalIgnoreCase.
            return source.IndexOf(value, comparisonType) >= 0;
        }


        public static string ToMD5String(this string str)
        {
            var bytesPlatform = Encoding.UTF8.GetBytes(str);
            return BBFileUtil.GetMD5Hash(bytesPlatform);
        }

    }

}
