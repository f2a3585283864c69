using System;
using System.IO;

using TorroNix;

namespace TriviaEngine
{
    /// <summary>
    /// Writes exceptions to the application's log folders.
    /// </summary>
    public static class Exceptions
    {
        /// <summary>
        /// Writes the exception to a file in the exceptions folder. Never throws.
        /// </summary>
        public static void LogException(this Exception exception)
        {
            try
            {
                _write(FentetorApp.ExceptionsDirectory, exception);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the exception that ended the program to a file in the crash folder.
        /// </summary>
        public static void LogCrash(Exception exception)
        {
            _write(FentetorApp.CrashDirectory, exception);
        }

        private static void _write(DirectoryInfo folder, Exception exception)
        {
            File.WriteAllText(Path.Combine(folder.FullName, $"{DateTime.Now:yyyy-MM-dd_HH-mm-ss-fff}.log"), exception.ToString());
        }
    }
}
