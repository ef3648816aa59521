// Stand-in for SQL Server's Microsoft.SqlServer.MessageBox.ExceptionMessageBox, which no package
// registry serves: a plain message box with the caption, the exception's message and an error
// icon for ExceptionMessageBoxSymbol.Error.
using System;
using System.Windows;

namespace Microsoft.SqlServer.MessageBox {
    public enum ExceptionMessageBoxSymbol {
        Error = 1
    }

    public class ExceptionMessageBox {
        private readonly Exception exception;

        public ExceptionMessageBox(Exception exception) {
            this.exception = exception;
        }

        public string Caption { get; set; }

        public ExceptionMessageBoxSymbol Symbol { get; set; }

        public void Show(Window owner) {
            var image = Symbol == ExceptionMessageBoxSymbol.Error ? MessageBoxImage.Error : MessageBoxImage.None;
            System.Windows.MessageBox.Show(owner, exception?.Message, Caption ?? string.Empty, MessageBoxButton.OK, image);
        }
    }
}
