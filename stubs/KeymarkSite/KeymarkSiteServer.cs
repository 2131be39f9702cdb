// Stand-in for the Heat Pump Keymark web site: serves a folder laid out as the scan writes it
// (manufacturer folders with Hersteller.txt and model CSVs) as pages of the shape the scan parses.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace KeymarkSite
{
    public class KeymarkSiteServer
    {
        #region Felder

        // The labels of the model page, in this order: "Refrigerant" also matches the mass label,
        // and the scan takes the first match.
        private static readonly (string Label, string Key)[] _infos =
        {
            ("Heat Pump Type", "ves_type"),
            ("Refrigerant", "ves_refrigerant"),
            ("Mass of Refrigerant", "ves_refrigerant_mass"),
            ("Subtype title", "ves_subtype_title"),
        };

        private readonly string _folder;
        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        #endregion


        #region Konstruktoren

        public KeymarkSiteServer(int port, string folder)
        {
            _folder = folder;
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        #endregion


        #region Methoden

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
            _thread?.Join();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception) // listener closed
                {
                    return;
                }

                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    Console.Error.WriteLine(ex);
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var query = HttpUtility.ParseQueryString(context.Request.Url.Query);
            string hersteller = query["hersteller"];
            string modell = query["modell"];

            if (query["type"] == "109126")
            {
                var zellen = Directory.GetDirectories(_folder).OrderBy(f => f)
                    .Select(f => $"<tr><td><a href=\"{Href(Path.GetFileName(f))}\">{Text(Herstellername(f))}</a></td></tr>");
                Send(context, Page("Manufacturers", "<table>" + string.Concat(zellen) + "</table>"));
            }
            else if (hersteller != null && modell == null)
            {
                string path = Path.Combine(_folder, hersteller);
                var zeilen = Directory.GetFiles(path, "*.csv").OrderBy(f => f).Select(f => Path.GetFileNameWithoutExtension(f))
                    .Select(m => $"<tr><td><a href=\"{Href(hersteller, m)}\">{Text(m)}</a></td></tr>");
                Send(context, Page(Herstellername(path), "<table><tr><th>Model</th></tr>" + string.Concat(zeilen) + "</table>"));
            }
            else if (modell != null)
            {
                string[] lines = File.ReadAllLines(Path.Combine(_folder, hersteller, modell + ".csv"), Encoding.UTF8);
                if (query["download"] != null)
                {
                    string csv = string.Concat(lines.Where(l => Key(l)?.StartsWith("ves_") != true).Select(l => l + "\n"));
                    Send(context, csv, "text/csv");
                }
                else if (query["export"] != null)
                {
                    Send(context, Page("Export " + modell, $"<a href=\"{Href(hersteller, modell, "download")}\">Download CSV</a>"));
                }
                else
                {
                    var infos = _infos.Select(info => (info.Label, Value: lines.Select(Fields).FirstOrDefault(f => f.Length > 2 && f[1] == info.Key)?[2]))
                        .Where(info => info.Value != null)
                        .Select(info => $"<div class=\"info-row\"><div class=\"info-label\"><span>{info.Label}</span></div><div class=\"info-data\">{Text(info.Value)}</div></div>");
                    Send(context, Page(modell, $"<nav><a href=\"{Href(hersteller, modell, "export")}\">Export</a></nav>" + string.Concat(infos)));
                }
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        private string Herstellername(string path)
        {
            string file = Path.Combine(path, "Hersteller.txt");
            return File.Exists(file) ? File.ReadLines(file, Encoding.UTF8).First().Trim() : Path.GetFileName(path);
        }

        // "variant","key","value",... : the outer quotes off, split at the quoted commas.
        private static string[] Fields(string line) =>
            line.Length < 2 ? new string[0] : line.Substring(1, line.Length - 2).Split(new[] { "\",\"" }, StringSplitOptions.None);

        private static string Key(string line) => Fields(line).ElementAtOrDefault(1);

        private static string Href(string hersteller, string modell = null, string seite = null)
        {
            string href = "/?hersteller=" + Uri.EscapeDataString(hersteller);
            if (modell != null) href += "&amp;modell=" + Uri.EscapeDataString(modell);
            if (seite != null) href += "&amp;" + seite + "=1";
            return href;
        }

        // Only the characters that would break the markup: the scan reads InnerText as it stands.
        private static string Text(string text) => text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");

        private static string Page(string title, string body) =>
            $"<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>{Text(title)}</title></head><body>{body}</body></html>";

        private static void Send(HttpListenerContext context, string text, string type = "text/html")
        {
            byte[] data = new UTF8Encoding(false).GetBytes(text);
            context.Response.ContentType = type + "; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }

        #endregion
    }
}
