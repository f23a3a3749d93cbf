/*
 * Appends timestamped lines, tagged with the calling member, to a log file under the user's local
 * application data folder, but only if that file already exists; nothing here creates it.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;


namespace ToastProxy
{
    namespace Log
    {
        class LogFile
        {
            public static readonly string logFile = @"\CALTETIX\HardwareNotifyApp\ToastProxy.log";
            static readonly Object lockHelper = new Object();

            public static void WriteLog(string logs, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            {
                // The lock keeps the three appends of one entry together when several threads log
                // at once.
                lock (lockHelper)
                {
                    string file = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + logFile;
                    if (!File.Exists(file))
                    {
                        return;
                    }
                    try
                    {
                        // An entry is time, message and calling member, tab-separated; an
                        // IOException is ignored.
                        File.AppendAllText(file, DateTime.Now.ToString() + "\t");
                        File.AppendAllText(file, logs);
                        File.AppendAllText(file, "\tMethod: " + memberName + "\r\n");
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }
    }
}
