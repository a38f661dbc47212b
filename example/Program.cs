/*
 * Logs one message per level, optionally in silent mode named by the first argument, then prints
 * the log path and copy flag.
 */
using System;
using utils;

if (args.Length > 0)
{
    Utilityfunctions.isSilentApp = true;
    Utilityfunctions.callingComponent = args[0];
}
Logging.LoggerInitialize();
Logging.logInfo("Example information");
Logging.logWarning("Example warning");
Logging.logError("Example error");
Logging.flush();
Console.WriteLine(Logging.logFilePath);
Console.WriteLine(Utilityfunctions.CopyDebugLogFile);
Logging.shutDown();
