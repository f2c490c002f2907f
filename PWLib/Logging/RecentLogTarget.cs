using System;
using System.Collections.Generic;
using NLog;
using NLog.Targets;

namespace PWLib.Logging
{
    /// <summary>
    /// NLog target that keeps the program's most recent log lines in memory, so that a window can
    /// show them, and tells listeners of each new line.
    /// </summary>
    [Target("RecentLog")]
    public class RecentLogTarget : TargetWithLayout
    {
        private readonly Queue<string> _lines = new Queue<string>();

        public int MaxLines { get; set; } = 1000;

        public event Action<string> LineLogged;

        public string[] GetLines()
        {
            lock (_lines)
            {
                return _lines.ToArray();
            }
        }

        protected override void Write(LogEventInfo logEvent)
        {
            string line = Layout.Render(logEvent);
            lock (_lines)
            {
                _lines.Enqueue(line);
                while (_lines.Count > MaxLines)
                    _lines.Dequeue();
            }
            LineLogged?.Invoke(line);
        }
    }
}
