/*
 * Dispatch-only COM event source interface, hidden in the type library, with no members declared.
 */
using System.Runtime.InteropServices;
namespace GPIBCtlDrvAXLib;
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
[Guid("AAA28E69-3046-4632-B615-7F40A9D54040")]
public interface _IGPIBCtlDrvEvents
{
}
