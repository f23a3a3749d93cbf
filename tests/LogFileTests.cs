/*
 * Checks that LogFile.WriteLog appends one CRLF-terminated line per call to an existing log file,
 * ending with the message and the calling method's name, and that it does not create the file when
 * it is missing.
 */
using System;
using System.IO;
using ToastProxy.Log;
using Xunit;

namespace ToastProxy.Tests
{
    public class LogFileTests
    {
        /// <summary>
        /// The path is joined by plain concatenation, so it depends on how LogFile.logFile begins.
        /// </summary>
        static readonly string file = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + LogFile.logFile;

        [Fact]
        public void AppendsLinesWhenFileExists()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllText(file, "");
            try
            {
                LogFile.WriteLog("one");
                LogFile.WriteLog("two");
                // Two writes give three pieces, because the trailing CRLF leaves an empty last
                // element.
                string[] lines = File.ReadAllText(file).Split("\r\n");
                Assert.Equal(3, lines.Length);
                Assert.EndsWith("\tone\tMethod: " + nameof(AppendsLinesWhenFileExists), lines[0]);
                Assert.EndsWith("\ttwo\tMethod: " + nameof(AppendsLinesWhenFileExists), lines[1]);
                Assert.Equal("", lines[2]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CreatesNothingWhenFileIsMissing()
        {
            // File.Delete does not throw for an absent file, so this works whatever state earlier
            // tests left.
            File.Delete(file);
            LogFile.WriteLog("lost");
            Assert.False(File.Exists(file));
        }
    }
}
