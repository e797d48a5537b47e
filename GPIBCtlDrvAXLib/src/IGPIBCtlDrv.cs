/*
 * Declares the dual COM interface that the class implements, so its methods can be called both
 * through the vtable and through IDispatch by DispId. Every parameter and return value is a
 * VARIANT, which leaves checking of argument and result types to the COM side. Because the
 * interface is marked non-extensible, its dispatch side offers only the members declared here.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace GPIBCtlDrvAXLib;
[ComImport]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
[Guid("E346D34E-0EF6-4DA4-B33E-94E4D452037B")]
public interface IGPIBCtlDrv
{
	/// <summary>
	/// Declaration order fixes each method's vtable slot for early-bound calls, so methods must not
	/// be reordered, inserted or removed.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object Initialize();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object Exit();

	/// <summary>
	/// This is the only parameter marked optional, so callers may leave the interface argument out
	/// of FindAll.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object FindAll([In][Optional][MarshalAs(UnmanagedType.Struct)] object vInterface);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object Open([In][MarshalAs(UnmanagedType.Struct)] object vInstrID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object Close([In][MarshalAs(UnmanagedType.Struct)] object vSession);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object SendData([In][MarshalAs(UnmanagedType.Struct)] object vSession, [In][MarshalAs(UnmanagedType.Struct)] object vSendData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(8)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object ReceiveData([In][MarshalAs(UnmanagedType.Struct)] object vSession);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(9)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object SetTimeout([In][MarshalAs(UnmanagedType.Struct)] object vSession, [In][MarshalAs(UnmanagedType.Struct)] object vTime);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(11)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object SendBinaryFile([In][MarshalAs(UnmanagedType.Struct)] object vSession, [In][MarshalAs(UnmanagedType.Struct)] object vBinaryFilePath);
}
