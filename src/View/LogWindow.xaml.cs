using System.ComponentModel;
using System.IO;
using System.Windows;

namespace LogViewer.View {
    /// <summary>
    /// The main window. Its DataContext is a LogWindowViewModel; the window hands it the filters'
    /// state and shows the summary page.
    /// </summary>
    public partial class LogWindow : Window {
        public LogWindow() {
            InitializeComponent();
            DataContextChanged += (sender, e) => {
                if (ViewModel != null)
                    ViewModel.PropertyChanged += ViewModelPropertyChanged;
            };
        }

        private LogWindowViewModel ViewModel => DataContext as LogWindowViewModel;

        /// <summary>
        /// The close box goes through CloseCommand, which asks while busy and ends the process.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            if (ViewModel == null)
                return;
            e.Cancel = true;
            ViewModel.CloseCommand.Execute(null);
        }

        private void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e) {
            switch (e.PropertyName) {
                case "SummaryContentFile":
                    if (File.Exists(ViewModel.SummaryContentFile))
                        BrowserBehavior.SetHtml(SummaryBrowser, File.ReadAllText(ViewModel.SummaryContentFile));
                    UpdateEventList();
                    break;
                case "FilesCount":
                case "DisplayFullDetail":
                    UpdateEventList();
                    break;
            }
        }

        private void FilterChanged(object sender, RoutedEventArgs e) {
            UpdateEventList();
        }

        private void UpdateEventList() {
            ViewModel?.UpdateEventList(MessagesBox.IsChecked == true, WarningsBox.IsChecked == true,
                ErrorsBox.IsChecked == true, FilesBox.IsChecked == true);
        }
    }
}
