/*
 * Exposes a COM-creatable class whose methods have no managed bodies: each extern InternalCall
 * method is routed by the runtime to the underlying COM object, with every argument and result
 * marshalled as a VARIANT. The class implements the dual interface, the class interface and the
 * event interface. It names _IGPIBCtlDrvEvents as its event source, so event subscriptions reach
 * the COM object. Open takes an instrument ID, and the five methods after it each take a session
 * argument.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace GPIBCtlDrvAXLib;
[ComImport]
[ComSourceInterfaces("GPIBCtlDrvAXLib._IGPIBCtlDrvEvents\0\0")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("3DF0C65D-10D4-44B9-B4B0-14704D6F0FB7")]
[ClassInterface(ClassInterfaceType.None)]
public class GPIBCtlDrvClass : IGPIBCtlDrv, GPIBCtlDrv, _IGPIBCtlDrvEvents_Event
{
	/// <summary>
	/// These DispIds must equal those in IGPIBCtlDrv, because late-bound callers reach each method
	/// by its DispId; changing one sends calls to a different member.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object Initialize();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object Exit();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object FindAll([In][Optional][MarshalAs(UnmanagedType.Struct)] object vInterface);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object Open([In][MarshalAs(UnmanagedType.Struct)] object vInstrID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object Close([In][MarshalAs(UnmanagedType.Struct)] object vSession);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object SendData([In][MarshalAs(UnmanagedType.Struct)] object vSession, [In][MarshalAs(UnmanagedType.Struct)] object vSendData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(8)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object ReceiveData([In][MarshalAs(UnmanagedType.Struct)] object vSession);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(9)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object SetTimeout([In][MarshalAs(UnmanagedType.Struct)] object vSession, [In][MarshalAs(UnmanagedType.Struct)] object vTime);

	/// <summary>
	/// DispId 11 is used here rather than the next number after 9, and it must keep matching the
	/// interface declaration.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(11)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object SendBinaryFile([In][MarshalAs(UnmanagedType.Struct)] object vSession, [In][MarshalAs(UnmanagedType.Struct)] object vBinaryFilePath);
}
