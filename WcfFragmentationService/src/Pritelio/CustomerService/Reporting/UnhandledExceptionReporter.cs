/*
 * Once Start is called, every unhandled exception in the current app domain is written to standard
 * error and appended to the log file; calling Start twice subscribes twice and reports each
 * exception twice.
 */
using System;
using System.Globalization;
using System.IO;

namespace Pritelio.CustomerService.Reporting
{
    /// <summary>
    /// Reports every unhandled exception of the application on standard error and in
    /// UnhandledExceptions.log under the user's local application data (Pritelio\application name).
    /// </summary>
    public class UnhandledExceptionReporter
    {
        private readonly string applicationName;

        public UnhandledExceptionReporter(string applicationName)
        {
            this.applicationName = applicationName;
        }

        public void Start()
        {
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Writes local time in the "u" pattern under invariant culture, adds ", stopping" when
            // the runtime is terminating, then the exception text and a trailing newline.
            var report = string.Format(CultureInfo.InvariantCulture, "{0:u} {1}: unhandled exception{2}{3}{4}{3}",
                DateTime.Now, applicationName, e.IsTerminating ? ", stopping" : "", Environment.NewLine, e.ExceptionObject);
            Console.Error.Write(report);
            // CreateDirectory does nothing when the folder exists, and AppendAllText creates or
            // extends the log; standard error is written first.
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Pritelio", applicationName);
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "UnhandledExceptions.log"), report);
        }
    }
}
