using System;
using System.Runtime.InteropServices;

namespace LogViewer.InteropInterfaces
{
    /// <summary>
    /// The host's UI capabilities, filled in by IDocHostUIHandler.GetHostInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct DOCHOSTUIINFO
    {
        public uint cbSize;
        public uint dwFlags;
        public uint dwDoubleClick;
        public IntPtr pchHostCss;
        public IntPtr pchHostNS;
    }
}
