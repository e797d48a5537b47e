/*
 * COM interface joining IGPIBCtlDrv and its events; new on it creates GPIBCtlDrvClass.
 */
using System.Runtime.InteropServices;
namespace GPIBCtlDrvAXLib;
[ComImport]
[CoClass(typeof(GPIBCtlDrvClass))]
[Guid("E346D34E-0EF6-4DA4-B33E-94E4D452037B")]
public interface GPIBCtlDrv : IGPIBCtlDrv, _IGPIBCtlDrvEvents_Event
{
}
