/*
 * Builds a time-limited, scrambled signature from an access key and secret read through
 * KeyValueList, then uses it to ask a server for the real download address of a resource.
 * GetTrueUrl does this synchronously with HttpWebRequest, while CreateWWW returns a Unity WWW
 * POST. Server endpoints are read from AppSettings on every access, with built-in addresses passed
 * as the fallback argument. Two further WWW helpers post a platform field to fetch the current or
 * standby domain. Decrypt reverses the scrambling and checks the leading marker of a signed query
 * string.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System;
using System.Linq;
using System.Net;
using XLua;
using System.Security.Cryptography;

namespace Talmenix.Uno.AssetBundleManager
{
    public static class TalmenixSigner
    {

        public static int DownLoadFaileTestValue = 0;

        public static DomainJsonData jsonData;

        //写死,因为可能存在在尚未获取服务器域名时就开始下载ab的情况(第一次安装时)
        private static string getDomainUrl
        {
            get
            {
                return AppSettings.Current.GetString("domain_url", "http://app-zh.vendor.example/api.php/v3/rs");
            }
        }

        private static string getResRealUrl
        {
            get
            {
                return AppSettings.Current.GetString("res_real_url", "http://app-zh.vendor.example/api.php/v3/get_file_url");
            }
        }

        private static string getStandbyDomainUrl
        {
            get
            {
                return AppSettings.Current.GetString("standby_domain_url", "http://dc.vendor.example/api.php/UserNet/bakDomain/flag/1");
            }
        }
        /// <summary>
        /// 获取域名列表
        /// </summary>
        public static string getDomainJsonUrl
        {
            get
            {
                return AppSettings.Current.GetString("domain_json_url", "http://cache-3d.vendor.example/apijson/3d/resourse_2_0.json");
            }
        }

        public static string NowStandbyDomainUrl
        {
            get
            {
                // Unlike the read-only endpoints, this one is written back to AppSettings by the
                // setter, so a stored standby domain is what later reads return.
                return AppSettings.Current.GetString("h03本地存储的域名", "http://u3dd.vendor.example/");

            }
            set
            {
                AppSettings.Current.SetValue("h03本地存储的域名", value);
            }
        }

        public static string CommonMidUrl = "Public/U3Dfile/%25E6%25B1%25BD%25E8%25BD%25A6%25E5%259F%258E%25E5%25B8%2582/AssetBundle/Android/";

        // 获取签名算法的私钥、公钥、过期时间和生成的最终资源文件地址
        // resourcePath -> 资源文件路径
        // seconds      -> 从当前时间往后计算的过期时间(单位：秒)
        //直接返回真实url
        static string Encrypt(string resourcePath, out string accessKey, out ulong expires, out string signature, int seconds = 1800)
        {
            // Both keys come from the KeyValueList dictionary; a missing key yields an empty
            // string, and the signature is still built from it.
            accessKey = KeyValueList.GetValue("accessKey", string.Empty);
            var secretKey = KeyValueList.GetValue("secretKey", string.Empty);

            // 过期时间
            DateTime utcDateTime = DateTime.UtcNow;
            // Expiry is in Unix seconds: with seconds = 1800 and a current Unix time of
            // 1,000,000,000, expires becomes 1,000,001,800.
            var expiredTime = utcDateTime.AddSeconds(seconds) - new DateTime(1970, 1, 1);
            expires = (ulong)expiredTime.TotalSeconds;
            resourcePath = Uri.EscapeUriString(resourcePath);

            // 构造签名字符串并进行Base64转码
            signature = "19700101|" + expires.ToString() + "|" + resourcePath;
            var secretBytes = Encoding.UTF8.GetBytes(secretKey);
            // The plain signature has four '|' fields: the fixed 19700101 marker, expires, the
            // escaped path and the Base64 secret. Decrypt reads them back by these positions.
            signature = signature + "|" + Convert.ToBase64String(secretBytes);

            //签名简单混淆
            System.Random random = new System.Random((int)expires);
            // count is between 20 and 49 swaps, and each swap records two indices.
            int count = random.Next(20, 50);
            int[] mixCodeArray = new int[count * 2];
            var signatureBuilder = new StringBuilder(signature);
            var length = signature.Length;
            for (int i = 0; i < count; i++)
            {
                int firstIndex = random.Next(0, length);
                int lastIndex = random.Next(0, length);
                mixCodeArray[2 * i] = firstIndex;
                mixCodeArray[2 * i + 1] = lastIndex;
                var tempCharacter = signatureBuilder[firstIndex];
                signatureBuilder[firstIndex] = signatureBuilder[lastIndex];
                signatureBuilder[lastIndex] = tempCharacter;
            }
            foreach (var item in mixCodeArray)
            {
                // Every index is written as three zero-padded digits and count is appended last,
                // so the tail is count*6+3 digits. For count 25, that is 150 index digits followed
                // by "025".
                signatureBuilder.Append(item.ToString("000"));
            }
            signatureBuilder.Append(count.ToString("000"));
            signature = signatureBuilder.ToString();

            // 构造访问URL
            string url = getResRealUrl + "?" + "AccessKey=" + accessKey + "&Expires=" + expires + "&Signature=" + signature;
            return url;
        }

        static bool Decrypt(string message)
        {
            try
            {
                // Everything after the first "Signature=" is taken as the scrambled signature. If
                // the marker is absent, IndexOf returns -1 and the cut starts at index 9.
                message = message.Substring(message.IndexOf("Signature=") + "Signature=".Length);
                Debug.Log(message);

                int lastIndex = message.Length;
                // Reads the trailing three-digit count, then slices the count*6 index digits
                // before it and drops both to recover the scrambled body.
                int count = int.Parse(message.Substring(lastIndex - 3));
                string mixedCode = message.Substring(lastIndex - count * 6 - 3, count * 6);
                //脱敏
                message = message.Substring(0, lastIndex - count * 6 - 3);
                StringBuilder signatureBuilder = new StringBuilder(message);
                // Swaps are replayed from last to first; since each swap is its own inverse, the
                // reverse order restores the original characters.
                for (int i = count - 1; i >= 0; i--)
                {
                    int firstIndex = int.Parse(mixedCode.Substring(6 * i, 3));
                    int lastindex = int.Parse(mixedCode.Substring(6 * i + 3, 3));
                    var tempCharacter = signatureBuilder[firstIndex];
                    signatureBuilder[firstIndex] = signatureBuilder[lastindex];
                    signatureBuilder[lastindex] = tempCharacter;
                }
                message = signatureBuilder.ToString();

                var clickName = message.Split('|');
                // Success requires the marker in field one and a field four that decodes from
                // Base64. Any parse, range or index error lands in the catch and returns false.
                if (clickName[0] != "19700101")
                    return false;
                var str = Encoding.UTF8.GetString(Convert.FromBase64String(clickName[3]));

            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取真实地址
        /// </summary>
        /// <param name="resourcePath">中文url转码后的资源地址。 ResourcePath</param>
        /// <param name="seconds">过期时间。 </param>
        /// <returns></returns>
        public static string GetTrueUrl(string resourcePath, int seconds = 1800)
        {
            string accesskey;
            ulong expiresInt;
            string signature;

            Encrypt(resourcePath, out accesskey, out expiresInt, out signature, seconds);
            // The out parameters supply the form fields. The signature is escaped because Base64
            // output and the '|' separators contain characters that are not literal in a
            // form-encoded body.
            signature = WWW.EscapeURL(signature);

            //data format like this:AccessKey=accesskey&Expires=expiresInt&Signature=
            ASCIIEncoding encoding = new ASCIIEncoding();

            string temp = "AccessKey=" + accesskey;
            temp = temp + "&Expires=" + expiresInt.ToString();
            temp = temp + "&Signature=" + signature;

            byte[] requestBytes = encoding.GetBytes(temp);
            string truePath = string.Empty;
            try
            {
                // Create the Request
                var httpWebRequest = WebRequest.Create(getResRealUrl) as HttpWebRequest;

                // Setting the Request method = POST
                httpWebRequest.Method = "POST";

                // Setting the ContentType
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                // Setting the ContentLength
                httpWebRequest.ContentLength = requestBytes.Length;
                // Writing data to the Request
                var requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(requestBytes, 0, requestBytes.Length);
                requestStream.Close();

                // Getting the Response
                var httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                var streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.Default);

                if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                {
                    JSONNode tempJsonClass = JSONNode.Parse(streamReader.ReadToEnd());
                    // The reply is expected to be an object whose data array's first element
                    // carries url; truePath takes that value.
                    JSONNode data = tempJsonClass.AsObject["data"].AsArray[0];
                    var url = data.AsObject["url"];

                    if (tempJsonClass == null || requestBytes == null || string.IsNullOrEmpty(url.Value))
                    {
                        UnityEngine.Debug.LogError("资源地址解析出错：JSONNode解析出错");
                    }
                    truePath = url.Value;
                    streamReader.Close();
                    httpWebResponse.Close();
                }
                else
                {
                    // A non-OK status only closes the response, so the method returns the empty
                    // truePath set above.
                    httpWebResponse.Close();
                }
            }
            catch (Exception e)
            {
                // Failures are logged and rethrown, so callers receive the exception rather than
                // an empty result.
                UnityEngine.Debug.LogError("资源地址解析出错 " + e.Message);
                throw;
            }
            return truePath;
        }


        // 创建资源访问请求，目前的请求方式为POST
        public static WWW CreateWWW(string resourcePath, int seconds = 1800)
        {
            // WWW对象构造变量
            String accessKey;
            ulong expires;
            String signature;

            // WWWForm encodes field values itself, so the raw signature is added here without the
            // escaping GetTrueUrl applies.
            String resourceUrl = Encrypt(resourcePath, out accessKey, out expires, out signature, seconds);

            WWWForm form = new WWWForm();
            form.AddField("AccessKey", accessKey);
            form.AddField("Expires", expires.ToString());
            form.AddField("Signature", signature);
            // The request starts when it is constructed; callers wait on the returned WWW for the
            // server's reply.
            return new WWW(getResRealUrl, form);
        }

        /// <summary>
        /// 获取当前服务器域名 POST
        /// </summary>
        /// <returns></returns>
        public static WWW GetDomainUrl()
        {
            int platform = 2;
            WWWForm form = new WWWForm();
            // The same platform value is posted by the standby-domain lookup below.
            form.AddField("platform", platform);
            return new WWW(getDomainUrl, form);
        }

        /// <summary>
        /// 获取备用域名 POST
        /// </summary>
        /// <returns></returns>
        public static WWW GetStandbyDomainUrl()
        {
            int platform = 2;
            WWWForm form = new WWWForm();
            form.AddField("platform", platform);
            return new WWW(getStandbyDomainUrl, form);
        }
    }
}
