// Part of the OPC automation server stand-in: the client object that EvlaFen.ClientClass wraps.
namespace OpcServerStandIn
{
    public class StandInClient : EvlaFen.IClient
    {
        private string server;
        private readonly object groups = ComIdentity.Wrap(new StandInGroupCollection(), typeof(EvlaFen.GroupCollectionClass));

        public string Server
        {
            get { return this.server; }
            set { this.server = value; }
        }

        public object VendorInfo
        {
            get { return "OPC automation server stand-in, serving " + this.server; }
        }

        public object Groups
        {
            get { return this.groups; }
        }
    }
}
