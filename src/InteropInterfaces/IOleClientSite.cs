using System;
using Microsoft.VisualStudio.OLE.Interop;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace LogViewer.InteropInterfaces
{
    /// <summary>
    /// Provides the means for an object to get information about its client site. 
    /// Enables an object to call any of the functionality operating on its client site.
    /// Implemented by the object's container/client.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000118-0000-0000-C000-000000000046")]
    public interface IOleClientSite
    {
        /// <summary>
        /// Declared order must match the native IOleClientSite vtable, since calls are dispatched
        /// by slot.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int SaveObject();

        /// <summary>
        /// assign and whichMoniker are passed as raw uint values and are not mapped to an enum
        /// here.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMoniker([In] uint assign, [In] uint whichMoniker, out ComTypes.IMoniker moniker);

        /// <summary>
        /// container is an out parameter, so an implementation must assign it on every return path.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetContainer(out IOleContainer container);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int ShowObject();

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int OnShowWindow([In] int show);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int RequestNewObjectLayout();
    }
}
