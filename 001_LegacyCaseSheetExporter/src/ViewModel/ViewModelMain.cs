/*
 * View model for the main window. The folder command scans a folder for workbooks, and the export
 * command copies that list into a Main and runs it on a thread-pool task. The constructor wires
 * log4net to a TextBoxAppender, whose messages build the text shown in the window, and to a
 * MemoryAppender that Main later writes to LogFile.log. While an export runs, _exporting makes the
 * export command report not executable. When the export ends, whether it succeeded or threw, the
 * flag is cleared, the command is re-queried on the UI thread and OnRunCompleted is invoked.
 */
using LegacyCaseSheetExporter.Model;
using log4net;
using log4net.Appender;
using log4net.Config;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;
using Application = System.Windows.Application;

namespace LegacyCaseSheetExporter.ViewModel
{
    public class ViewModelMain : INotifyPropertyChanged
    {
        private List<string> _files;
        private string _folderPath;
        private bool _includeSubFolders;
        /// <summary>
        /// Shared between the UI thread, which reads it through TextBoxText, and the export task,
        /// whose log messages append to it; every access locks on it.
        /// </summary>
        private readonly StringBuilder _textBoxText;
        private Brush _statusColour;
        private string _statusText;
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private TextBoxAppender _textBoxAppender;
        private readonly DelegateCommand _selectFolderCommand;
        private readonly DelegateCommand _exportCasesCommand;
        /// <summary>
        /// Read by the export command's CanExecute; set on the UI thread before the task starts and
        /// cleared by the task when it finishes.
        /// </summary>
        private bool _exporting;

        public ICommand SelectFolderCommand => _selectFolderCommand;
        public ICommand ExportCasesCommand => _exportCasesCommand;

        /// <summary>
        /// Invoked at the end of RunAll, so it runs on the export task's thread, not the UI thread.
        /// </summary>
        public System.Action OnRunCompleted { get; set; }

        public ViewModelMain()
        {
            _textBoxText = new StringBuilder();
            _statusColour = Brushes.Black;
            _selectFolderCommand = new DelegateCommand(OnSelectFolderClick);
            _exportCasesCommand = new DelegateCommand(OnExportCasesClick, () => !_exporting);

            _textBoxAppender = new TextBoxAppender(TextWriteLine, 1000);
            // BasicConfigurator attaches both appenders to the log4net root, so every class's
            // logger, Main's included, reaches them.
            BasicConfigurator.Configure(_textBoxAppender, new MemoryAppender());
        }
        public string TextBoxText
        {
            get { lock (_textBoxText) return _textBoxText.ToString(); }
        }
        public string StatusText
        {
            get { return _statusText; }
            set
            {
                _statusText = value;
                NotifyPropertyChanged(nameof(StatusText));
            }
        }
        public Brush StatusColour {
            get
            {
                return _statusColour;
            }
            set
            {
                _statusColour = value;
                NotifyPropertyChanged(nameof(StatusColour));
            }
        }
        public bool IncludeSubFolders
        {
            get { return _includeSubFolders; }
            set
            {
                _includeSubFolders = value;
                NotifyPropertyChanged(nameof(IncludeSubFolders));
            }
        }
        public string FolderPath
        {
            get { return _folderPath; }
            set
            {
                _folderPath = value;
                NotifyPropertyChanged(nameof(FolderPath));
            }
        }
        public List<string> Files
        {
            get { return _files; }
            set
            {
                _files = value;
                NotifyPropertyChanged(nameof(Files));
            }
        }
        private void RunAll()
        {
            try
            {
                _textBoxAppender.Reset();
                Logger.Info("Export started for folder " + FolderPath);

                // Main removes skipped paths from the list it is given, so it receives a copy and
                // the bound Files list keeps every found file.
                var exporter = new Main(new List<string>(Files), FolderPath);
                exporter.ExportAllFiles();

                // FilesProcessed counts exported files only, not ignored ones.
                StatusText = "Complete: Processed " + exporter.FilesProcessed + " files";
                StatusColour = Brushes.Black;
            }
            catch (Exception e)
            {
                // Any exception escaping Main, such as an unreadable workbook or a blank required
                // cell, ends the whole run here: later files are not exported and LogFile.log is
                // not written.
                Logger.Error("Export failed: " + e.Message);
                StatusText = "Error: Export failed!!!";
                StatusColour = Brushes.Red;
            }

            // Runs after both the success and the failure path, so the export command is
            // re-enabled either way.
            ResetExportButton();
            OnRunCompleted?.Invoke();
        }

        private List<string> GetFiles(string path)
        {
            var searchOption = IncludeSubFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

            // "*.xls*" matches .xls, .xlsx, .xlsm and similar extensions; names starting with "~$"
            // are left out.
            return new DirectoryInfo(path).GetFiles("*.xls*", searchOption)
                .Where(f => !f.Name.StartsWith("~$"))
                .Select(x => x.FullName)
                .ToList();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
        private void TextWriteLine(string text)
        {
            // Called from whichever thread logs, often the export task, hence the lock.
            lock (_textBoxText) _textBoxText.AppendLine(text);
            NotifyPropertyChanged(nameof(TextBoxText));
        }

        private void OnSelectFolderClick()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                if (!string.IsNullOrWhiteSpace(FolderPath) && Directory.Exists(FolderPath))
                    dialog.SelectedPath = FolderPath;

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    FolderPath = dialog.SelectedPath;
            }

            // Read after the dialog, so a cancelled dialog still rescans the previously chosen
            // folder.
            var folderPath = FolderPath;

            // Old log text, the appender's row count and Files are cleared before validation, so a
            // failed check leaves no stale list to export.
            lock (_textBoxText) _textBoxText.Clear();
            _textBoxAppender.Reset();
            NotifyPropertyChanged(nameof(TextBoxText));
            Files = new List<string>();

            if (string.IsNullOrWhiteSpace(folderPath))
            {
                StatusText = "Error: Folder path is empty!!!";
                StatusColour = Brushes.Red;
                return;
            }

            if (!Directory.Exists(folderPath))
            {
                StatusText = "Error: Folder does not exist!!!";
                StatusColour = Brushes.Red;
                return;
            }

            Files = GetFiles(folderPath);

            StatusText = "Found " + Files.Count + " files";
            StatusColour = Brushes.Black;
        }


        private void OnExportCasesClick()
        {
            if (Files == null || Files.Count == 0)
            {
                StatusText = "Error: No files to export!!!";
                StatusColour = Brushes.Red;
                return;
            }

            SetExportButtonToRunStatus();
            // The status is set on the UI thread first, so the command is disabled before the task
            // starts; RunAll then runs on a thread-pool thread.
            Task.Run(RunAll);
        }

        private void ResetExportButton()
        {
            _exporting = false;
            // RunAll calls this from the export task, so CanExecuteChanged is raised through the
            // application dispatcher on the UI thread, where WPF re-queries the command.
            Application.Current.Dispatcher.Invoke(() =>
                _exportCasesCommand.InvokeCanExecuteChanged());
        }

        private void SetExportButtonToRunStatus()
        {
            StatusText = "Processing...";
            StatusColour = Brushes.Blue;
            _exporting = true;
            _exportCasesCommand.InvokeCanExecuteChanged();
        }
    }
}
