// Stand-in for web.exe, the netboot web server the app starts from kkosserver\ and kills by
// process name: serves files below .\wwwroot on http://127.0.0.1:80/ and appends one line per
// request to .\web.log (time, client, method, path, status), which the app shows while it runs.
using System;
using System.IO;
using System.Net;

class Web
{
    static string Client(HttpListenerRequest request)
    {
        try { return request.RemoteEndPoint.Address.ToString(); }
        catch (Exception) { return "-"; } // Mono: null once the client has gone
    }

    static void Main(string[] args)
    {
        string root = Path.GetFullPath("wwwroot") + Path.DirectorySeparatorChar;
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:80/");
        listener.Start();
        using (var log = new StreamWriter("web.log", true))
        {
            log.AutoFlush = true;
            while (true)
            {
                var ctx = listener.GetContext();
                string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}", DateTime.Now,
                    Client(ctx.Request), ctx.Request.HttpMethod);
                string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
                string file = Path.GetFullPath(Path.Combine(root, path.TrimStart('/', '\\')));
                bool found = file.StartsWith(root) && File.Exists(file);
                int status = found ? 200 : 404;
                try
                {
                    byte[] body = found ? File.ReadAllBytes(file) : new byte[0];
                    ctx.Response.StatusCode = status;
                    ctx.Response.ContentLength64 = body.Length;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
                catch (Exception) { status = 500; ctx.Response.Abort(); }
                log.WriteLine("{0} {1} {2}", line, path, status);
            }
        }
    }
}
