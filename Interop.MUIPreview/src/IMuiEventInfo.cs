/*
 * Declares a COM interface with IUnknown-based dispatch and dual type-library flags, whose one
 * method GetXML returns a string marshalled from a COM BSTR.
 */
namespace MUIPreview
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  using System.Runtime.CompilerServices;


  
  [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FDual), Guid("D1324FB0-838D-4CE0-9BE7-058446BF7DE9")]
  public interface IMuiEventInfo
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(101)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetXML();
  }
}
