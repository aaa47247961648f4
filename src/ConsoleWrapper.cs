/*
 * Routes program messages to the log file through Logger.LoggerInstance and, when VerboseMode is
 * on, also echoes them to the console. One shared instance is created lazily on first access of
 * Console. Its settings start with verbose output off, timestamps on and the logger's default log
 * path.
 */
using System;
using Jalnora.Gam.Helpers;

namespace Jalnora.Gam.Implanter.UI
{
    /// <summary>
    /// Keeps track of the messages written.
    /// Has a flag to indicate whether the messages must be written or not.
    /// </summary>
    internal class ConsoleWrapper
    {
        #region Singleton

        private static ConsoleWrapper _Console;

        /// <summary>
        /// Created on first read and reused afterwards; the constructor is private, so this is the
        /// only way to obtain an instance.
        /// </summary>
        public static ConsoleWrapper Console
        {
            get
            {
                if (_Console != null)
                {
                    return _Console;
                }

                //---------------

                return _Console = new ConsoleWrapper();
            }
        }

        #endregion //Singleton

        public bool VerboseMode { get; set; }

        public bool ShowTimeInfo { get; set; }

        public string LogFilePath { get; set; }

        public void Write(string data)
        {
            if (VerboseMode)
                System.Console.Write(string.Format("{0} - {1}", DateTime.Now.ToString("yyyy-M-dd HH:mm:ss,000"), data));
            Logger.LoggerInstance.Log(data, LogFilePath);
        }

        public void WriteLine(string line)
        {
            // ShowTimeInfo only affects the console copy; the logged line is passed on unchanged
            // in both modes.
            if (VerboseMode)
                System.Console.WriteLine(ShowTimeInfo ? string.Format("{0} - {1}", DateTime.Now.ToString("yyyy-M-dd HH:mm:ss,000"), line) : line);
            Logger.LoggerInstance.Log(line, LogFilePath);
        }

        private ConsoleWrapper()
        {
            VerboseMode = false;
            LogFilePath = Logger.DefaultLogFilePath;
            ShowTimeInfo = true;
        }
    }
}
