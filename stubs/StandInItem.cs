// Part of the OPC automation server stand-in: the item object that EvlaFen.ItemClass wraps. It is
// its own connection point for _IKRT_EventEvents and tells every advised sink of a new value.
namespace OpcServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class StandInItem : EvlaFen.IItem, EvlaFen.IKRT_Object, UCOMIConnectionPointContainer, UCOMIConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private string itemID;
        private readonly Dictionary<int, EvlaFen._IKRT_EventEvents> sinks = new Dictionary<int, EvlaFen._IKRT_EventEvents>();
        private int lastCookie;

        public StandInItem(string itemID)
        {
            this.itemID = itemID;
        }

        public string ItemID
        {
            get { return this.itemID; }
            set { this.itemID = value; }
        }

        /// <summary>
        /// The server's value for this item's ID; a write reaches every item with that ID.
        /// </summary>
        public object Value
        {
            get { return OpcServer.Read(this.itemID); }
            set { OpcServer.Write(this.itemID, value); }
        }

        /// <summary>
        /// Calls OnChange on every advised sink with the new value.
        /// </summary>
        internal void Fire(object value)
        {
            List<EvlaFen._IKRT_EventEvents> advised;
            lock (this.sinks)
            {
                advised = new List<EvlaFen._IKRT_EventEvents>(this.sinks.Values);
            }
            foreach (EvlaFen._IKRT_EventEvents sink in advised)
                sink.OnChange(value);
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(EvlaFen._IKRT_EventEvents).GUID)
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (this.sinks)
            {
                pdwCookie = ++this.lastCookie;
                this.sinks[pdwCookie] = (EvlaFen._IKRT_EventEvents)pUnkSink;
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (this.sinks)
            {
                this.sinks.Remove(dwCookie);
            }
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
        public void EnumConnections(out UCOMIEnumConnections ppEnum) { throw new NotImplementedException(); }
        public void Connect(EvlaFen.selrario_connect_mode mode, short recursive) { throw new NotImplementedException(); }
        public void RemoveChild(EvlaFen.IKRT_Children Child) { throw new NotImplementedException(); }
    }
}
