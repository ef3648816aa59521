/*
 * Error reporting helpers: log an exception through the Enterprise Library Logger, show an
 * invalid-argument message together with the process command line, or log and then display an
 * unhandled exception.
 */
using System;
using System.Windows;
using LogTransforms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.SqlServer.MessageBox;

namespace LogViewer {
    public static class ErrorHelper {
        private const string InvalidContent = "Invalid Argument";

        public static void WriteToEventLog(Exception e) {
            Logger.Write(string.Format("Unhandled Error: {0}", e));
        }

        public static void PrintInvalidArg(string inArg, string additionalText) {
            MessageBox.Show(InvalidContent + " " + inArg + "\n\n" + Environment.CommandLine + "\n\n" + additionalText);
        }

        public static void ProcessGeneralException(Exception e) {
            string caption;
            // Translation itself may fail, so a fixed English caption is the fallback.
            try {
                caption = Translator.Instance.Translate("ApplicationCannotContinue");
            } catch {
                caption = "Application Cannot Continue";
            }

            WriteToEventLog(e);
            // The dialog appears only in an interactive session; otherwise the exception is only
            // logged.
            if (Environment.UserInteractive) {
                var eMsgBox = new ExceptionMessageBox(e) {
                    Caption = caption,
                    Symbol = ExceptionMessageBoxSymbol.Error
                };
                eMsgBox.Show(null);
            }
        }
    }
}
