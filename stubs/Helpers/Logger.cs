// Stand-in for the missing Jalnora.Gam.Helpers library: output events and the log files.
using System;
using System.IO;

namespace Jalnora.Gam.Helpers
{
    public class DataEventArgs : EventArgs
    {
        public DataEventArgs(string data)
        {
            Data = data;
        }

        public string Data { get; private set; }
    }

    public delegate void OutputHandler(object sender, DataEventArgs data);

    public class Logger
    {
        public const string EXCEPTION_CATEGORY = "EXCEPTION";
        public const string INFO_MESSAGE = "INFO";
        public const string WARNING_MESSAGE = "WARNING";

        private static Logger _Instance;
        private readonly object _Lock = new object();

        static Logger()
        {
            DefaultLogFilePath = Path.Combine(Path.GetTempPath(), "GamLog.log");
            DebuggerLogFilePath = DefaultLogFilePath;
        }

        public static Logger LoggerInstance
        {
            get { return _Instance ?? (_Instance = new Logger()); }
        }

        public static string DefaultLogFilePath { get; set; }
        public static string DebuggerLogFilePath { get; set; }

        public void Log(string message)
        {
            Log(message, DefaultLogFilePath);
        }

        public void Log(string message, string path)
        {
            lock (_Lock)
            {
                File.AppendAllText(path ?? DefaultLogFilePath, message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Writes an empty line to the default log.
        /// </summary>
        public void AddLine()
        {
            Log(string.Empty);
        }

        public void DebugLog(string category, string source, string message)
        {
            Log(string.Format("{0} [{1}] {2}: {3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), category, source, message), DebuggerLogFilePath);
        }
    }
}
