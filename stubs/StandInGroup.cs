// Part of the OPC automation server stand-in: the group object that EvlaFen.GroupClass wraps.
namespace OpcServerStandIn
{
    using System;

    public class StandInGroup : EvlaFen.IGroup, EvlaFen.IKRT_Object
    {
        private int updateRate;
        private double deadband;
        private readonly object items = ComIdentity.Wrap(new StandInItemCollection(), typeof(EvlaFen.ItemCollectionClass));

        /// <summary>
        /// In milliseconds.
        /// </summary>
        public int UpdateRate
        {
            get { return this.updateRate; }
            set { this.updateRate = value; }
        }

        public double Deadband
        {
            get { return this.deadband; }
            set { this.deadband = value; }
        }

        public object Items
        {
            get { return this.items; }
        }

        public void Connect(EvlaFen.selrario_connect_mode mode, short recursive) { throw new NotImplementedException(); }
        public void RemoveChild(EvlaFen.IKRT_Children Child) { throw new NotImplementedException(); }
    }
}
