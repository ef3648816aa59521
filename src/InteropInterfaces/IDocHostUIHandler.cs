/*
 * Declares the MSHTML host UI callback interface so managed code can implement it, and the browser
 * engine then calls back for context menus, host settings, UI activation, accelerators, drag-drop
 * and URL translation. Every method keeps PreserveSig, so the int it returns goes to MSHTML
 * unchanged as the HRESULT and no exception crosses the boundary. The interface derives straight
 * from IUnknown, so the declared method order is the vtable order. Moving, adding or removing a
 * method shifts every later slot and makes MSHTML invoke the wrong method.
 */
using System;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;
using Microsoft.VisualStudio.OLE.Interop;

namespace LogViewer.InteropInterfaces
{
    /// <summary>
    /// allows the application to replace or extend the MSHTML user interface (UI), including the appearance of context menus.
    /// </summary>
    // https://msdn.microsoft.com/en-us/library/gg416072.aspx
    [ComImport, ComVisible(true),
     Guid("bd3f23c0-d43e-11cf-893b-00aa00bdce1a"),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]
    internal interface IDocHostUIHandler
    {
        /// <summary>
        /// The point arrives by reference as a native POINT. cmd and dispObj are marshaled as raw
        /// IUnknown and IDispatch pointers, so they reach managed code as untyped objects that must
        /// be cast to a concrete interface before use.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int ShowContextMenu(
            [In][MarshalAs(UnmanagedType.U4)]uint id,
            [In][MarshalAs(UnmanagedType.Struct)]ref POINT point,
            [In][MarshalAs(UnmanagedType.IUnknown)]object cmd,
            [In][MarshalAs(UnmanagedType.IDispatch)]object dispObj);

        /// <summary>
        /// info is marshaled in and out, so fields written to the struct here are what MSHTML reads
        /// back after the call.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetHostInfo(
            [In, Out][MarshalAs(UnmanagedType.Struct)]ref DOCHOSTUIINFO info);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int ShowUI(
            [In][MarshalAs(UnmanagedType.I4)]int id,
            [In][MarshalAs(UnmanagedType.Interface)]IOleInPlaceActiveObject activeObject,
            [In][MarshalAs(UnmanagedType.Interface)]IOleCommandTarget commandTarget,
            [In][MarshalAs(UnmanagedType.Interface)]IOleInPlaceFrame frame,
            [In][MarshalAs(UnmanagedType.Interface)]IOleInPlaceUIWindow doc);

        // Called when MSHTML removes its menus and toolbars.
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int HideUI();

        // Called when the command state for the MSHTML should be updated. 
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int UpdateUI();

        /// <summary>
        /// UnmanagedType.Bool maps this flag to a four-byte Win32 BOOL, and any nonzero value
        /// arrives as true; the same holds for the activate flags below.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int EnableModeless(
            [In][MarshalAs(UnmanagedType.Bool)]bool enable);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int OnDocWindowActivate(
            [In][MarshalAs(UnmanagedType.Bool)]bool activate);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int OnFrameWindowActivate(
            [In][MarshalAs(UnmanagedType.Bool)]bool activate);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int ResizeBorder(
            [In][MarshalAs(UnmanagedType.Struct)]ref RECT rect,
            [In][MarshalAs(UnmanagedType.Interface)]IOleInPlaceUIWindow doc,
            [In][MarshalAs(UnmanagedType.Bool)]bool frameWindow);

        // return S_OK if you processed the tranlation
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int TranslateAccelerator(
            [In][MarshalAs(UnmanagedType.Struct)]ref MSG msg,
            [In]ref Guid group,
            [In][MarshalAs(UnmanagedType.U4)]uint cmdId);

        /// <summary>
        /// The out string is marshaled as LPWStr, so the runtime copies it into CoTaskMemAlloc
        /// memory that the native caller then owns. Leaving it null sends back a null pointer.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetOptionKeyPath(
            [Out][MarshalAs(UnmanagedType.LPWStr)]out string key,
            [In][MarshalAs(UnmanagedType.U4)] uint reserved);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetDropTarget(
            [In][MarshalAs(UnmanagedType.Interface)]IDropTarget currentDropTarget,
            [Out][MarshalAs(UnmanagedType.Interface)]out IDropTarget alternativeDropTarget);

        /// <summary>
        /// dispatch is handed out as an IDispatch pointer, so the object returned must be
        /// COM-visible for script or MSHTML to call into it.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetExternal(
            [Out][MarshalAs(UnmanagedType.IDispatch)]out object dispatch);

        // Tranform the pass in url to the given tranform.
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int TranslateUrl(
            [In][MarshalAs(UnmanagedType.U4)]uint translate,
            [In][MarshalAs(UnmanagedType.LPWStr)]string urlIn,
            [Out][MarshalAs(UnmanagedType.LPWStr)]out string urlOut);

        // This is called when MSHTML asks the container for the IDataObject of 
        // the drag/drop source.  The container may return a different
        // IDataObject.
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int FilterDataObject(
            [In][MarshalAs(UnmanagedType.Interface)]ComTypes.IDataObject doIn,
            [Out][MarshalAs(UnmanagedType.Interface)]out ComTypes.IDataObject doRet);
    }
}
