using System;
using System.IO;

namespace DalveTix
{
    /// <summary>
    /// Appends timestamped lines to the log file in the program's folder; safe to call from
    /// several threads.
    /// </summary>
    public class LogFile
    {
        public static readonly LogFile Instance = new LogFile();

        private readonly object writeLock = new object();
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DalveTix.log");

        public void WriteLog(string message)
        {
            lock (writeLock)
            {
                File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + message + Environment.NewLine);
            }
        }
    }
}
