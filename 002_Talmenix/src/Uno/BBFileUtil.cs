using System.Security.Cryptography;
using System.Text;

namespace Talmenix.Uno
{
    public static class BBFileUtil
    {
        /// <summary>
        /// MD5，小写十六进制
        /// </summary>
        public static string GetMD5Hash(byte[] bytes)
        {
            var sb = new StringBuilder();
            foreach (var b in MD5.HashData(bytes))
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
