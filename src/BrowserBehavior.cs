/*
 * Attached property that lets XAML bind an HTML string to a WebBrowser: each time the value
 * changes, the new string is loaded with NavigateToString.
 */
using System.Windows;
using System.Windows.Controls;

namespace LogViewer {
    public class BrowserBehavior {
        public static readonly DependencyProperty HtmlProperty =
            DependencyProperty.RegisterAttached(
                "Html", typeof(string), typeof(BrowserBehavior), new FrameworkPropertyMetadata(OnHtmlChanged));

        [AttachedPropertyBrowsableForType(typeof(WebBrowser))]
        public static string GetHtml(WebBrowser browser) {
            return (string)browser.GetValue(HtmlProperty);
        }

        public static void SetHtml(WebBrowser browser, string value) {
            browser.SetValue(HtmlProperty, value);
        }

        static void OnHtmlChanged(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
            WebBrowser webBrowser = dependencyObject as WebBrowser;
            // Null values and targets that are not a WebBrowser are ignored, so clearing the
            // property leaves the last page on screen.
            if (webBrowser != null && e.NewValue != null)
                webBrowser.NavigateToString((string)e.NewValue);
        }
    }
}
