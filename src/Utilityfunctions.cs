/*
 * Process-wide flags shared with the logging code; the tests show that logging an error sets
 * CopyDebugLogFile.
 */
namespace utils
{
    class Utilityfunctions
    {
        public static bool isSilentApp;
        public static string callingComponent;
        public static bool CopyDebugLogFile;
    }
}
