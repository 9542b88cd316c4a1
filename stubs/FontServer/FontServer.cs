// Stand-in for the font server that FontManager's HttpSession talks to. It is not the real server:
// it serves the font files of one local folder over HttpListener.
//   GET /fonts             JSON array of the folder's .ttf, .otf and .ttc files, in FontData's field names
//   GET /fonts/{fileName}  that file's bytes; anything else is 404
// Usage: dotnet run --project stubs/FontServer -- [prefix, default http://localhost:8080/] [font folder]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace FontServer
{
    public static class FontServer
    {
        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://localhost:8080/";
            string folder = args.Length > 1 ? args[1] : ".";
            Start(prefix, folder);
            Console.WriteLine("FontServer stand-in: " + prefix + " serving " + Path.GetFullPath(folder));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts serving in the background; stop it with the returned listener's Stop().
        /// </summary>
        public static HttpListener Start(string prefix, string folder)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Answer(context, folder);
                }
            });
            return listener;
        }

        private static void Answer(HttpListenerContext context, string folder)
        {
            string[] fontFiles = Directory.GetFiles(folder)
                .Where(file => new[] { ".ttf", ".otf", ".ttc" }.Contains(Path.GetExtension(file).ToLowerInvariant()))
                .ToArray();
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            byte[] body = null;

            if (path == "/fonts")
            {
                body = JsonSerializer.SerializeToUtf8Bytes(fontFiles.Select(file => new
                {
                    Name = Path.GetFileNameWithoutExtension(file),
                    fullName = Path.GetFileNameWithoutExtension(file),
                    fileName = Path.GetFileName(file),
                    IsAccess = true,
                }));
                context.Response.ContentType = "application/json; charset=utf-8";
            }
            else if (path.StartsWith("/fonts/"))
            {
                string file = fontFiles.FirstOrDefault(f => Path.GetFileName(f) == path.Substring("/fonts/".Length));
                if (file != null)
                {
                    body = File.ReadAllBytes(file);
                }
            }

            if (body == null)
            {
                context.Response.StatusCode = 404;
            }
            else
            {
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }
    }
}
