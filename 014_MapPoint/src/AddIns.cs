/*
 * Declares the MapPoint add-in collection as a COM interface that the runtime implements, with
 * each member bound to its dispatch ID. Callers can count and enumerate add-ins, get one by a
 * VARIANT index, and connect or disconnect one by ProgID.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapPoint
{
	[TypeLibType(4288)]
	[Guid("0A9247B4-02BD-4F12-B79E-681D6405A848")]
	[ComImport]
	public interface AddIns : IEnumerable
	{
		[DispId(100663313)]
		Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(100663313)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(-803)]
		Application Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(-803)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(100663321)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(100663321)]
			get;
		}

		/// <summary>
		/// Dispatch ID -4 is the standard new-enumerator member; the custom marshaler wraps the COM
		/// enumerator so a foreach over the collection works.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(64)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Dispatch ID 0 makes this the default member, and the index goes in as a VARIANT, so a
		/// number or a string can be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get_Item([In][MarshalAs(UnmanagedType.Struct)] ref object Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(100804865)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Connect([In][MarshalAs(UnmanagedType.BStr)] string ProgId);

		/// <summary>
		/// The VARIANT argument lets the caller name an add-in either by the object Connect
		/// returned or by its ProgID string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(100804866)]
		void Disconnect([In][MarshalAs(UnmanagedType.Struct)] object ObjectOrProgId);
	}
}
