// Stand-in for the game's PHP server (a game's server is not rebuilt): an HTTP server on 127.0.0.1
// that answers a page with the text the host's part gave it and keeps the fields of each POST.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public sealed class PhpServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    readonly string root;

    /// <summary>The answer of each page, by its name ("bustijden.php"); other pages answer 404.</summary>
    public readonly ConcurrentDictionary<string, string> Pages = new ConcurrentDictionary<string, string>();

    /// <summary>Each POST received: its page and its form fields.</summary>
    public readonly ConcurrentQueue<(string page, Dictionary<string, string> fields)> Posts =
        new ConcurrentQueue<(string page, Dictionary<string, string> fields)>();

    public PhpServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        root = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        listener.Prefixes.Add(root);
        listener.Start();
        Task.Run(Serve);
    }

    public string Url(string page) => root + page;

    async Task Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try { context = await listener.GetContextAsync(); }
            catch (Exception) { return; }
            string page = context.Request.Url.AbsolutePath.TrimStart('/');
            if (context.Request.HttpMethod == "POST")
            {
                var fields = new Dictionary<string, string>();
                foreach (var pair in new StreamReader(context.Request.InputStream).ReadToEnd().Split('&', StringSplitOptions.RemoveEmptyEntries))
                {
                    var parts = pair.Split('=', 2);
                    fields[WebUtility.UrlDecode(parts[0])] = WebUtility.UrlDecode(parts.Length > 1 ? parts[1] : "");
                }
                Posts.Enqueue((page, fields));
            }
            if (!Pages.TryGetValue(page, out var text)) context.Response.StatusCode = 404;
            var body = Encoding.UTF8.GetBytes(text ?? "");
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    /// <summary>Stops the server; its port then refuses, as a phone without a connection finds it.</summary>
    public void Dispose() => listener.Close();
}
