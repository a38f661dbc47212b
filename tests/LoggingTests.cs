/*
 * Tests the logger through its shared static state: each test initializes, logs and shuts down,
 * then inspects the log file in a fresh temp directory and the captured standard error.
 */
using System;
using System.IO;
using utils;
using Xunit;

namespace tests
{
    public class LoggingTests
    {
        /// <summary>
        /// Captured once before any test changes it, so every constructor can restore the original
        /// log name.
        /// </summary>
        static readonly string defaultLogFileName = Logging.logFileName;
        readonly StringWriter console = new StringWriter();

        /// <summary>
        /// xUnit builds a new instance per test, so this resets all shared statics; without it,
        /// listeners and flags would leak between tests.
        /// </summary>
        public LoggingTests()
        {
            Logging.mySource.Listeners.Clear();
            Logging.logFileName = defaultLogFileName;
            Utilityfunctions.isSilentApp = false;
            Utilityfunctions.callingComponent = null;
            Utilityfunctions.CopyDebugLogFile = false;
            // Path.GetTempPath reads TMPDIR on Unix, so each test's log lands in its own empty
            // directory.
            Environment.SetEnvironmentVariable("TMPDIR", Directory.CreateTempSubdirectory().FullName);
            Console.SetError(console);
        }

        [Fact]
        public void LevelsGoToTheTempFileWithTimesAndToStandardError()
        {
            Logging.LoggerInitialize();
            Logging.logInfo("first");
            Logging.logWarning("second");
            Logging.logError("third");
            Logging.shutDown();
            string log = File.ReadAllText(Logging.logFilePath);
            Assert.StartsWith(Path.GetTempPath(), Logging.logFilePath);
            // Each entry is the level, event id and message as both the file and standard error
            // show them.
            foreach (string line in new[] { "Information: 0 : first", "Warning: 2 : second", "Error: 1 : third" })
            {
                Assert.Contains(line, log);
                Assert.Contains(line, console.ToString());
            }
            // Timestamps go only to the file listener.
            Assert.Contains("DateTime=", log);
            Assert.DoesNotContain("DateTime=", console.ToString());
        }

        [Fact]
        public void SilentAppLogNameCarriesTheCallingComponent()
        {
            Utilityfunctions.isSilentApp = true;
            Utilityfunctions.callingComponent = "Repair";
            Logging.LoggerInitialize();
            Logging.shutDown();
            Assert.Contains("Repair", Path.GetFileName(Logging.logFilePath));
        }

        [Fact]
        public void OnlyAnErrorMarksTheLogToBeCopied()
        {
            Logging.LoggerInitialize();
            Logging.logInfo("info");
            Logging.logWarning("warning");
            Assert.False(Utilityfunctions.CopyDebugLogFile);
            Logging.logError("error");
            Assert.True(Utilityfunctions.CopyDebugLogFile);
            Logging.shutDown();
        }

        [Fact]
        public void FlushPutsMessagesInTheOpenFile()
        {
            Logging.LoggerInitialize();
            Logging.logInfo("flushed");
            Logging.flush();
            // The file is read while still open, so only the flush makes the message visible.
            Assert.Contains("flushed", File.ReadAllText(Logging.logFilePath));
            Logging.shutDown();
        }
    }
}
