// Stand-in of UnityEngine.WWW: an HTTP GET (or POST of a form) run on a task; wait on it by yielding it.
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<byte[]> task;

        public WWW(string url, WWWForm form) : this(url, form?.data) { }
        public WWW(string url, byte[] postData) { task = Fetch(url, postData); }

        static async Task<byte[]> Fetch(string url, byte[] postData)
        {
            HttpResponseMessage r;
            if (postData == null) r = await client.GetAsync(url).ConfigureAwait(false);
            else
            {
                var content = new ByteArrayContent(postData);
                content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                r = await client.PostAsync(url, content).ConfigureAwait(false);
            }
            using (r)
            {
                // A failing status faults the task in this stub; Unity's WWW instead completes and
                // reports the failure in its error property.
                if (!r.IsSuccessStatusCode) throw new HttpRequestException($"{(int)r.StatusCode} {r.ReasonPhrase}");
                return await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }
        }

        public bool isDone => task.IsCompleted;
        public override bool keepWaiting => !isDone;
        public void Dispose() { }

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }
}
