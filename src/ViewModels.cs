/*
 * Drives a log viewer window from a job's summary and files XML logs. Initialize reads the summary
 * synchronously and the file list on a BackgroundWorker, then UpdateEventList merges the chosen
 * categories into one timestamp-ordered Events list for binding. Save and print both build a
 * SaveOptions and run SaveWorkerWork on a worker, which writes an XSLT-rendered summary and then
 * each event into a stream; printing then loads the temporary file into a WebBrowser and opens
 * print preview when it has loaded. IsBusy guards save, print and close while a worker runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using LogTransforms;
using LogViewer.View;
using LogViewer.InteropInterfaces;
using Microsoft.Win32;
using System.Threading;
using System.Windows.Threading;
using System.Xml.Linq;
using Microsoft.SqlServer.MessageBox;

namespace LogViewer {
    /// <summary>
    /// ICommand whose check and action are supplied as delegates; CanExecuteChanged is forwarded to
    /// CommandManager.RequerySuggested, so WPF re-evaluates CanExecute whenever it requeries
    /// commands.
    /// </summary>
    public class NsCommand : System.Windows.Input.ICommand {
        public event EventHandler CanExecuteChanged {
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }

        public Predicate<object> CanExecuteFunc { get; set; }
        public Action<object> ExecuteFunc { get; set; }

        public bool CanExecute(object parameter) {
            // A missing CanExecuteFunc means the command is always enabled.
            return CanExecuteFunc == null || CanExecuteFunc(parameter);
        }

        public void Execute(object parameter) {
            // ExecuteFunc has to be assigned before the command is invoked.
            ExecuteFunc(parameter);
        }
    }

    /// <summary>
    /// Settings for one save or print run; the stream in FileOutputStream is handed to
    /// SaveWorkerWork, which disposes it.
    /// </summary>
    public class SaveOptions {
        public bool Errors { get; set; }
        public bool Files { get; set; }
        public bool Messages { get; set; }
        public bool Warnings { get; set; }
        public bool Exceptions { get; set; }
        public string FilesPath { get; set; }
        public string FileExtension { get; set; }
        public Stream FileOutputStream { get; set; }

        /// <summary>
        /// Maps each flag to a "1" or "0" string parameter for the stylesheet, e.g. Errors true and
        /// Files false give showErrors=1 and showFiles=0; filesPath is added only when a path is
        /// set. Callers add further keys, which must differ from these because Dictionary.Add
        /// throws on duplicates.
        /// </summary>
        public Dictionary<string, string> GetXsltParameters() {
            var ret = new Dictionary<string, string>();
            ret.Add("showErrors", Errors ? "1" : "0");
            ret.Add("showFiles", Files ? "1" : "0");
            ret.Add("showMessages", Messages ? "1" : "0");
            ret.Add("showWarnings", Warnings ? "1" : "0");
            ret.Add("showExceptions", Exceptions ? "1" : "0");
            if (!string.IsNullOrEmpty(FilesPath))
                ret.Add("filesPath", FilesPath);
            return ret;
        }
    }

    [Obfuscation(Feature = "properties renaming")]
    public class LogWindowViewModel : INotifyPropertyChanged, IDisposable {
        /// <summary>
        /// Unique per view model instance, so two windows never print into the same temporary HTML
        /// file; Dispose deletes it.
        /// </summary>
        private readonly string printTempFileName =
            Path.Combine(Path.GetTempPath(), string.Format("tmp{0}.html", Guid.NewGuid()));

        /// <summary>
        /// Set only at the end of Initialize; until then UpdateEventList does nothing.
        /// </summary>
        private bool isInitialized;

        // variables
        private string logJobId;
        private string logFilePath;

        private bool displayFullDetail;
        /// <summary>
        /// The category filter last passed to UpdateEventList, reused as the content selection for
        /// save and print.
        /// </summary>
        private bool showErrors;
        private bool showWarnings;
        private bool showFiles;
        private bool showInfo;
        /// <summary>
        /// Written directly in Initialize and LoadFilesWorkerCompleted, which skips the IsBusy
        /// change notification.
        /// </summary>
        private bool isBusy;
        private string fileCreationDateTimeString;

        /// <summary>
        /// The view may be null; when present, its title and saved geometry are applied, and a
        /// configuration error while reading settings is only logged so the window still opens.
        /// </summary>
        public LogWindowViewModel(LogWindow view, string inLogJobId, string inLogFilePath) {
            this.logJobId = inLogJobId;
            this.logFilePath = inLogFilePath;

            this.View = view;

            if (view != null) {
                this.View.Title = inLogJobId;
                try {
                    double height;
                    double width;
                    double top;
                    double left;
                    WindowStartupLocation location;

                    var userPreferences = new UserPreferences();
                    userPreferences.RetrieveWindowSettings(out height, out width, out top, out left, out location);
                    this.View.Width = width;
                    this.View.Height = height;
                    this.View.Left = left;
                    this.View.Top = top;
                    this.View.WindowStartupLocation = location;
                } catch (System.Configuration.ConfigurationException e) {
                    ErrorHelper.WriteToEventLog(e);
                }
            }

            // All four commands report themselves as always executable; Print and SaveAs check
            // isBusy themselves.
            OpenCommand = new NsCommand {
                CanExecuteFunc = obj => true,
                ExecuteFunc = Open
            };
            SaveAsCommand = new NsCommand {
                CanExecuteFunc = obj => true,
                ExecuteFunc = SaveAs
            };
            CloseCommand = new NsCommand {
                CanExecuteFunc = obj => true,
                ExecuteFunc = Close
            };
            PrintCommand = new NsCommand {
                CanExecuteFunc = obj => true,
                ExecuteFunc = Print
            };
        }

        /// <summary>
        /// Shows an open dialog starting in filePath and derives a job id from a chosen summary or
        /// files log; on success filePath is replaced by that file's folder. For
        /// logs\job42.summary.xml the name without extension is job42.summary, removing "summary"
        /// and dots leaves job42, and filePath becomes logs.
        /// </summary>
        public static string BrowseForLog(ref string filePath) {
            var dialog = new OpenFileDialog {
                InitialDirectory = filePath,
                Filter = "XML|*.xml",
                RestoreDirectory = true
            };
            var showDialog = dialog.ShowDialog();

            // A cancelled or closed dialog returns null without any message.
            if (!showDialog.HasValue || !showDialog.Value)
                return null;

            string fileName = dialog.FileName;

            if (fileName.EndsWith(".summary.xml") || fileName.EndsWith(".files.xml")) {
                string jobId = Path.GetFileNameWithoutExtension(fileName);
                jobId = jobId.Replace("summary", string.Empty);
                jobId = jobId.Replace("files", string.Empty);
                jobId = jobId.Replace(".", string.Empty);
                filePath = Path.GetDirectoryName(fileName);
                return jobId;
            }

            // Any other XML file name is rejected with an error message.
            MessageBox.Show(Translator.Instance.Translate("ErrorInvalidFileName"), Translator.Instance.Translate("Error"), MessageBoxButton.OK, MessageBoxImage.Hand);
            return null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public LogWindow View { get; set; }

        /// <summary>
        /// Requires SummaryReader to exist. A change re-reads the summary with exceptions included
        /// or left out, and the counts are renotified because they are taken from the reader's
        /// lists.
        /// </summary>
        public bool DisplayFullDetail {
            get => displayFullDetail;
            set {
                if (displayFullDetail != value) {
                    displayFullDetail = value;
                    SummaryReader.IncludeExceptions = value;
                    SummaryReader.Read();
                    NotifyPropertyChanged("ErrorsCount");
                    NotifyPropertyChanged("WarningsCount");
                    NotifyPropertyChanged("MessagesCount");
                    NotifyPropertyChanged("DisplayFullDetail");
                }
            }
        }

        public string FileDate {
            get => fileCreationDateTimeString;
            set {
                fileCreationDateTimeString = value;
                NotifyPropertyChanged("FileDate");
            }
        }

        public NsCommand OpenCommand { get; set; }
        public NsCommand SaveAsCommand { get; set; }
        public NsCommand CloseCommand { get; set; }
        public NsCommand PrintCommand { get; set; }

        public XmlSummaryReader SummaryReader { get; private set; }
        public XmlFilesReader FilesReader { get; set; }
        public List<XElement> Events { get; private set; }

        /// <summary>
        /// Before the readers exist each count is 0 and the summary file is empty.
        /// </summary>
        public int ErrorsCount => SummaryReader?.Errors.Count ?? 0;
        public int WarningsCount => SummaryReader?.Warnings.Count ?? 0;
        public int MessagesCount => SummaryReader?.Info.Count ?? 0;
        public int FilesCount => FilesReader?.Files.Count ?? 0;
        public string SummaryContentFile => SummaryReader?.SummaryContentFile ?? string.Empty;

        public bool IsBusy {
            get => isBusy;
            set {
                if (isBusy != value) {
                    isBusy = value;
                    NotifyPropertyChanged("IsBusy");
                }
            }
        }

        /// <summary>
        /// Taken from a Print call's parameter and then kept; LoadCompleted is hooked when it is
        /// captured.
        /// </summary>
        private WebBrowser BrowserForPrinting { get; set; }

        public void Initialize() {
            // The list instance is reused when present, though UpdateEventList later replaces it.
            if (Events == null)
                Events = new List<XElement>();
            else
                Events.Clear();

            try {
                // Without a log path the open dialog is queued on the dispatcher instead of shown
                // here, so Initialize returns first; if the user cancels, the application closes.
                // The finally block still sends the count notifications on this path, and
                // isInitialized stays false.
                if (string.IsNullOrEmpty(logFilePath)) {
                    var dispatcher = Application.Current == null
                        ? Dispatcher.CurrentDispatcher
                        : Application.Current.Dispatcher;

                    dispatcher.BeginInvoke((Action)(() => {
                        if (!Open())
                            Close(null);
                    }));

                    return;
                }

                // Deletes the summary page of a log opened before.
                SummaryReader?.Dispose();
                // The previous reader is disposed first; the files reader targets
                // <jobId>.files.xml in the same folder.
                SummaryReader = new XmlSummaryReader(logFilePath, logJobId, XslTransformer.HtmlSummaryOnlyFormatFile);
                FilesReader = new XmlFilesReader(logFilePath, logJobId);

                // The summary is read on the calling thread; only the files log is loaded in the
                // background.
                SummaryReader.Read();
                // first thing is to update language settings.
                if (!string.IsNullOrEmpty(SummaryReader.Language))
                    Translator.Instance.SetLanguage(SummaryReader.Language);

                // Busy until LoadFilesWorkerCompleted clears it, which blocks print and save while
                // files load.
                isBusy = true;

                FileDate = File.GetCreationTime(SummaryReader.XmlFilename).ToLongDateString();

                // Notified now for the still-empty list and again once the worker has read the
                // files.
                NotifyPropertyChanged("FilesCount");

                var worker = new BackgroundWorker();
                worker.DoWork += LoadFilesWorkerDoWork;
                worker.RunWorkerCompleted += LoadFilesWorkerCompleted;
                worker.RunWorkerAsync();
            } catch (FileNotFoundException fne) {
                if (fne.FileName.EndsWith(".summary.xml")) {
                    MessageBox.Show(fne.Message, Translator.Instance.Translate("Error"));
                    Open(null);
                    if (string.IsNullOrEmpty(SummaryContentFile)) Environment.Exit(1);
                } else {
                    throw;
                }
            } finally {
                // Runs on every path, including the early return and the rethrow, so bindings
                // always refresh.
                NotifyPropertyChanged("ErrorsCount");
                NotifyPropertyChanged("WarningsCount");
                NotifyPropertyChanged("MessagesCount");
                NotifyPropertyChanged("SummaryContentFile");
            }

            isInitialized = true;
        }

        /// <summary>
        /// Rebuilds Events from the selected categories and keeps the selection for later saves and
        /// prints.
        /// </summary>
        public void UpdateEventList(bool includeMessages, bool includeWarnings, bool includeErrors, bool includeFiles) {
            if (!isInitialized)
                return;

            showErrors = includeErrors;
            showFiles = includeFiles;
            showWarnings = includeWarnings;
            showInfo = includeMessages;

            Events.Clear();

            if (SummaryReader != null) {
                if (includeErrors)
                    SummaryReader.Errors.ForEach(Events.Add);
                if (includeWarnings)
                    SummaryReader.Warnings.ForEach(Events.Add);
                if (includeMessages)
                    SummaryReader.Info.ForEach(Events.Add);
            }

            // File entries depend only on FilesReader, so they are included even when
            // SummaryReader is null.
            if (includeFiles && FilesReader.Files != null)
                FilesReader.Files.ForEach(Events.Add);

            // Sorts by the numeric timestamp child; a missing or empty timestamp sorts as 0,
            // placing it first, and a non-numeric one makes long.Parse throw. OrderBy is stable,
            // so equal timestamps keep the order errors, warnings, messages, files. The result is
            // a new list, hence the Events notification.
            Events = Events.OrderBy(x => {
                string timestamp = null;
                var timestampXElement = x.Element("timestamp");
                if (timestampXElement != null)
                    timestamp = timestampXElement.Value;
                return string.IsNullOrEmpty(timestamp) ? 0 : long.Parse(timestamp);
            }).ToList();

            NotifyPropertyChanged("Events");
        }

        /// <summary>
        /// Releases the summary reader, deletes the print temp file and unhooks the print browser
        /// so it no longer references this instance.
        /// </summary>
        public void Dispose() {
            if (SummaryReader != null)
                SummaryReader.Dispose();

            if (!string.IsNullOrEmpty(printTempFileName) && File.Exists(printTempFileName))
                File.Delete(printTempFileName);

            if (BrowserForPrinting != null) {
                BrowserForPrinting.LoadCompleted -= BrowserForPrintingLoadCompleted;
                BrowserForPrinting = null;
            }
        }

        protected void NotifyPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Command adapter that ignores its parameter and the result.
        /// </summary>
        private void Open(object parameters) {
            Open();
        }

        /// <summary>
        /// Lets the user pick a log; on success a mutex named after the new job id is created with
        /// initial ownership and stored in App.AppMutex, the job id and folder are switched, and
        /// Initialize reloads everything. Returns false when no log was chosen, leaving the current
        /// state untouched.
        /// </summary>
        private bool Open() {
            string path = logFilePath;

            string jobId = BrowseForLog(ref path);
            if (string.IsNullOrEmpty(jobId)) return false;

            App.AppMutex = new Mutex(true, jobId);

            logJobId = jobId;
            logFilePath = path;

            if (View != null)
                View.Title = jobId;

            Initialize();

            return true;
        }

        /// <summary>
        /// While a worker is busy the user must confirm. Geometry is saved with Manual startup
        /// location so the next window opens at the stored Left and Top, and then the whole process
        /// exits with code 0.
        /// </summary>
        private void Close(object parameters) {
            if (IsBusy) {
                if (MessageBox.Show(Translator.Instance.Translate("FileBeingSavedCloseAnyways"),
                        Translator.Instance.Translate("Warning"),
                        MessageBoxButton.YesNo) == MessageBoxResult.No)
                    return;
            }

            if (View != null) {
                var userPreferences = new UserPreferences();
                userPreferences.StoreWindowSettings(View.Height, View.Width, View.Top, View.Left, WindowStartupLocation.Manual);
            }

            Environment.Exit(0);
        }

        /// <summary>
        /// Does nothing while busy, and refuses when file entries are shown and there are more than
        /// 500 of them.
        /// </summary>
        private void Print(object parameters) {
            if (isBusy) return;

            if (showFiles && FilesCount > 500) {
                MessageBox.Show(Translator.Instance.Translate("ErrorMsgCantPrintLogsWithOver500Files"), Translator.Instance.Translate("Error"), MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            IsBusy = true;

            // The browser comes from the command parameter; only the first non-null one is kept.
            if (BrowserForPrinting == null) {
                BrowserForPrinting = parameters as WebBrowser;
                if (BrowserForPrinting != null)
                    BrowserForPrinting.LoadCompleted += BrowserForPrintingLoadCompleted;
            }

            // FileExtension .html selects the interactive HTML stylesheet in SaveWorkerWork;
            // File.Create opens or truncates the temp file and the worker takes over the stream.
            var saveOptions = new SaveOptions {
                Errors = showErrors,
                Files = showFiles,
                Warnings = showWarnings,
                Messages = showInfo,
                Exceptions = DisplayFullDetail,
                FilesPath = FilesCount > 0 ? Path.GetFullPath(FilesReader.XmlFilename) : string.Empty,
                FileExtension = ".html",
                FileOutputStream = File.Create(printTempFileName)
            };

            var worker = new BackgroundWorker();
            worker.DoWork += SaveWorkerWork;
            // PrintWorkerCompleted navigates the browser to the file; IsBusy stays true until the
            // page has loaded.
            worker.RunWorkerCompleted += PrintWorkerCompleted;
            worker.RunWorkerAsync(saveOptions);
        }

        /// <summary>
        /// Clears IsBusy on every load of the print browser, then obtains the native IWebBrowser2
        /// through the document's IServiceProvider and runs print preview without prompting the
        /// user.
        /// </summary>
        private void BrowserForPrintingLoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e) {
            IsBusy = false;

            var sidWebBrowserApp = NSWebBrowser.SIDSWebBrowserApp;
            var idWebBrowser = typeof(SHDocVw.IWebBrowser2).GUID;
            var browser = sender as WebBrowser;
            if (browser == null) return;
            var serviceProvider = browser.Document as InteropInterfaces.IServiceProvider;
            if (serviceProvider == null) return;

            var webBrowser2 = (SHDocVw.IWebBrowser2)serviceProvider.QueryService(ref sidWebBrowserApp, ref idWebBrowser);

            object optional = System.Type.Missing;
            object pStatus = System.Type.Missing;
            webBrowser2.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINTPREVIEW, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref optional, ref pStatus);
        }

        private void PrintWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // SaveWorkerWork catches its own exceptions and puts them in Result, so a non-null
            // Result means the save failed while e.Error stays null.
            if (e.Result != null) {
                IsBusy = false;
                var eMsgBox = new ExceptionMessageBox(e.Result as Exception) { Symbol = ExceptionMessageBoxSymbol.Error };
                eMsgBox.Show(null);

                return;
            }

            BrowserForPrinting.Navigate(new Uri(printTempFileName));
        }

        /// <summary>
        /// Lets the user choose an HTML or TXT target and writes the current filtered view to it on
        /// a worker; the chosen extension selects the stylesheets.
        /// </summary>
        private void SaveAs(object parameters) {
            if (isBusy) return;

            var saveFileDialog = new SaveFileDialog {
                InitialDirectory = logFilePath,
                AddExtension = true,
                Filter = "HTML|*.html|TXT|*.txt",
                DefaultExt = ".html",
                RestoreDirectory = true
            };

            var showDialog = saveFileDialog.ShowDialog();

            if (showDialog.HasValue && !showDialog.Value)
                return;

            IsBusy = true;

            Stream fs;
            try {
                // If OpenFile fails with InvalidOperationException, busy is cleared and nothing is
                // written.
                fs = saveFileDialog.OpenFile();
            } catch (InvalidOperationException) {
                IsBusy = false;
                return;
            }

            var saveOptions = new SaveOptions {
                Errors = showErrors,
                Files = showFiles,
                Warnings = showWarnings,
                Messages = showInfo,
                Exceptions = DisplayFullDetail,
                FilesPath = FilesCount > 0 ? Path.GetFullPath(FilesReader.XmlFilename) : string.Empty,
                FileExtension = Path.GetExtension(saveFileDialog.FileName),
                FileOutputStream = fs
            };

            var worker = new BackgroundWorker();
            worker.DoWork += SaveWorkerWork;
            worker.RunWorkerCompleted += SaveWorkerCompleted;
            worker.RunWorkerAsync(saveOptions);
        }

        /// <summary>
        /// After a failure the error is shown and the save dialog opens again, so the user can
        /// choose another name or type; this repeats until a save succeeds or the dialog is
        /// cancelled.
        /// </summary>
        private void SaveWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            IsBusy = false;

            if (e.Result == null)
                return;

            var eMsgBox = new ExceptionMessageBox(e.Result as Exception) { Symbol = ExceptionMessageBoxSymbol.Error };
            eMsgBox.Show(null);

            SaveAs(null);
        }

        /// <summary>
        /// Runs on a worker thread and reads FileDate, Events and SummaryReader from this instance.
        /// Any exception is stored in e.Result instead of reaching e.Error, and the completion
        /// handlers check Result.
        /// </summary>
        private void SaveWorkerWork(object sender, DoWorkEventArgs e) {
            try {
                var saveOptions = e.Argument as SaveOptions;
                if (saveOptions == null) return;

                string xsltEventsFormat;
                string xsltOutputFormat;
                string pageEnd = string.Empty;

                var parameters = saveOptions.GetXsltParameters();
                // These keys are added after GetXsltParameters, so they must not clash with its
                // keys.
                parameters.Add("date", FileDate);

                var res = OemResources.Instance.Resources;
                // Only the first email resource entry supplies the footer and header values.
                var email = res.Email[0];

                parameters.Add("addressText", email.reportEmailFooterCompanyAddress);
                parameters.Add("footerLogoUrl", email.reportEmailFooterLogoUrl);
                parameters.Add("headerLogoUrl", email.reportEmailHeaderLogoUrl);

                parameters.Add("processEvents", "0");

                // The match is exact and case-sensitive, so .TXT or .HTM ends up in the
                // NotSupportedException branch.
                switch (saveOptions.FileExtension) {
                    case ".txt":
                        xsltEventsFormat = XslTransformer.SupportXsl.TextEventsFormat;
                        xsltOutputFormat = XslTransformer.SupportXsl.TextSummaryFormat;
                        break;
                    case ".html":
                        xsltEventsFormat = XslTransformer.SupportXsl.HtmlEventsFormat;
                        xsltOutputFormat = XslTransformer.HtmlInteractiveFormatFile;
                        pageEnd = "</td></tr></tbody></table></body></html>";
                        break;
                    default:
                        throw new NotSupportedException(string.Format(Translator.Instance.Translate("FileTypeNotSupported"), saveOptions.FileExtension));
                }

                var transEvents = new XslTransformer(xsltEventsFormat);
                var transOutput = new XslTransformer(xsltOutputFormat);

                // Disposing here closes the output stream on success.
                using (var s = saveOptions.FileOutputStream) {
                    transOutput.Transform(SummaryReader.XmlFilename, parameters, s);
                    // Steps back by the length of pageEnd so the event output overwrites that
                    // trailing markup, which is written again after the events; pageEnd is 40
                    // characters, so writing resumes 40 bytes before the end. For .txt pageEnd is
                    // empty and the position is simply the end.
                    s.Seek(-pageEnd.Length, SeekOrigin.End);

                    // Iterates over a copy, so the UI thread clearing or replacing Events during
                    // the save cannot break the loop.
                    foreach (var eventNode in Events.ToList()) {
                        if (eventNode.Name == "file") {
                            if (eventNode.Parent != null) {
                                // A file element is wrapped with its parent's path attribute under
                                // a new root so the events stylesheet can see the folder; file
                                // elements without a parent are skipped.
                                var node = new XElement("root", eventNode.Parent.Attribute("path"), eventNode);
                                transEvents.Transform(node.CreateReader(), null, s);
                            }
                        } else {
                            transEvents.Transform(eventNode.CreateReader(), null, s);
                        }
                    }

                    // Disposing the writer closes s as well; the outer using then disposes it
                    // again, which streams tolerate.
                    using (var sw = new StreamWriter(s))
                        sw.WriteLine(pageEnd);
                }
            } catch (Exception exc) {
                // A failure before the using block leaves the stream open; it is closed here.
                (e.Argument as SaveOptions)?.FileOutputStream?.Dispose();
                e.Result = exc;
            }
        }

        /// <summary>
        /// Runs on the UI thread after the files read; a missing file is reported with its own
        /// message, any other error is logged and reported generically, and FilesCount is notified
        /// in every case.
        /// </summary>
        private void LoadFilesWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            isBusy = false;

            if (e.Error != null) {
                if (e.Error is FileNotFoundException) {
                    MessageBox.Show(e.Error.Message, Translator.Instance.Translate("Error"));
                } else {
                    ErrorHelper.WriteToEventLog(e.Error);
                    MessageBox.Show(Translator.Instance.Translate("ErrorReadingFiles"));
                }
            }

            NotifyPropertyChanged("FilesCount");
        }

        /// <summary>
        /// Executed off the UI thread; any exception surfaces as e.Error in
        /// LoadFilesWorkerCompleted.
        /// </summary>
        private void LoadFilesWorkerDoWork(object sender, DoWorkEventArgs e) {
            FilesReader.Read();
        }
    }
}
