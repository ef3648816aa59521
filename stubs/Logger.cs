// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Logging.Logger, which no
// package registry serves: Write appends the message, with the time, as a line to a log file in
// the temp folder.
using System;
using System.IO;

namespace Microsoft.Practices.EnterpriseLibrary.Logging {
    public static class Logger {
        private static readonly object fileLock = new object();

        private static readonly string logFile = Path.Combine(Path.GetTempPath(), "LogViewer.log");

        public static void Write(object message) {
            lock (fileLock)
                File.AppendAllText(logFile, string.Format("{0:u} {1}{2}", DateTime.Now, message, Environment.NewLine));
        }
    }
}
