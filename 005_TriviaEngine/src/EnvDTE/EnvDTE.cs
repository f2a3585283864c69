/*
 * COM interop declarations for part of the Visual Studio automation model, holding only the
 * members this program uses. The TypeIdentifier attribute makes them embedded type-equivalent
 * interfaces, matched to the COM types by GUID. Each call is dispatched by its DispId, so the
 * GUIDs and dispatch ids must stay exactly as declared. Control runs from _DTE to its Debugger,
 * then to a Processes collection, then to Process items that can be attached.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EnvDTE
{
    [ComImport]
    [TypeIdentifier]
    [DefaultMember("Name")]
    [Guid("04A72314-32E9-48E2-9B87-A63603454F3E")]
    public interface _DTE
    {
        [DispId(0)]
        string Name
        {
            // InternalCall with the Runtime code type marks the accessor as supplied by COM
            // interop, so it has no managed body.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(209)]
        Solution Solution
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(209)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(244)]
        Debugger Debugger
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(244)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Solution has no members and only gives _DTE.Solution a type.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("26F6CC4B-7A48-4E4D-8AF5-9E960232E05F")]
    public interface Solution
    {
    }

    [ComImport]
    [Guid("338FB9A0-BAE5-11D2-8AD1-00C04F79E479")]
    [TypeIdentifier]
    public interface Debugger
    {
        [DispId(112)]
        Processes DebuggedProcesses
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(112)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(113)]
        Processes LocalProcesses
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(113)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport]
    [DefaultMember("Item")]
    [TypeIdentifier]
    [Guid("9F379969-5EAC-4A54-B2BC-6946CFFB56EF")]
    public interface Processes : IEnumerable
    {
        /// <summary>
        /// The index is marshaled as a VARIANT, so it is passed as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Process Item([In][MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// Dispatch id -4 is the COM enumerator id. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator so that foreach works.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        IEnumerator GetEnumerator();
    }
    
    [ComImport]
    [TypeIdentifier]
    [DefaultMember("Name")]
    [Guid("5C5A0070-F396-4E37-A82A-1B767E272DF9")]
    public interface Process
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        void Attach();

        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(100)]
        int ProcessID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(100)]
            get;
        }
    }
}
