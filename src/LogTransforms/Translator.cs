/*
 * Picks message strings by language. One shared Instance holds the current table, which starts as
 * English; SetLanguage swaps the table for the whole process, and Translate looks keys up in
 * whichever table is current. Both tables carry the same keys, and some values, such as
 * FileTypeNotSupported, are format strings with a {0} slot.
 */
using System;
using System.Collections.Generic;

namespace LogTransforms {
    /// <summary>
    /// The program's messages in English, or in German for a log whose language is "de" or "de-…".
    /// </summary>
    public sealed class Translator {
        private static readonly Dictionary<string, string> English = new Dictionary<string, string> {
            { "ApplicationCannotContinue", "Application Cannot Continue" },
            { "Error", "Error" },
            { "Warning", "Warning" },
            { "ErrorInvalidFileName", "Choose a log whose name ends with .summary.xml or .files.xml." },
            { "FileBeingSavedCloseAnyways", "The log is still being loaded, saved or printed. Close anyway?" },
            { "ErrorMsgCantPrintLogsWithOver500Files", "A log with more than 500 files cannot be printed. Clear Files, or save the report instead." },
            { "ErrorReadingFiles", "The files log could not be read." },
            { "FileTypeNotSupported", "The file type {0} is not supported." }
        };

        private static readonly Dictionary<string, string> German = new Dictionary<string, string> {
            { "ApplicationCannotContinue", "Die Anwendung kann nicht fortgesetzt werden" },
            { "Error", "Fehler" },
            { "Warning", "Warnung" },
            { "ErrorInvalidFileName", "Wählen Sie ein Protokoll, dessen Name auf .summary.xml oder .files.xml endet." },
            { "FileBeingSavedCloseAnyways", "Das Protokoll wird noch geladen, gespeichert oder gedruckt. Trotzdem schließen?" },
            { "ErrorMsgCantPrintLogsWithOver500Files", "Ein Protokoll mit mehr als 500 Dateien kann nicht gedruckt werden. Wählen Sie Dateien ab oder speichern Sie den Bericht." },
            { "ErrorReadingFiles", "Das Dateiprotokoll konnte nicht gelesen werden." },
            { "FileTypeNotSupported", "Der Dateityp {0} wird nicht unterstützt." }
        };

        /// <summary>
        /// Every caller shares this field through Instance, so a language set for one log stays in
        /// effect until the next SetLanguage.
        /// </summary>
        private Dictionary<string, string> strings = English;

        private Translator() {
        }

        public static Translator Instance { get; } = new Translator();

        public void SetLanguage(string language) {
            // Case is ignored, so "DE" and "De-ch" give German, while "dev" and "d" give English.
            // language must not be null, because StartsWith is called on it whenever it is not
            // "de".
            bool german = string.Equals(language, "de", StringComparison.OrdinalIgnoreCase)
                || language.StartsWith("de-", StringComparison.OrdinalIgnoreCase);
            strings = german ? German : English;
        }

        public string Translate(string key) {
            // An unknown key throws KeyNotFoundException instead of returning a fallback.
            return strings[key];
        }
    }
}
