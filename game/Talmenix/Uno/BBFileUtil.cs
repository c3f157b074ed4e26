/*
 * Hashes the bytes with MD5 into 32 lowercase hex characters; a null array throws
 * ArgumentNullException.
 */
using System;
using System.Security.Cryptography;

namespace Talmenix.Uno
{
    public static class BBFileUtil
    {
        /// <summary>
        /// MD5，小写十六进制
        /// </summary>
        public static string GetMD5Hash(byte[] bytes)
        {
            return Convert.ToHexStringLower(MD5.HashData(bytes));
        }
    }
}
