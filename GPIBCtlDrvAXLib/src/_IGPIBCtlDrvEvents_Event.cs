/*
 * Managed event view of _IGPIBCtlDrvEvents, wired through its event provider, declaring no events.
 */
using System.Runtime.InteropServices;
namespace GPIBCtlDrvAXLib;
[ComEventInterface(typeof(_IGPIBCtlDrvEvents), typeof(_IGPIBCtlDrvEvents_EventProvider))]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IGPIBCtlDrvEvents_Event
{
}
