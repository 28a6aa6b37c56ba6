/*
 * Appends records to one text log file as numbered lines written in code page 1250, with fields
 * joined by the configured separator. AddLog runs each write under a single lock. It creates the
 * file with a header line numbered 0 when the file is missing, and it reads the file's last line
 * to find the next number. When that number would exceed MaxLines, old archives over the limit are
 * pruned, the file is moved to an archive name and recreated with a header, and numbering restarts
 * at 1. Errors during a write are swallowed, so a failed line is lost.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Quasaren.Common;
using Quasaren.Common.Interfaces;

namespace Quasaren.LogSystem.LogSystem_Engine.Nlog
{
    using Root = global::Quasaren.Common.Root;
    public class QuasarenLog : IQuasarenLog
    {
        #region Fields &Properties
        private NlogConfiguration _dataConfigFileInfo;
        /// <summary>
        /// Covers the whole read-number-then-append sequence, so two writers on this instance
        /// cannot get the same line number.
        /// </summary>
        private object _syncErrorLog = new object();
        #endregion

        #region Constructor
        public QuasarenLog()
        {
            // The configuration is loaded once here; SaveConfiguration writes it back.
            _dataConfigFileInfo = NlogConfiguration.LoadStatic();
        }

        public void AddLog(string[] StringToAdd)
        {
            lock (_syncErrorLog)
            {
                try
                {
                    if (!File.Exists(_dataConfigFileInfo.FullName))
                        CreateFile();

                    // Must run before the writer opens the file, because it may move the current
                    // file into the archive.
                    int nextLneNumber = GetNextLneNumber_and_ArchiveIfExceededLimit();

                    _dataConfigFileInfo.DataFileInfo.CreateFoldersOnPath();
                    using (StreamWriter streamWriter = new StreamWriter(_dataConfigFileInfo.FullName, true, Encoding.GetEncoding(1250)))
                    {
                        var str = BuildLine(StringToAdd, nextLneNumber);
                        streamWriter.WriteLine(str);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public void SaveConfiguration()
        {
            _dataConfigFileInfo.Save();
        }
        #endregion


        private int GetNextLneNumber_and_ArchiveIfExceededLimit()
        {
            var NextLineNumber = GetNextLineNumber();
            // Example with MaxLines 1000: a last line numbered 1000 gives 1001, which archives the
            // file, and this line is written as 1.
            if (NextLineNumber > _dataConfigFileInfo.MaxLines)
            {
                ArchiveLogFile();
                NextLineNumber = 1; //initial line number
            }

            return NextLineNumber;
        }

        private int GetNextLineNumber()
        {
            int value;
            try
            {
                var lastLine = ReadLastLine();
                var splits = lastLine.Split(_dataConfigFileInfo.LineElementSeparator);
                // The header line from CreateFile is numbered 0, so the first record after it gets
                // 1.
                value = Int32.Parse(splits[0]);
            }
            catch (Exception e)
            {
                // An unparsable last line, including the "exeption" text ReadLastLine returns on
                // error, restarts numbering at 1.
                value = 0;
            }
            return value + 1;
        }

        /// <summary>
        /// Reads only the last 150 bytes; if they hold one partial line, retries with a doubled tail
        /// until the whole file is covered.
        /// </summary>
        private string ReadLastLine(Int64 numberOfBytesFromEnd = 150)
        {
            using (StreamReader streamReader = new StreamReader(_dataConfigFileInfo.FullName))
            {
                try
                {
                    var stream = streamReader.BaseStream;

                    var fileSize = streamReader.BaseStream.Length;
                    if (fileSize < numberOfBytesFromEnd)
                        numberOfBytesFromEnd = fileSize;

                    // Seeks the underlying stream before the reader has buffered anything, so
                    // ReadToEnd starts at the tail.
                    stream.Seek(stream.Length - numberOfBytesFromEnd, SeekOrigin.Begin);
                    string byteBlockString = streamReader.ReadToEnd();
                    // Splits on both CR and LF and drops empty entries, so a trailing newline adds
                    // no line. The first line of the tail, usually partial, is used only when it
                    // is the only one.
                    var lines = byteBlockString.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    string lastLine;

                    if (lines.Length == 1 && numberOfBytesFromEnd < fileSize)
                    {
                        // Doubles the tail on each retry; the tail is capped at the file size, so
                        // the retries end.
                        if (numberOfBytesFromEnd < fileSize)
                            lastLine = ReadLastLine(numberOfBytesFromEnd * 2);
                        else
                            throw new System.IO.IOException("[File DataError]");
                    }
                    else
                        lastLine = lines[lines.Length - 1];
                    return lastLine;
                }
                catch (Exception e)
                {
                    Root.LogSystemObject.AddLogException("[Quasaren log]" + e.Message);
                    return "exeption";
                }
            }
        }

        private string BuildLine(string[] StringToAdd, Int32 nextLineNumber)
        {
            var sep = _dataConfigFileInfo.LineElementSeparator.ToString();
            // Example: separator ';', number 42 and fields {"a","b"} give "42;a;b".
            return nextLineNumber.ToString() + sep + String.Join(sep, StringToAdd);
        }

        private void ArchiveLogFile()
        {
            try
            {
                // Old archives are pruned before this file joins them.
                DelateObsoleteArchiveFile();
                // Called right before the move, whose target is LogPathArchiveName.
                _dataConfigFileInfo.CreateNextArchiveName();
                File.Move(_dataConfigFileInfo.FullName, _dataConfigFileInfo.LogPathArchiveName);
                // Recreates the file with its header at once, so the next AddLog finds it in
                // place.
                if (!File.Exists(_dataConfigFileInfo.FullName))
                    CreateFile();
            }
            catch (Exception e)
            {
            }
        }

        private void CreateFile()
        {
            _dataConfigFileInfo.DataFileInfo.CreateFoldersOnPath();
            using (StreamWriter streamWriter = new StreamWriter(_dataConfigFileInfo.FullName, true, Encoding.GetEncoding(1250)))
            {
                // The header row is numbered 0, so record numbering starts at 1.
                var str = BuildLine(new string[] { "Data", "Czas", "Opis", "Nazwa kanału", "Urządzenie", "Adres IP" }, 0);
                streamWriter.WriteLine(str);
            }
        }

        private void DelateObsoleteArchiveFile()
        {
            // Archives are the files in the log folder with the archive extension, oldest write
            // time first. The query is deferred, so each Count or ElementAt call reads the
            // directory again.
            var TimeOrderedFiles = (from f in Directory.GetFiles(_dataConfigFileInfo.DirectoryName)
                                    let fi = new FileInfo(f)
                                    where fi.Extension == _dataConfigFileInfo.ArchiveFileInfo.Extension
                                    orderby fi.LastWriteTime
                                    select fi);
            var sumFile = TimeOrderedFiles.Count();

            // Deletes at most two files per call. Example with a limit of 5: five archives lose
            // the oldest, leaving four, and the move then brings the count back to five.
            if (sumFile >= _dataConfigFileInfo.maxArchiveFileLimit)
            {
                var fileToDelate = TimeOrderedFiles.ElementAt(0).FullName;
                File.Delete(fileToDelate);
                sumFile--;
                if (sumFile >= _dataConfigFileInfo.maxArchiveFileLimit)
                {
                    // Because the query runs again, element 0 is now the next-oldest file.
                    fileToDelate = TimeOrderedFiles.ElementAt(0).FullName;
                    File.Delete(fileToDelate);
                }
            }
        }
    }
}
