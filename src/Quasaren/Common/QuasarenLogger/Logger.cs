using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Seldelor.Utilities.Logger;

namespace Quasaren.Common.QuasarenLogger
{
    /// <summary>
    /// Appends the lines of one log ("time [thread] type: text") to a text file. A line that
    /// cannot be written (file locked, disk full) goes to Trace instead, so logging never stops
    /// the caller.
    /// </summary>
    public class Logger : ILogger
    {
        private readonly string _path;
        private readonly object _sync = new object();

        public Logger(string path)
        {
            _path = path;
        }

        public void Debug(string text) => Write(LogsType.Debug, text);
        public void Information(string text) => Write(LogsType.Information, text);
        public void Warning(string text) => Write(LogsType.Warning, text);
        public void Error(string text) => Write(LogsType.Error, text);

        public void Debug(string text, Exception ex) => Write(LogsType.Debug, text + ": " + ex);
        public void Information(string text, Exception ex) => Write(LogsType.Information, text + ": " + ex);
        public void Warning(string text, Exception ex) => Write(LogsType.Warning, text + ": " + ex);
        public void Error(string text, Exception ex) => Write(LogsType.Error, text + ": " + ex);

        public void Error(Exception ex, [CallerFilePath] string sourceFilePath = "", [CallerMemberName] string memberName = "") =>
            Write(LogsType.Error, memberName + " (" + Path.GetFileName(sourceFilePath) + "): " + ex);

        private void Write(LogsType type, string text)
        {
            string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{Thread.CurrentThread.ManagedThreadId}] {type}: {text}";
            lock (_sync)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_path));
                    File.AppendAllText(_path, line + Environment.NewLine);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    Trace.WriteLine(line);
                }
            }
        }
    }
}
