/*
 * Declares the OLE embedding interface through which a container hands an object its client site,
 * activates it with verbs, sizes it and subscribes to change notifications. Each method returns
 * its HRESULT through PreserveSig instead of throwing. Declaration order equals the native vtable
 * order, so the list must stay complete and in sequence, even for methods the program never calls.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.OLE.Interop;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace LogViewer.InteropInterfaces
{
    /// <summary>
    /// Manages at least one verb and communication with the object's client site object.
    /// </summary>
    [ComConversionLoss, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000112-0000-0000-C000-000000000046")]
    public interface IOleObject
    {
        /// <summary>
        /// IOleClientSite here binds to the declaration in LogViewer.InteropInterfaces, because
        /// types in the enclosing namespace take precedence over those brought in by a using
        /// directive.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int SetClientSite([In, MarshalAs(UnmanagedType.Interface)] IOleClientSite clientSite);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetClientSite([MarshalAs(UnmanagedType.Interface)] out IOleClientSite clientSite);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int SetHostNames([In, MarshalAs(UnmanagedType.LPWStr)] string containerApp, [In, MarshalAs(UnmanagedType.LPWStr)] string containerObj);

        /// <summary>
        /// saveOption is a raw OLECLOSE code. The OLECLOSE_NOSAVE value of 1 sits in the OLEDOVERB
        /// enum and needs a cast to uint.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int Close([In] uint saveOption);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int SetMoniker([In] uint whichMoniker, [In, MarshalAs(UnmanagedType.Interface)] ComTypes.IMoniker moniker);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMoniker([In] uint assign, [In] uint whichMoniker, [MarshalAs(UnmanagedType.Interface)] out ComTypes.IMoniker moniker);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int InitFromData([In, MarshalAs(UnmanagedType.Interface)] ComTypes.IDataObject dataObject, [In] int creation, [In] uint reserved);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetClipboardData([In] uint reserved, [MarshalAs(UnmanagedType.Interface)] out ComTypes.IDataObject dataObject);

        /// <summary>
        /// verb takes an OLEDOVERB value cast to int. msg and rect are passed by pointer, and
        /// parent is a raw window handle.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int DoVerb([In] int verb, [In, MarshalAs(UnmanagedType.Struct)] ref MSG msg, [In, MarshalAs(UnmanagedType.Interface)] IOleClientSite activeSite, [In] int index, [In] IntPtr parent, [In, MarshalAs(UnmanagedType.Struct)] ref RECT rect);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int EnumVerbs([MarshalAs(UnmanagedType.Interface)] out IEnumOLEVERB verb);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int Update();

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int IsUpToDate();

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetUserClassID(out Guid clsid);

        /// <summary>
        /// userType is a raw pointer, so the caller supplies the address that receives the native
        /// string pointer.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetUserType([In] uint formOfType, [In] IntPtr userType);

        /// <summary>
        /// The SIZEL array is marshaled as a pointer to its first element, so a one-element array
        /// supplies the single native SIZEL argument.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int SetExtent([In] uint drawAspect, [In, MarshalAs(UnmanagedType.LPArray)] SIZEL[] sizel);

        /// <summary>
        /// This array is [Out] only, so the caller must allocate it with at least one element; the
        /// extent is written into element zero.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetExtent([In] uint drawAspect, [Out, MarshalAs(UnmanagedType.LPArray)] SIZEL[] sizel);

        /// <summary>
        /// The connection value returned here is the one to pass to Unadvise later.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int Advise([In, MarshalAs(UnmanagedType.Interface)] ComTypes.IAdviseSink advSink, out uint connection);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int Unadvise([In] uint connection);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int EnumAdvise([MarshalAs(UnmanagedType.Interface)] out ComTypes.IEnumSTATDATA enumAdvise);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetMiscStatus([In] uint aspect, out uint status);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int SetColorScheme([In, MarshalAs(UnmanagedType.LPArray)] LOGPALETTE[] logpal);
    }
}
