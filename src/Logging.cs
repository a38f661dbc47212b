/*
 * Routes diagnostic messages through one shared static TraceSource to a log file in an
 * Acrobat_Diagnostics folder under the temp directory and to the console. LoggerInitialize must
 * run before the log methods so the listeners exist, and logError also raises a shared flag in
 * Utilityfunctions. TRACE is defined because TraceEvent calls are compiled only when that symbol
 * is set.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;


namespace utils
{
    class Logging
    {
        public static string logFileName = "AcrobatDiagnosticsDebugOutput.log";

        public static string logFilePath;
        public static TraceSource mySource = new TraceSource("TraceSourceApp");

        public Logging() { }

        public static void LoggerInitialize()
        {
            if (Utilityfunctions.isSilentApp)
            {
                // In silent mode the name embeds the calling component, so a component X gives
                // AcrobatDiagnosticsSilentXOutput.log.
                logFileName = "AcrobatDiagnosticsSilent" + Utilityfunctions.callingComponent + "Output.log";
            }
            string directory = Path.GetTempPath();
            string folderName = "Acrobat_Diagnostics";
            logFilePath = directory + folderName + Path.DirectorySeparatorChar + logFileName;

            String logFolder = Path.GetDirectoryName(logFilePath);

            if (!Directory.Exists(logFilePath))
            {
                Directory.CreateDirectory(logFolder);
            }
            // The Error level set here is replaced by All at the end of this method, so every
            // event type is written.
            mySource.Switch = new SourceSwitch("sourceSwitch", "Error");
            // Removing the Default listener leaves output only on the file and console listeners
            // added next.
            mySource.Listeners.Remove("Default");
            TextWriterTraceListener myWriter = new TextWriterTraceListener(logFilePath);
            ConsoleTraceListener myConsoleWriter = new ConsoleTraceListener(true);
            mySource.Listeners.Add(myWriter);
            mySource.Listeners.Add(myConsoleWriter);
            myWriter.TraceOutputOptions =
                TraceOptions.DateTime;
            mySource.Switch.Level = SourceLevels.All;
        }
        /// <summary>
        /// Closing the source closes its listeners, which releases the log file writer.
        /// </summary>
        public static void shutDown()
        {
            mySource.Close();
        }

        public static void flush()
        {
            mySource.Flush();
        }

        public static void logInfo(string message)
        {
            mySource.TraceEvent(TraceEventType.Information, 0, message);
        }

        public static void logError(string message)
        {
            // Any logged error marks the debug log for copying, and nothing in this class clears
            // the flag again.
            if (!Utilityfunctions.CopyDebugLogFile)
            {
                Utilityfunctions.CopyDebugLogFile = true;
            }
            mySource.TraceEvent(TraceEventType.Error, 1, message);
        }

        public static void logWarning(string message)
        {
            mySource.TraceEvent(TraceEventType.Warning, 2, message);
        }
    }
}
