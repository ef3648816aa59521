using System;
using System.Threading;
using System.Windows;
using LogViewer.View;

namespace LogViewer {
    /// <summary>
    /// LogViewer.exe &lt;jobId&gt; &lt;logFolder&gt; opens that log; with no arguments the file dialog asks for one.
    /// </summary>
    public partial class App : Application {
        private const string Usage = "Usage: LogViewer.exe <jobId> <logFolder>";

        public static Mutex AppMutex { get; set; }

        private void OnStartup(object sender, StartupEventArgs e) {
            AppDomain.CurrentDomain.UnhandledException += (s, args) => ErrorHelper.ProcessGeneralException((Exception)args.ExceptionObject);

            string jobId = null;
            string logFolder = null;
            if (e.Args.Length == 2) {
                jobId = e.Args[0];
                logFolder = e.Args[1];
                AppMutex = new Mutex(true, jobId);
            } else if (e.Args.Length != 0) {
                ErrorHelper.PrintInvalidArg(e.Args[0], Usage);
                Shutdown(1);
                return;
            }

            var view = new LogWindow();
            var viewModel = new LogWindowViewModel(view, jobId, logFolder);
            // Close ends the process with Environment.Exit, so the temporary pages go here.
            AppDomain.CurrentDomain.ProcessExit += (s, args) => viewModel.Dispose();
            view.DataContext = viewModel;
            viewModel.Initialize();
            view.Show();
        }
    }
}
