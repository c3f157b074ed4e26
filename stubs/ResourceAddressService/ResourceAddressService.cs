// Stand-in of the studio's resource-address service (TalmenixSigner's get_file_url and domain addresses): an HTTP listener
// on 127.0.0.1 that answers every request with {"data":[{"url":"<its address>file?<the body it was sent>"}]}.
// Tests and the start create it and point the AppSettings keys res_real_url, domain_url, standby_domain_url and
// domain_json_url at Url.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public sealed class ResourceAddressService : IDisposable
{
    readonly HttpListener listener = new HttpListener();

    public ResourceAddressService()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(Url);
        listener.Start();
        Task.Run(Serve);
    }

    public string Url { get; }

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = await listener.GetContextAsync(); }
            catch (Exception) { return; }
            string body;
            using (var reader = new StreamReader(ctx.Request.InputStream)) body = reader.ReadToEnd();
            var bytes = Encoding.UTF8.GetBytes("{\"data\":[{\"url\":\"" + Url + "file?" + body.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}]}");
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }

    public void Dispose() => listener.Close();
}
