/*
 * Imports a COM interface for reading an address as text, with or without its port, or the port
 * alone; the runtime forwards each call to the native object.
 */
namespace NLBaseCliLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType((short) 1), TypeLibType((short) 0x80), Guid("0682bf2e-5252-4d35-af37-7ae8250a962d"), ComImport]
    public interface INLAddress
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string ToString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string ToStringNoPort();

        /// <summary>
        /// An unsigned 16-bit value, so the port always lies within 0 to 65535.
        /// </summary>
        [DispId(0x60010002)]
        ushort Port { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
