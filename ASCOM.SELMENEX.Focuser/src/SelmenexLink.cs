using System;
using ASCOM;

using System.Collections.Generic;
using System.Diagnostics;
using PWLib.Net;

namespace ASCOM.SELMENEX
{
    /// <summary>
    /// Communications wrapper for Web Link.
    /// </summary>
    class SelmenexLink
    {
        /// <summary>
        /// base URL for the SELMENEX webserver
        /// </summary>
        public const string SERVER_URL_BASE = "http://localhost:5555";
        /// <summary>
        /// Timeout for wait to communicate.
        /// </summary>
        public const int SERVER_TIMEOUT_MSEC = 2000;

        /// <summary>
        /// Refresh rate for status commands
        /// </summary>
        public const int REFRESH_PERIOD_MS = 250;

        readonly AscomLogger log;
        private readonly TimeSpan CACHE_TIMEOUT = TimeSpan.FromMilliseconds(REFRESH_PERIOD_MS);
        /// <summary>
        /// dictionary of command to jason tuples
        /// </summary>
        Dictionary<string, Tuple<DateTime, string>> cachedValues = new Dictionary<string, Tuple<DateTime, string>>();
        private readonly object _commandLock = new object();

        // ctor
        public SelmenexLink(AscomLogger logger)
        {
            log = logger;
        }

        /// <summary>
        /// Handle status requests
        /// </summary>
        public string SubmitRequest(string url)
        {
            // Every read and write of the cache holds the dictionary's own lock, so a cache read
            // does not wait behind a request that SendCommand makes under _commandLock.
            lock (cachedValues)
            {
                if (cachedValues.TryGetValue(url, out var cachedPair))
                {
                    // A cached reply is served only while its expiry time, stored as fetch time
                    // plus 250 ms, is still in the future.
                    if (cachedPair.Item1.Subtract(DateTime.Now).TotalMilliseconds > 0)
                    {
                        string cachedValue = cachedPair.Item2;
                        log.Debug($"returning cached value for request: {url} :  {cachedValue}");
                        return cachedValue;
                    }
                }
            }
            return SendCommand(url);
        }

        /// <summary>
        /// handle command requests
        /// </summary>
        public string SendCommand(string urlPath)
        {
            string finalUrl = SERVER_URL_BASE + urlPath;
            log.Debug("request to server: " + finalUrl);
            string json;
            lock (_commandLock)
            {
                try
                {
                    json = WebUtils.HttpGetString(finalUrl, SERVER_TIMEOUT_MSEC);
                    // Every reply is cached under its path, including commands such as move and
                    // halt, but those are only sent through SendCommand, which never reads the
                    // cache.
                    Tuple<DateTime, string> cachedPair = new Tuple<DateTime, string>(DateTime.Now.Add(CACHE_TIMEOUT), json);
                    // Remove before Add replaces an existing entry, because Add throws on a
                    // duplicate key.
                    lock (cachedValues)
                    {
                        cachedValues.Remove(urlPath);
                        cachedValues.Add(urlPath, cachedPair);
                    }
                }
                catch (Exception E)
                {
                    string msg = "could not communicate with SELMENEX, request =" + urlPath;
                    log.Info(msg);
                    // The original failure is kept as the inner exception, and any failure,
                    // including a timeout after 2000 ms, surfaces as DriverAccessCOMException.
                    throw new ASCOM.DriverAccessCOMException(msg, 0, E);
                }
            }
            log.Debug("   response: " + json);
            return json;
        }

        /// <summary>
        /// Expire the given cached value from the cache.
        /// </summary>
        /// <param name="url"></param>
        public void ExpireCachedValue(string url)
        {
            // Removing a key that is not cached is harmless and logs nothing.
            lock (cachedValues)
            {
                if (cachedValues.Remove(url))
                {
                    log.Debug("removed cached value for : " + url);
                }
            }
        }
    }
}
