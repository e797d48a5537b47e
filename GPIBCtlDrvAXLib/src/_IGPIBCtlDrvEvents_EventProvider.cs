/*
 * Connects .NET code to a COM event source. The constructor stores the host as a connection point
 * container. Init uses that container to look up one connection point by interface ID, and creates
 * an empty list for sink helpers. Init must run after the constructor, because it reads the
 * container.
 */
namespace GPIBCtlDrvAXLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    
    internal sealed partial class _IGPIBCtlDrvEvents_EventProvider : _IGPIBCtlDrvEvents_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor, and Init relies on it being non-null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID;
            // These 16 bytes form the interface ID that selects which connection point the
            // container returns.
            byte[] tmpBytes = new byte[16];
            tmpBytes[0] = ((byte)(105));
            tmpBytes[1] = ((byte)(142));
            tmpBytes[2] = ((byte)(162));
            tmpBytes[3] = ((byte)(170));
            tmpBytes[4] = ((byte)(70));
            tmpBytes[5] = ((byte)(48));
            tmpBytes[6] = ((byte)(50));
            tmpBytes[7] = ((byte)(70));
            tmpBytes[8] = ((byte)(182));
            tmpBytes[9] = ((byte)(21));
            tmpBytes[10] = ((byte)(127));
            tmpBytes[11] = ((byte)(64));
            tmpBytes[12] = ((byte)(169));
            tmpBytes[13] = ((byte)(213));
            tmpBytes[14] = ((byte)(64));
            tmpBytes[15] = ((byte)(64));
            tmpIID = new Guid(tmpBytes);
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmpConnectionPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _IGPIBCtlDrvEvents_EventProvider(object host)
        {
            // The cast throws InvalidCastException if host does not expose the container
            // interface.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(host));
        }
        
        public void Dispose()
        {
            // Runs Finalize through reflection, then SuppressFinalize stops the garbage collector
            // from running it again.
            this.GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
