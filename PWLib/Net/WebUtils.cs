using System.IO;
using System.Net;

namespace PWLib.Net
{
    public static class WebUtils
    {
        /// <summary>
        /// GETs the URL and returns the reply body; throws (WebException) when the server cannot be
        /// reached, answers with an error status, or takes longer than timeoutMsec.
        /// </summary>
        public static string HttpGetString(string url, int timeoutMsec)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = timeoutMsec;
            request.ReadWriteTimeout = timeoutMsec;
            request.Proxy = null;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
