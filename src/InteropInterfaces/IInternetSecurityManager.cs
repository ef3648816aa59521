/*
 * Declares the URL security manager interface, where every method returns its HRESULT directly
 * through PreserveSig. Raw IntPtr buffers appear wherever the native side reads or writes
 * variable-sized data, so callers handle allocation and sizes themselves. The method order is the
 * vtable order and must not change.
 */
using System;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace LogViewer.InteropInterfaces
{
    // https://msdn.microsoft.com/library/ms537182.aspx
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("79EAC9EE-BAF9-11CE-8C82-00AA004BA90B")]
    internal interface IInternetSecurityManager
    {
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int SetSecuritySite([In] IntPtr site);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetSecuritySite(out IntPtr site);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int MapUrlToZone([In, MarshalAs(UnmanagedType.LPWStr)] string url, out uint zone, [In] uint flags);

        /// <summary>
        /// securityId points at a caller-allocated buffer. securityIdSize goes in as that buffer's
        /// capacity and comes back as the byte count actually written.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetSecurityId([In, MarshalAs(UnmanagedType.LPWStr)] string url,
                          [Out] IntPtr securityId, [In, Out] ref uint securityIdSize, [In] ref uint reserved);

        /// <summary>
        /// policy is an unmanaged buffer of policySize bytes that receives the decision, typically
        /// a four-byte URLPOLICY value such as ALLOW or DISALLOW.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int ProcessUrlAction([In, MarshalAs(UnmanagedType.LPWStr)] string url, uint actionToPerform,
                             IntPtr policy, uint policySize, IntPtr context, uint contextSize,
                             uint flags, uint reserved);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int QueryCustomPolicy([In, MarshalAs(UnmanagedType.LPWStr)] string url, ref Guid guidKey,
                              out IntPtr policy, out uint policySize, IntPtr context, uint contextSize,
                              uint reserved);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int SetZoneMapping(uint zone, [In, MarshalAs(UnmanagedType.LPWStr)] string pattern, uint flags);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetZoneMappings([In] uint zone, out ComTypes.IEnumString enumString, [In] uint flags);
    }
}
