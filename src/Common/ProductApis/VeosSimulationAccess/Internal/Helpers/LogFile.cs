using System.Diagnostics;
using System.Text;

using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;
using torneTec.Veos.Simulator.SharedDataDefinitions;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

/// <summary>
/// Internal class, only visible for the library, which deals with the implementation details of logging.
/// </summary>
internal sealed class LogFile : IDisposable
{
    #region Constants and Fields

    /// <summary>Pattern to format logging time stamps consistently with other APIs, cf. http://www.w3.org/TR/NOTE-datetime.</summary>
    private const string LogIsoDateTimeFormat = @"yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffK";

    /// <summary>Maximum size of a log file in bytes, we arbitrarily chose 32 MB (so that VEOS Access API produces at most 64 MB of logging data).</summary>
    private const long MaxSizeInBytes = 32 * 1024 * 1024;

    /// <summary>Length of the new line, counted as <c>"\r\n"</c>.</summary>
    private const int NewLineSize = 2;

    /// <summary>Absolute path of the log file.</summary>
    private readonly string filePath;

    /// <summary>Lock to prevent different sources to change the size of the log file.</summary>
    private readonly object lockObject = new();

    /// <summary>Size of the current log file.</summary>
    private long currentSizeInBytes;

    /// <summary>Primitive flag to detect whether a log file is currently opened.</summary>
    private bool isFileOpen;

    /// <summary>Matching writer for the current log file or <c>null</c> if no log file is currently opened.</summary>
    private StreamWriter? streamWriter;

    #endregion

    #region Constructor and destructor

    /// <summary>
    /// Creates a new instance of <see cref="LogFile"/> and immediately tries to open it for writing.
    /// </summary>
    public LogFile()
    {
        var process = Process.GetCurrentProcess();
        var localFileName = Environment.UserName + "." + process.ProcessName + ".log";
        filePath = SharedVeosEnvironment.GetLogFilePath(localFileName, ConfigurationWrapper.Instance.CurrentVersion);
        // The first name is shared by all runs of the same program by the same user, so opening it
        // can fail, e.g. while another such process holds it open for writing. The fallback adds
        // the process ID, which is unique among running processes.
        if (!InternalStart(append: true))
        {
            localFileName = $"{process.ProcessName}.{process.Id}.log";
            filePath = SharedVeosEnvironment.GetLogFilePath(localFileName, ConfigurationWrapper.Instance.CurrentVersion);
            // VEOS Access API should not crash if the log file can't be written, so ignore return value.
            InternalStart(append: true);
        }
        // If both opens failed, this and every later entry are dropped, and no further attempt to
        // open a file is made.
        Trace("Logging started.");
    }

    /// <summary>
    /// Frees all resources owned by the object including closing the log file.
    /// </summary>
    public void Dispose()
    {
        // Written before closing so the stop line still reaches the file.
        Trace("Logging stopped.");
        // Taken under the lock, so a writer in the middle of an entry or a rotation finishes first.
        lock (lockObject)
        {
            InternalStop();
        }
    }

    #endregion

    #region Method of the class

    /// <summary>
    /// Formats and printis the passed parameters in a user-friendly way into the log file.
    /// </summary>
    /// <param name="message">Message containing the severity, the module name and the message itself.</param>
    /// <param name="threadId">Thread ID of the thread sending the log message.</param>
    public void Message(IMessage message, int threadId)
    {
        var logEntry = FormatLogEntry(SeverityToString(message.Severity), message.ModuleName, message.MessageText, threadId);
        WriteLogEntry(logEntry);
    }

    /// <summary>
    /// Produces a string being used for log entries, combining many arguments together.
    /// </summary>
    /// <param name="severity">Log severity, typically produced by <see cref="SeverityToString">SeverityToString()</see>.</param>
    /// <param name="moduleName">Name of the module which wants to create a log message (pass <see cref="string.Empty">string.Empty</see> or <c>null</c> to omit this part).</param>
    /// <param name="text">Log message which should be printed (also allows using multi-line strings).</param>
    /// <param name="threadId">Thread ID of the thread sending the log message.</param>
    /// <returns>Fully formatted string for a log entry.</returns>
    private static string FormatLogEntry(string severity, string moduleName, string text, int threadId)
    {
        var builder = new StringBuilder();
        // Local time; the K specifier appends the local UTC offset.
        builder.Append(DateTime.Now.ToString(LogIsoDateTimeFormat));
        builder.Append(' ').Append(severity);
        builder.Append(" [TID ").Append(threadId).Append(']');
        if (!string.IsNullOrWhiteSpace(moduleName))
        {
            builder.Append(" [").Append(moduleName).Append(']');
        }
        builder.Append(' ').Append(text);
        return builder.ToString();
    }

    /// <summary>
    /// Converts the passed <paramref name="severity">message severity</paramref> to a string, can be used for trace message formatting.
    /// </summary>
    /// <param name="severity">Severity level as enumeration.</param>
    /// <returns>Corresponding string value (although not localized).</returns>
    private static string SeverityToString(Severity severity)
    {
        // The four known labels are five characters wide so the following columns line up.
        return severity switch
        {
            Severity.Info    => "INFO ",
            Severity.Warning => "WARN ",
            Severity.Error   => "ERROR",
            Severity.Trace   => "TRACE",
            _                => "UNKNOWN"
        };
    }

    /// <summary>
    /// Checks for the maximum size of the log file and saves the log under an alternative name if exceeded to allow
    /// multiple debug sessions without running out of disk space (keeps a backup log file).
    /// </summary>
    private void CheckForMaxSize()
    {
        // The limit is 32 * 1024 * 1024 = 33,554,432. The check runs after each write, so the file
        // ends slightly above the limit before it is rotated.
        if (currentSizeInBytes < MaxSizeInBytes)
        {
            return;
        }

        // The writer must be closed first, since the file cannot be moved while it is held open.
        InternalStop();
        var folder = Path.GetDirectoryName(filePath) ?? Path.GetTempPath();
        var alternativePath = Path.Combine(
            folder,
            Path.GetFileNameWithoutExtension(filePath) + "_old" + Path.GetExtension(filePath));
        try
        {
            // File.Move does not overwrite an existing target, so the older copy is deleted first;
            // at most one backup is ever kept.
            if (File.Exists(alternativePath))
            {
                File.Delete(alternativePath);
            }

            File.Move(filePath, alternativePath);
        }
        catch
        {
            // VEOS Access API should not crash if the log file can't be written, so ignore exception.
        }
        // This runs even if the move failed. Append: false then truncates the current file, so its
        // content is lost but the size count restarts. If this open fails, logging stops for good.
        InternalStart(append: false);
    }

    /// <summary>
    /// Tries to open a file for writing.
    /// </summary>
    /// <param name="append"><c>true</c> if file should be opened for appending, <c>false</c> otherwise.</param>
    /// <returns><c>true</c> if file could be opened successfully, <c>false</c> otherwise.</returns>
    private bool InternalStart(bool append)
    {
        try
        {
            streamWriter = new StreamWriter(filePath, append)
            {
                AutoFlush = true
            };
            var fileInfo = new FileInfo(filePath);
            // Read from disk so an appended-to file starts with its existing size; after a
            // truncating open this is 0.
            currentSizeInBytes = fileInfo.Length;
            isFileOpen = true;
            return true;
        }
        catch
        {
            // VEOS Access API should not crash if the log file can't be written.
            return false;
        }
    }

    /// <summary>
    /// Tries to close the current log file, if one is opened.
    /// </summary>
    private void InternalStop()
    {
        if (!isFileOpen)
        {
            return;
        }
        // Set first to avoid using writer after disposal.
        isFileOpen = false;
        // Takes the writer and clears the field in one step, so it is disposed at most once.
        Interlocked.Exchange(ref streamWriter, null)?.Dispose();
    }

    /// <summary>
    /// Internal trace method, used for the initial start of logging and the final shutdown of logging.
    /// </summary>
    /// <param name="entry">Text to print.</param>
    private void Trace(string entry)
    {
        var logEntry = FormatLogEntry(SeverityToString(Severity.Trace), Constants.ModuleName, entry, Environment.CurrentManagedThreadId);
        WriteLogEntry(logEntry);
    }

    /// <summary>
    /// Thread-safely checks for an open file and writes the passed text into it.
    /// </summary>
    /// <param name="entry">String to print.</param>
    private void WriteLogEntry(string entry)
    {
        lock (lockObject)
        {
            if (!isFileOpen)
            {
                return;
            }

            // Local copy so the null check and the write use the same writer.
            var writer = streamWriter;
            try
            {
                writer?.WriteLine(entry);
            }
            catch
            {
                // VEOS Access API should not crash if the log file can't be written.
            }

            if (writer == null)
            {
                return;
            }

            // Estimated from character count, not encoded bytes: a 100-character entry adds 102.
            // It is skipped when no writer was present but counted even if the write threw.
            currentSizeInBytes += entry.Length + NewLineSize;
            CheckForMaxSize();
        }
    }

    #endregion
}
