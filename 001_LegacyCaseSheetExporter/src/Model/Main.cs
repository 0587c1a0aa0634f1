/*
 * Runs the export over a list of workbook paths. It first recreates an ExportedCases folder under
 * the root. Then, for each file, it checks the file is not locked, loads it, detects its STF101
 * version and picks a version reader. It hands the case sheets to a Stf101CaseExporter and adds
 * that exporter's case counts to running totals. Files that are locked, of unknown version or
 * without a reader are removed from the list, so after the run FilesProcessed is the count of
 * files that were exported. At the end a summary is logged and the in-memory log is written to
 * LogFile.log in the root folder; exceptions from loading or reading a workbook are not caught
 * here and end the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;
using log4net.Appender;

namespace LegacyCaseSheetExporter.Model
{
    public class Main
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// ExportAllFiles removes skipped paths from this list in place, so it is the caller's list
        /// object that shrinks.
        /// </summary>
        private List<string> _fullPathsToStf101Files;
        private readonly string _rootFolder;
        /// <summary>
        /// Captured at construction, before any removals, so progress messages report against the
        /// original total; 0 when the list is null.
        /// </summary>
        private readonly int _totalFiles;

        public int FilesProcessed => _fullPathsToStf101Files.Count;
        public int FilesIgnored { get; private set; }
        public int ValidCases { get; private set; }
        public int InvalidCases { get; private set; }
        public int SkippedCases { get; set; }

        public Main(List<string> fullPathsToStf101Files, string rootFolder)
        {
            _fullPathsToStf101Files = fullPathsToStf101Files;
            _rootFolder = rootFolder;
            _totalFiles = fullPathsToStf101Files?.Count ?? 0;
        }
        public void ExportAllFiles()
        {

            // if the root folder doesn't exit - don't try to delete it!
            if (Directory.Exists(_rootFolder))
            {

                // create a clean export folder and summary from root
                const string exportFolder = "ExportedCases";

                try
                {
                    // A previous export folder is deleted with everything in it; if that or the
                    // recreate fails, for example because a file inside is open, a warning is
                    // logged and nothing is exported.
                    if (Directory.Exists(_rootFolder + @"\" + exportFolder))
                        Directory.Delete(_rootFolder + @"\" + exportFolder, recursive: true);

                    Directory.CreateDirectory(_rootFolder + @"\" + exportFolder);
                }
                catch (Exception)
                {
                    Logger.Warn("Could not delete previous folder - make sure its not open or in use! Please close it and try again.");
                    return;
                }

                var i = 0;

                // i advances only when a file is exported; a skipped file is removed at i, which
                // shifts the next path into slot i, so the skip branches must not increment.
                while (i < _fullPathsToStf101Files.Count)
                {
                    var path = _fullPathsToStf101Files[i];

                    // if a file has a lock on it, clean up and move on!
                    if (SupportFunctions.IsFileInUse(fullPathToFile: path))
                    {
                        _fullPathsToStf101Files.RemoveAt(i);
                        FilesIgnored++;
                        Logger.Warn("File " + path + " is in use, skipping file");
                        continue;
                    }

                    Logger.Info(SupportFunctions.WorkbookLogIndent + "Processing file " + path);

                    // read in a file and identify the version
                    var stf101File = ExcelLib.LoadExcelFile(path);
                    // Null when neither the V33 nor the V34 version cell matches its expected
                    // text.
                    var thisStf101Version = ExcelLib.GetStF101Version(stf101File);

                    // we cannot determine the version! outta here!
                    if (thisStf101Version == null)
                    {
                        _fullPathsToStf101Files.RemoveAt(i);
                        FilesIgnored++;
                        var errorMessage = "Cannot determine STF101 version file " + path +
                                           ", skipping file";
                        Logger.Error(errorMessage);

                        continue;
                    }

                    // Only V34 yields a reader, so a workbook detected as V33 falls into the
                    // branch below and is ignored.
                    var reader = SupportFunctions.GetCaseReader(thisStf101Version);

                    if (reader == null)
                    {
                        _fullPathsToStf101Files.RemoveAt(i);
                        FilesIgnored++;
                        Logger.Error("STF101 version " + ExcelLib.GetStF101PrettyVersionString(thisStf101Version) +
                                     " of file " + path + " is not supported, skipping file");

                        continue;
                    }

                    // construct a case exporter
                    var exporter = new Stf101CaseExporter(reader);

                    // do the export!
                    exporter.ExportAllCasesInFile(reader.GetCasesSheets(stf101File), path);

                    // deal with totals
                    ValidCases += exporter.ValidCases;
                    InvalidCases += exporter.InvalidCases;
                    SkippedCases += exporter.SkippedCases;

                    i++;
                    // Progress counts exported plus ignored files: with 5 files, where the first
                    // was ignored and the next two exported, this prints "3 of 5".
                    Logger.Info("Finished file  " + path + ".... " + (i + FilesIgnored) + " of " + _totalFiles);
                }

                WriteSummaryToLog();

                // write the log file
                var memoryAppender = LogManager.GetRepository().GetAppenders().OfType<MemoryAppender>().FirstOrDefault();
                if (memoryAppender != null)
                    SupportFunctions.PrintLoggedEvents(memoryAppender, _rootFolder);
            
            }
        }

        private void WriteSummaryToLog()
        {

            Logger.Info("All requested files processed! See earlier messages for errors.");
            Logger.Info("Migration Summary: ");
            // Skipped files were removed from the list, so this figure covers exported files only.
            Logger.Info("  Files Processed: " + FilesProcessed);
            Logger.Info("  Files Ignored (in-use): " + FilesIgnored);
            Logger.Info("  Total valid cases: " + ValidCases);
            Logger.Info("  Total invalid cases: " + InvalidCases);
            Logger.Info("  Total skipped cases: " + SkippedCases);

        }

    }

}
