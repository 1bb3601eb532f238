/*
 * Writes timestamped text lines to one log file, shared through the static Default instance, and
 * rotates that file once its counted size reaches a limit. Start opens the file and writes a
 * banner, Info and Error append one entry each, and Dispose closes it. Every public path takes
 * lockObject, so the private helpers assume the lock is held and the writer is open. Entries are
 * dropped while no file is open.
 */
using System;
using System.IO;
using torneTec.Common.ProductApis.VeosSimulationAccess.Properties;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    internal sealed class ApplicationLogFile : IDisposable
    {
        private const uint NewLineSize = 2u;
        /// <summary>
        /// This is 33,554,432, compared with the character-based running count in
        /// currentSizeInBytes rather than with the real file length.
        /// </summary>
        private const uint DefaultMaxSizeInBytes = 32u /* MB */ * 1024u * 1024u;

        private const string FullDateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
        private const string SmallDateTimeFormat = "HH:mm:ss.fff";

        private const string SeparatingLine = "================================================================================";

        private readonly object lockObject = new object();

        private StreamWriter streamWriter;

        private long currentSizeInBytes;

        // ReSharper disable once ConvertConstructorToMemberInitializers
        private ApplicationLogFile(uint maxSizeInBytes = DefaultMaxSizeInBytes)
        {
            MaxSizeInBytes = maxSizeInBytes;
        }

        private long MaxSizeInBytes { get; }

        private string logEntryDateTimeFormat;

        public void Start(string filePath, bool append)
        {
            lock (lockObject)
            {
                // A second Start while the file is open is ignored, so the first path and
                // timestamp format stay in effect.
                if (IsFileOpen)
                {
                    return;
                }

                FilePath = filePath;

                InternalStart(append);

                // An appended file may already hold earlier sessions, so its entries carry the
                // full date; a fresh file gets time only, since the banner holds the date.
                logEntryDateTimeFormat = append ? FullDateTimeFormat : SmallDateTimeFormat;

                WriteLine(SeparatingLine);
                WriteLine(string.Format(Resources.LoggingStarted, DateTime.Now.ToString(FullDateTimeFormat)));
                WriteLine(SeparatingLine);
                WriteLine(string.Empty);
            }
        }

        public void Info(object entry)
        {
            if (entry == null)
            {
                return;
            }

            lock (lockObject)
            {
                if (!IsFileOpen)
                {
                    return;
                }

                var line = DateTime.Now.ToString(logEntryDateTimeFormat) + ' ' + Convert.ToString(entry);
                WriteLine(line);

                CheckForMaxSize();
            }
        }

        public void Error(object entry)
        {
            Info(entry);
        }

        public void Dispose()
        {
            lock (lockObject)
            {
                InternalStop();
            }
        }

        private bool ShowInConsole { get; }

        private void WriteLine(string line)
        {
            if (ShowInConsole)
            {
                Console.WriteLine(line);
            }

            streamWriter.WriteLine(line);

            // Counts characters plus two for the line break, so a 10-character line adds 12.
            currentSizeInBytes += line.Length;
            currentSizeInBytes += NewLineSize;
        }

        private void InternalStart(bool append = false)
        {
            // With append false the writer truncates the file, so the size read next restarts at
            // zero; with append true it starts from the existing length.
            streamWriter = new StreamWriter(FilePath, append) { AutoFlush = true };

            var fileInfo = new FileInfo(FilePath);
            currentSizeInBytes = fileInfo.Length;
            IsFileOpen = true;
        }

        private void InternalStop()
        {
            streamWriter?.Dispose();
            streamWriter = null;
            IsFileOpen = false;
        }

        private void CheckForMaxSize()
        {
            if (currentSizeInBytes < MaxSizeInBytes)
            {
                return;
            }

            InternalStop();

            // For example, log.txt becomes log_old.txt in the same directory and replaces any
            // earlier _old file; the temp path is used when the directory name is null.
            var directoryName = Path.GetDirectoryName(FilePath) ?? Path.GetTempPath();
            var extension = Path.GetExtension(FilePath);
            var nameOld = Path.GetFileNameWithoutExtension(FilePath) + "_old" + extension;
            var pathOld = Path.Combine(directoryName, nameOld);
            if (File.Exists(pathOld))
            {
                File.Delete(pathOld);
            }

            File.Move(FilePath, pathOld);

            // Reopens without append, so the new file starts empty; no banner is written, and the
            // timestamp format chosen by Start is kept.
            InternalStart();
        }

        private bool IsFileOpen { get; set; }

        private string FilePath { get; set; }

        public static ApplicationLogFile Default { get; } = new ApplicationLogFile();
    }
}
