using System;

namespace LogViewer {
    public static class NSWebBrowser {
        /// <summary>
        /// SID_SWebBrowserApp: the service a hosted document answers with its IWebBrowser2.
        /// </summary>
        public static readonly Guid SIDSWebBrowserApp = new Guid("0002DF05-0000-0000-C000-000000000046");
    }
}
