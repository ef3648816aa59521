/*
 * Declares the same service lookup interface twice under one IID: once throwing on failure, and
 * once returning the HRESULT and a raw pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace LogViewer.InteropInterfaces
{
    // https://msdn.microsoft.com/ms537354.aspx
    [ComImport, Guid("6d5140c1-7436-11ce-8034-00aa006009fa"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IServiceProvider
    {
        /// <summary>
        /// Without PreserveSig, a failing HRESULT becomes an exception and the service object is
        /// the return value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object QueryService(
            [In] ref Guid guidService,
            [In] ref Guid interfaceId);
    }

    // https://msdn.microsoft.com/library/ms537354(v=vs.85).aspx
    [ComImport, ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("6d5140c1-7436-11ce-8034-00aa006009fa")]
    internal interface IServiceProvider2
    {
        /// <summary>
        /// On success, obj holds an AddRef'd pointer that the caller must release, for example with
        /// Marshal.Release.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int QueryService(
            [In] ref Guid guidService,
            [In] ref Guid interfaceId,
            out IntPtr obj);
    }
}
