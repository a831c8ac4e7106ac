/*
 * Declares the managed view of a COM mail item, so .NET code can read and write its recipients,
 * subject and plain or HTML body, get its attachments and show it in a window. Each member carries
 * a DispId that names it to the COM object, and strings cross the boundary as BSTRs. ComImport and
 * TypeIdentifier with the Guid let the runtime treat this type as equivalent to other declarations
 * with the same identifier.
 */
namespace Microsoft.Office.Interop.Outlook {
  using System;
  using System.Runtime.InteropServices;
 
  /// <summary>
  /// The Guid must match the COM interface identifier exactly: a cast of a COM object to this type
  /// queries for it and throws InvalidCastException if the object lacks it.
  /// </summary>
  [ComImport()]
  [TypeIdentifier()]
  [Guid("00063034-0000-0000-C000-000000000046")]
  public  interface _MailItem {
    
    [DispId(0x0000F815)]
    Attachments Attachments
    {
      // InternalCall means the accessor has no managed body; the runtime forwards the call to the
      // COM object.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(0x0000F815)]
      get;
    }
    
    [DispId(0x00009100)]
    string Body
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(0x00009100)]
      get;
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [DispId(0x00009100)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(0x00000037)]
    string Subject
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(0x00000037)]
      get;
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [DispId(0x00000037)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    /// <summary>
    /// Modal crosses as a VARIANT; omitting it in C# passes Type.Missing, which COM reads as an
    /// argument not supplied.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(0x0000F0A6)]
    void Display([In, Optional, MarshalAs(UnmanagedType.Struct)] object Modal);
    
    [DispId(0x0000F404)]
    string HTMLBody
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(0x0000F404)]
      get;
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [DispId(0x0000F404)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(0x00000E04)]
    string To
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(0x00000E04)]
      get;
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [DispId(0x00000E04)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
  }
  }
