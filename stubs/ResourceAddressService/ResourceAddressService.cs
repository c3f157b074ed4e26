// Stand-in of the studio's resource-address service (TalmenixSigner's get_file_url and domain addresses), a program of its
// own: an HTTP listener that answers every request with {"data":[{"url":"<its address>file?<the body it was sent>"}]}.
// Started by hand with `dotnet run --project stubs/ResourceAddressService` at RESOURCE_SERVICE_ADDRESS (ip:port, default
// 127.0.0.1:8765), and by the tests in their own process on a free loopback port. The AppSettings keys res_real_url,
// domain_url, standby_domain_url and domain_json_url are pointed at its Url.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public sealed class ResourceAddressService : IDisposable
{
    readonly HttpListener listener = new HttpListener();

    public static void Main()
    {
        string address = Environment.GetEnvironmentVariable("RESOURCE_SERVICE_ADDRESS");
        using var service = new ResourceAddressService(string.IsNullOrEmpty(address) ? "127.0.0.1:8765" : address);
        Console.WriteLine("resource-address service at " + service.Url);
        Thread.Sleep(Timeout.Infinite);
    }

    // address: ip:port; port 0 takes a free one.
    public ResourceAddressService(string address = "127.0.0.1:0")
    {
        var end = IPEndPoint.Parse(address);
        if (end.Port == 0)
        {
            var probe = new TcpListener(end.Address, 0);
            probe.Start();
            end.Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        Url = "http://" + end + "/";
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
