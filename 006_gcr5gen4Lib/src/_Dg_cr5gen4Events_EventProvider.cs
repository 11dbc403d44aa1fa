/*
 * Holds a COM connection point container for event subscription. The constructor only stores the
 * container; Init then looks up one connection point by a fixed GUID and starts an empty list for
 * sink helpers.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;

namespace g_cr5gen4Lib
{
    internal sealed partial class _Dg_cr5gen4Events_EventProvider : _Dg_cr5gen4Events_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint cp = null;
            // Identifies the connection point that Init requests; FindConnectionPoint receives it
            // by reference and returns the match through cp.
            System.Guid g = new Guid(new byte[] {
                        159,
                        46,
                        29,
                        98,
                        180,
                        180,
                        213,
                        78,
                        132,
                        208,
                        160,
                        195,
                        3,
                        130,
                        106,
                        231});
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out cp);
            this.m_ConnectionPoint = ((IConnectionPoint)(cp));
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _Dg_cr5gen4Events_EventProvider(object container)
        {
            // Throws InvalidCastException if container does not implement
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            // Invokes Finalize by reflection; SuppressFinalize then keeps the garbage collector
            // from calling it again.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
