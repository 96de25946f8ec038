/*
 * Writes log entries as single text lines to a per-process file under the common application data
 * folder, splitting the log by day and by size and trimming the folder when it grows too large.
 * The constructor fixes the directory and the first file name, writes a header, and flushes the
 * notes InnerLogger gathered before any logger existed. Each LogMessage formats the entry and
 * appends it through WriteLineToLogFile, whose path comes from FullPathToLogFile and may switch to
 * a new file first, then asks Threaded_CheckAndCleanUp to start a background pass. All file reads,
 * writes and cleanup share _FileAccessMutex, and the limits are read lazily from appSettings with
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Configuration;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace lornelix.Utilities.Logging
{
    public class TextLogger : InnerLogger
    {
        #region "Constants"

        /// <summary>
        /// appSettings key for the per-file size limit in bytes; a missing, empty or unparsable
        /// value gives DEFAULT_MAX_LOGFILE_SIZE_BYTES.
        /// </summary>
        private const string KEY_MAX_LOGFILE_SIZE_BYTES = "MAX_LOGFILE_SIZE_BYTES";
        /// <summary>
        /// Separates time, priority, thread ID and text, as in "14:03:07.25 # Warning # 7 # Disk
        /// low".
        /// </summary>
        private const string LOG_DETAILS_SEPERATOR = " # ";
        /// <summary>
        /// 5 * 1024 * 1024 = 5242880.
        /// </summary>
        private const long DEFAULT_MAX_LOGFILE_SIZE_BYTES = 5242880; //5MB
        /// <summary>
        /// Parts count up from this value as files fill, and FullPathToLogFile wraps the counter
        /// modulo MAX_LOGFILE_PARTS; the two-digit name format fits any value below 100.
        /// </summary>
        private const int MIN_LOGFILE_PARTS = 1;
        private const int MAX_LOGFILE_PARTS = 99;

        private const string KEY_MAX_DIRECTORY_SIZE_BYTES = "MAX_DIRECTORY_SIZE_BYTES";
        /// <summary>
        /// 100 * 1024 * 1024 = 104857600.
        /// </summary>
        private const long DEFAULT_MAX_DIRECTORY_SIZE_BYTES = 104857600; //100MB
        /// <summary>
        /// With the default 100MB cap, CleanUp deletes files until the folder holds at most
        /// 73,400,320 bytes.
        /// </summary>
        private const int CLEAN_UP_DIRECTORY_SIZE_PERCENTAGE = 70; //Reduce directory size to 70% of max
        private const string KEY_INTERVAL_BETWEEN_CLEANUP_CHECKS_MINUTES = "INTERVAL_BETWEEN_CLEANUP_CHECKS_MINUTES";
        private int DEFAULT_INTERVAL_BETWEEN_CLEANUP_CHECKS_MINUTES = 5; //5 minutes
        private const string SEARCH_PATTERN_ALL_FILES = "*.*";

        #endregion


        #region "Fields  + Public Variables"

        /// <summary>
        /// Set when a cleanup thread starts; Threaded_CheckAndCleanUp compares it with the check
        /// interval to decide whether a thread that is still running may be aborted.
        /// </summary>
        private DateTime _LastCleanUpStarted = DateTime.MinValue;
        /// <summary>
        /// True from the moment a cleanup thread is started until CheckAndCleanUp's finally clears
        /// it, or until Threaded_CheckAndCleanUp finds the thread finished, missing or aborted.
        /// </summary>
        private bool _InCleanUp;
        private Thread _CleanUpThread;
        /// <summary>
        /// Guards the decision to start or abort a cleanup thread, so concurrent log calls cannot
        /// start two threads at once.
        /// </summary>
        private object _CleanUpThreadLock = new object();
        /// <summary>
        /// MinValue makes the first check due at once; after each completed pass, the next check
        /// moves one interval ahead.
        /// </summary>
        private DateTime _NextCleanUpCheck = DateTime.MinValue;
        /// <summary>
        /// TimeSpan.MinValue marks that the interval has not been read from configuration yet.
        /// </summary>
        private TimeSpan _IntervalBetweenCleanUpChecks = TimeSpan.MinValue;
        private long _MaxDirectorySizeBytes = -1;
        private int _ProcessID;
        /// <summary>
        /// Number of the current file part within the day; FullPathToLogFile advances it on size
        /// and resets it on a new day.
        /// </summary>
        private int _CurrentLogFilePart = MIN_LOGFILE_PARTS;
        private long _MaxLogFileSizeBytes = -1;
        private string _ProcessName = string.Empty;
        /// <summary>
        /// Day the current file belongs to; FullPathToLogFile compares it with today to start a new
        /// file after midnight.
        /// </summary>
        private DateTime _CurrentLogDate = DateTime.Today;
        /// <summary>
        /// Serialises all file access and the cleanup pass within this instance. A Mutex is
        /// reentrant for its owning thread, which lets WriteLineToLogFile run inside
        /// CheckAndCleanUp, and lets the header writes run from FullPathToLogFile while the mutex
        /// is already held.
        /// </summary>
        private Mutex _FileAccessMutex = new Mutex();

        /// <summary>
        /// Public and writable; FullPathToLogFile joins it with LogFileName on each access.
        /// </summary>
        public string LogFileDirectory;
        public string LogFileName;

        #endregion


        #region "Constructors"

        /// <summary>
        /// The order of steps matters. The directory and process ID must be set before
        /// GenerateLogFileName, and the file name before the header and the flushed pre-logs,
        /// because every write goes through FullPathToLogFile.
        /// </summary>
        public TextLogger() : base()
        {

            string companyName = "";
            // Look for the AssemblyCompanyAttribute.
            object[] attributes = System.Reflection.Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length > 0)
                {
                    companyName = ((AssemblyCompanyAttribute)attributes[0]).Company;
                }
            
            _ProcessName = Process.GetCurrentProcess().ProcessName;
            LogFileDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" +
                companyName + "\\Logs\\" + _ProcessName;
            // Does nothing if the directory already exists.
            System.IO.Directory.CreateDirectory(LogFileDirectory);
            _ProcessID = Process.GetCurrentProcess().Id;
            LogFileName = GenerateLogFileName();
            WriteLogFileHeader();
            this.writeOutPreLogs();
        }

        #endregion

        #region Setup

        #region Properties

        /// <summary>
        /// Read once from appSettings. A value of "10" gives ten minutes, and a missing or
        /// unparsable value gives the five-minute default.
        /// </summary>
        private TimeSpan IntervalBetweenCleanUpChecks
        {
            get
            {
                if (_IntervalBetweenCleanUpChecks == TimeSpan.MinValue)
                {
                    try
                    {
                        string maxLog = ConfigurationManager.AppSettings.Get(KEY_INTERVAL_BETWEEN_CLEANUP_CHECKS_MINUTES);
                        if (maxLog != null && maxLog != string.Empty)
                        {
                            int minutes = int.Parse(maxLog);
                            _IntervalBetweenCleanUpChecks = new System.TimeSpan(0, minutes, 0);
                        }
                        else
                        {
                            _IntervalBetweenCleanUpChecks = new System.TimeSpan(0, DEFAULT_INTERVAL_BETWEEN_CLEANUP_CHECKS_MINUTES, 0);
                        }
                    }
                    catch (Exception)
                    {
                        _IntervalBetweenCleanUpChecks = new System.TimeSpan(0, DEFAULT_INTERVAL_BETWEEN_CLEANUP_CHECKS_MINUTES, 0);
                    }
                }
                return _IntervalBetweenCleanUpChecks;
            }
        }

        /// <summary>
        /// -1 marks that the value has not been read. A configured negative number is stored but
        /// stays below zero, so the setting is read again on each access.
        /// </summary>
        private long MaxDirectorySizeBytes
        {
            get
            {
                if (_MaxDirectorySizeBytes < 0)
                {
                    try
                    {
                        string size = ConfigurationManager.AppSettings.Get(KEY_MAX_DIRECTORY_SIZE_BYTES);
                        if (size != null && size != string.Empty)
                        {
                            _MaxDirectorySizeBytes = long.Parse(size);
                        }
                        else
                        {
                            _MaxDirectorySizeBytes = DEFAULT_MAX_DIRECTORY_SIZE_BYTES;
                        }
                    }
                    catch (Exception)
                    {
                        _MaxDirectorySizeBytes = DEFAULT_MAX_DIRECTORY_SIZE_BYTES;
                    }
                }
                return _MaxDirectorySizeBytes;
            }
        }

        /// <summary>
        /// Same lazy read as MaxDirectorySizeBytes, with a -1 sentinel and the 5MB default.
        /// </summary>
        private long MaxLogFileSizeBytes
        {
            get
            {
                if (_MaxLogFileSizeBytes < 0)
                {
                    try
                    {
                        string maxLog = ConfigurationManager.AppSettings.Get(KEY_MAX_LOGFILE_SIZE_BYTES);
                        if (maxLog != null && maxLog != string.Empty)
                        {
                            _MaxLogFileSizeBytes = long.Parse(maxLog);
                        }
                        else
                        {
                            _MaxLogFileSizeBytes = DEFAULT_MAX_LOGFILE_SIZE_BYTES;
                        }
                    }
                    catch (Exception)
                    {
                        _MaxLogFileSizeBytes = DEFAULT_MAX_LOGFILE_SIZE_BYTES;
                    }
                }
                return _MaxLogFileSizeBytes;
            }
        }

        /// <summary>
        /// This getter has side effects. Before returning the path, it moves to the next part when
        /// the current file is larger than MaxLogFileSizeBytes, and back to part 1 with a fresh
        /// name when the day has changed, writing a header into each new file. With the 5MB
        /// default, a part 01 file of 5,242,881 bytes makes the next access use part 02. Every
        /// caller holds _FileAccessMutex; the header writes re-enter this getter, which then sees
        /// an absent or small file and returns the new path.
        /// </summary>
        private string FullPathToLogFile
        {
            get
            {
                string location = LogFileDirectory + "\\" + LogFileName;
                if (File.Exists(location))
                {
                    FileInfo logInfo = new FileInfo(location);
                    if (logInfo.Length > MaxLogFileSizeBytes)
                    {
                        // Implicit file part roll over is okay. It just means the next wirtes
                        // happen in a brand new file
                        _CurrentLogFilePart = (_CurrentLogFilePart + 1) % MAX_LOGFILE_PARTS;
                        LogFileName = GenerateLogFileName();
                        WriteLogFileHeader();
                    }
                }
                // Checked after the size test, so on a new day the part number restarts at
                // MIN_LOGFILE_PARTS even if a size rollover has just happened.
                if (_CurrentLogDate != DateTime.Today)
                {
                    _CurrentLogDate = DateTime.Today;
                    _CurrentLogFilePart = MIN_LOGFILE_PARTS;
                    LogFileName = GenerateLogFileName();
                    WriteLogFileHeader();
                }

                return LogFileDirectory + "\\" + LogFileName;
            }
        }

        /// <summary>
        /// Time of day to hundredths of a second plus the separator, such as "14:03:07.25 # ".
        /// </summary>
        private string LogEntryAffix
        {
            get
            {
                return string.Format("{0:HH:mm:ss.ff}" + LOG_DETAILS_SEPERATOR, DateTime.Now);
            }
        }

        #endregion

        /// <summary>
        /// Sums the lengths of all files in the folder and its subfolders with checked arithmetic.
        /// An overflow or any other failure, except a missing folder, returns Int64.MaxValue, which
        /// makes IsCleanUpNecessary report that a cleanup is needed.
        /// </summary>
        private long GetDirectorySize(string directory)
        {
            try
            {
                long dirSize = 0;
                foreach (FileInfo file in new DirectoryInfo(directory).GetFiles(SEARCH_PATTERN_ALL_FILES, SearchOption.AllDirectories))
                {
                    dirSize = checked(dirSize + file.Length);
                }
                return dirSize;
            }
            catch (DirectoryNotFoundException)
            {
                throw;
            }
            catch (Exception)
            {
                return Int64.MaxValue;
            }
        }

        /// <summary>
        /// Orders files by last write time ascending with nulls first, so CleanUp meets the oldest
        /// files first.
        /// </summary>
        private int CompareFileInfoByLastModified(FileInfo a, FileInfo b)
        {
            if (a == null && b == null) return 0;
            if (a == null) return -1;
            if (b == null) return 1;

            return a.LastWriteTime.CompareTo(b.LastWriteTime);
        }

        /// <summary>
        /// Returns true when the folder exists and its size is at least maxSize, so reaching the
        /// limit exactly already triggers a cleanup; a missing folder returns false.
        /// </summary>
        private bool IsCleanUpNecessary(string directoryToCheckPath, long maxSize)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(directoryToCheckPath);
            if (dirInfo.Exists)
            {
                long dirSize = GetDirectorySize(directoryToCheckPath);
                if (dirSize >= maxSize)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes files oldest first until the folder drops to targetPercentOfMax percent of
        /// maxSize, and returns the files that are gone. A missing folder, a maxSize of zero or
        /// less, or a percentage outside 1 to 100 throws ArgumentException.
        /// </summary>
        private List<FileInfo> CleanUp(string directoryToCleanUp, long maxSize, int targetPercentOfMax)
        {
            if (!Directory.Exists(directoryToCleanUp))
            {
                throw new ArgumentException(string.Format("directoryToCleanUp does not exist. Directory: {0}", directoryToCleanUp),
                    "directoryToCleanUp");
            }
            if (maxSize <= 0)
            {
                throw new ArgumentException(string.Format("targetPercentOfMax must be between > 0. Actual Value: {0}", maxSize),
                    "maxSize");
            }
            if (targetPercentOfMax < 1 || targetPercentOfMax > 100)
            {
                throw new ArgumentException(string.Format("targetPercentOfMax must be between 1 - 100. Actual Value: {0}", targetPercentOfMax),
                    "targetPercentOfMax");
            }
            DirectoryInfo dirInfo = new DirectoryInfo(directoryToCleanUp);
            if (dirInfo.Exists)
            {
                List<FileInfo> deletedFiles = new List<FileInfo>();
                List<FileInfo> filesInDirectory = new List<FileInfo>();
                foreach (FileInfo file in dirInfo.GetFiles(SEARCH_PATTERN_ALL_FILES, SearchOption.AllDirectories))
                {
                    filesInDirectory.Add(file);
                }
                filesInDirectory.Sort(CompareFileInfoByLastModified); // Sort by last write time ascending

                // The size is measured again rather than summed from the list; if it is below
                // maxSize, nothing is deleted and an empty list is returned.
                long currentSize = GetDirectorySize(directoryToCleanUp);
                if (currentSize >= maxSize)
                {
                    foreach (FileInfo file in filesInDirectory)
                    {
                        try
                        {
                            // A file that cannot be deleted is skipped. Only files confirmed
                            // missing afterwards are counted, and their length, as recorded when
                            // the folder was listed, is subtracted.
                            file.Delete();
                            if (!File.Exists(file.FullName))
                            {
                                deletedFiles.Add(file);
                                currentSize -= file.Length;
                                // Example: a 105MB folder with the 73,400,320-byte target stops
                                // once the removed files add up to at least 36,700,160 bytes.
                                if (currentSize <= (((double)targetPercentOfMax) / 100) * maxSize)
                                {
                                    break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Do nothing and then file can stay as part of the filesInDirectory list
                        }
                    }
                }
                return deletedFiles;
            }
            else
            {
                throw new ArgumentException(string.Format("directoryToCleanUp does not exist. Directory: {0}", directoryToCleanUp),
                    "directoryToCleanUp");
            }
        }

        #endregion

        #region Clean Ups

        /// <summary>
        /// Runs on the cleanup thread under _FileAccessMutex, so log writes wait while files are
        /// measured and deleted. It checks again that the interval has passed, cleans if the folder
        /// is too large, records the deleted count in the log, and schedules the next check.
        /// </summary>
        private void CheckAndCleanUp()
        {
            _FileAccessMutex.WaitOne();
            try
            {
                if (DateTime.Now > _NextCleanUpCheck)
                {
                    if (IsCleanUpNecessary(LogFileDirectory, MaxDirectorySizeBytes))
                    {
                        List<FileInfo> deletedFiles = CleanUp(LogFileDirectory, MaxDirectorySizeBytes, CLEAN_UP_DIRECTORY_SIZE_PERCENTAGE);
                        if (deletedFiles.Count > 0)
                        {
                            WriteLineToLogFile(string.Format("{0} {1} files deleted as part of directory size management.",
                                LogEntryAffix, deletedFiles.Count));
                        }
                    }
                    // Reached only when the pass does not throw; after an exception, the check
                    // stays due.
                    _NextCleanUpCheck = DateTime.Now.Add(IntervalBetweenCleanUpChecks);
                }
            }
            catch (ThreadAbortException)
            {
                // The runtime raises ThreadAbortException again when this catch ends; the finally
                // still clears _InCleanUp and releases the mutex.
                WriteLineToLogFile(string.Format("{0} Clean up thread being aborted, probably took too long. Started: {1}.",
                    LogEntryAffix, _LastCleanUpStarted));
            }
            catch (Exception)
            {
                // The folder stays as it is; the next log checks it again
            }
            finally
            {
                _InCleanUp = false;
                _FileAccessMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Decides under _CleanUpThreadLock whether a new cleanup thread may start. If an earlier
        /// one is marked running, it blocks the logging caller for up to one second waiting for it,
        /// and aborts it if it is still running a full check interval after it started. A new
        /// thread starts only when none is running and the next check time has passed.
        /// </summary>
        private void Threaded_CheckAndCleanUp()
        {
            lock (_CleanUpThreadLock)
            {
                if (_InCleanUp)
                {
                    if (_CleanUpThread != null)
                    {
                        bool processEnded = _CleanUpThread.Join(1000);
                        if (!processEnded)
                        {
                            if (DateTime.Now.Subtract(_LastCleanUpStarted) >= IntervalBetweenCleanUpChecks) // It's been in there too long - kill it
                            {
                                _CleanUpThread.Abort();
                                _InCleanUp = false;
                            }
                        }
                        else
                        {
                            _InCleanUp = false;
                        }
                    }
                    else
                    {
                        _InCleanUp = false;
                    }
                }
                if (!_InCleanUp && DateTime.Now > _NextCleanUpCheck)
                {
                    _CleanUpThread = new Thread(CheckAndCleanUp);
                    // Set before Start, so that CheckAndCleanUp's finally, which clears the flag,
                    // cannot run before the flag is set.
                    _InCleanUp = true;
                    _LastCleanUpStarted = DateTime.Now;
                    _CleanUpThread.Start();
                }
            }
        }

        #endregion

        #region Logging

        /// <summary>
        /// Appends one line under _FileAccessMutex. The text is prefixed with a newline rather than
        /// followed by one, so each entry starts on a new line and a new file begins with an empty
        /// line. Errors propagate to the caller after the mutex is released.
        /// </summary>
        private void WriteLineToLogFile(string s)
        {
            _FileAccessMutex.WaitOne();
            try
            {
                using (FileStream fStream = GetFileStream(FullPathToLogFile))
                {
                    // File.OpenWrite opens an existing file at its start, so the position is moved
                    // to the end; without this the entry would overwrite the file's beginning.
                    fStream.Position = fStream.Length;
                    using (StreamWriter sw = new StreamWriter(fStream))
                    {
                        sw.Write(System.Environment.NewLine + s);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                _FileAccessMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Opens the file for writing if it exists, otherwise creates it.
        /// </summary>
        private FileStream GetFileStream(string location)
        {
            if (File.Exists(location))
            {
                return File.OpenWrite(location);
            }
            else
            {
                return File.Create(location);
            }
        }

        /// <summary>
        /// Log day, current time of day, process ID padded to five digits and part padded to two;
        /// process 412 writing part 3 gets a name ending in _00412_03.txt.
        /// </summary>
        private string GenerateLogFileName()
        {
            // yyyymmdd_hhmmss_processId_num
            return string.Format("{0:yyyyMMdd}_{1:HHmmss}_{2:00000}_{3:00}.txt", _CurrentLogDate, DateTime.Now, _ProcessID, _CurrentLogFilePart);
        }

        /// <summary>
        /// Each of the four lines goes through WriteLineToLogFile, so it takes the mutex and checks
        /// FullPathToLogFile like any other entry.
        /// </summary>
        private void WriteLogFileHeader()
        {
            WriteLineToLogFile("************************************");
            WriteLineToLogFile("LOG FILE FOR " + _ProcessName);
            WriteLineToLogFile(_CurrentLogDate.ToString("dddd dd MMMM yyyy"));
            WriteLineToLogFile("************************************");
        }

        /// <summary>
        /// Newlines in s become tabs, so each entry stays on one line. A null s makes Replace
        /// throw, and InnerLogger.Log reports that through LoggingErrorOccured.
        /// </summary>
        protected string CreateTextToWrite(string s, LogPriority priority, int threadID)
        {
            StringBuilder textToWriteBuilder = new StringBuilder(string.Empty);
            textToWriteBuilder.Append(this.LogEntryAffix);
            textToWriteBuilder.Append(priority.ToString());
            textToWriteBuilder.Append(LOG_DETAILS_SEPERATOR);

            textToWriteBuilder.Append(threadID);
            textToWriteBuilder.Append(LOG_DETAILS_SEPERATOR);
            textToWriteBuilder.Append(s.Replace(Environment.NewLine, "\t"));
            return textToWriteBuilder.ToString();
        }

        /// <summary>
        /// Joins the type name, message and stack trace with newlines, which the string overload
        /// then turns into tabs, so the whole exception lands on one line.
        /// </summary>
        protected string CreateTextToWrite(Exception ex, LogPriority priority, int threadID)
        {
            StringBuilder strBuilder = new StringBuilder(string.Empty);

            strBuilder.Append(ex.GetType().ToString() + Environment.NewLine);
            strBuilder.Append(ex.Message + Environment.NewLine);
            strBuilder.Append(ex.StackTrace);

            return this.CreateTextToWrite(strBuilder.ToString(), priority, threadID);
        }

        #region Abstract

        /// <summary>
        /// Called by InnerLogger.Log while its mutex is held. After the write it triggers a cleanup
        /// check, which can block this call for up to one second while an earlier pass finishes.
        /// </summary>
        public override void LogMessage(LogMessage message)
        {
            string textToWrite;
            if (message.Exception == null)
            {
                textToWrite = this.CreateTextToWrite(message.Message, message.Priority, message.ThreadID);
                this.WriteLineToLogFile(textToWrite);
            }
            else
            {
                textToWrite = this.CreateTextToWrite(message.Exception, message.Priority, message.ThreadID);
                this.WriteLineToLogFile(textToWrite);
            }

            Threaded_CheckAndCleanUp();
        }

        /// <summary>
        /// Returns only the current part's text, read under _FileAccessMutex so that no write
        /// interleaves. The first read of FullPathToLogFile may move to a new file, which the
        /// second read then opens.
        /// </summary>
        public override string CurrentLog()
        {
            _FileAccessMutex.WaitOne();
            try
            {
                if (File.Exists(FullPathToLogFile))
                {
                    using (StreamReader reader = File.OpenText(FullPathToLogFile))
                    {
                        return reader.ReadToEnd();
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            finally
            {
                _FileAccessMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns the current part's path under the mutex; reading FullPathToLogFile may first
        /// move to a new part or a new day's file.
        /// </summary>
        public override string PrintLogAndReturnFile()
        {
            _FileAccessMutex.WaitOne();
            try
            {
                return this.FullPathToLogFile;
            }
            finally
            {
                _FileAccessMutex.ReleaseMutex();
            }
        }
        #endregion

        #endregion
    }
}
