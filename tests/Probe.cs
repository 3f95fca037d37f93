using System;
using System.Runtime.Serialization;

namespace CyveDex.Tests
{
    /// <summary>
    /// A plug-in object as the configurations hold them: it searches by name through its parents
    /// and counts its connects.
    /// </summary>
    [Serializable]
    public class Probe : Object
    {
        public int Connects, Disconnects;

        public Probe(string name)
        {
            Name = name;
        }

        protected Probe(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public object Search(string name)
        {
            return OnObjectSearch(name);
        }

        public override void Connect()
        {
            Connects++;
        }

        public override void Disconnect()
        {
            Disconnects++;
        }
    }
}
