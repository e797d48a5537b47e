/*
 * Hidden event sink for _IGPIBCtlDrvEvents that only this assembly can construct; its integer
 * cookie starts at zero.
 */
using System.Runtime.InteropServices;
namespace GPIBCtlDrvAXLib;
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class _IGPIBCtlDrvEvents_SinkHelper : _IGPIBCtlDrvEvents
{
	public int m_dwCookie;

	internal _IGPIBCtlDrvEvents_SinkHelper()
	{
		m_dwCookie = 0;
	}
}
