// Stand-in for the online object-lookup service behind "SIMBAD Online": answers
// GET /lookup?name=... from the program's own catalog files (the bright stars and the NGC file in
// its data folder), matching names without regard to case or spaces ("Vega", "M 31", "NGC 224",
// "Andromeda"). The reply is one plain-text line, "name;RA2000 degrees;Dec2000 degrees;magnitude"
// (magnitude empty when the catalog gives none), or "not found".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using PWLib;
using PWLib.Catalogs;

namespace ObjectLookupServer
{
    public class LookupServer : IDisposable
    {
        public const string NotFound = "not found";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, SkyObject> _objects = new Dictionary<string, SkyObject>();

        public LookupServer(int port)
        {
            var stars = new BrightStarCatalog();
            stars.Load();
            foreach (CatalogStar star in stars.Stars)
                Add(star.Name, star);
            var ngc = new DorrovanCsvFile();
            ngc.Load(Path.Combine(Paths.CurrentExecutableDir, "data", "Ngc.csv"));
            foreach (DorrovanCsvObject o in ngc.Objects)
            {
                if (o.HasCommonName)
                    Add(o.CommonName, o);
                if (o.HasMessierNumber)
                    Add("M" + o.MessierNumber, o);
                if (o.HasNgcNumber)
                    Add("NGC" + o.NgcNumber, o);
            }
            _listener.Prefixes.Add("http://localhost:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "stand-in object lookup" }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private static string Key(string name) => name.Replace(" ", "").ToUpperInvariant();

        private void Add(string name, SkyObject o)
        {
            if (!_objects.ContainsKey(Key(name)))
                _objects.Add(Key(name), o);
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string name = context.Request.QueryString["name"];
                string reply;
                if (context.Request.Url.AbsolutePath != "/lookup" || name == null)
                {
                    context.Response.StatusCode = 400;
                    reply = "expected /lookup?name=...";
                }
                else if (_objects.TryGetValue(Key(name), out SkyObject o))
                {
                    reply = o.Name + ";" + StringUtil.FormatDoubleStrict(o.RaDec2000.Ra.Degs) + ";"
                        + StringUtil.FormatDoubleStrict(o.RaDec2000.Dec.Degs) + ";"
                        + (double.IsNaN(o.Magnitude) ? "" : StringUtil.FormatDoubleStrict(o.Magnitude));
                }
                else
                {
                    reply = NotFound;
                }
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/plain";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
