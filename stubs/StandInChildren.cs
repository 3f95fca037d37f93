// Part of the OPC automation server stand-in: what the group and item collections share. A child
// is added under a name once and found again by that name.
namespace OpcServerStandIn
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public abstract class StandInChildren : EvlaFen.IKRT_Children
    {
        private readonly Dictionary<string, object> children = new Dictionary<string, object>();

        /// <summary>
        /// Makes the wrapped child for a name that the collection does not hold yet.
        /// </summary>
        protected abstract object Create(string name);

        public void Add(object Index)
        {
            string name = (string)Index;
            lock (this.children)
            {
                if (!this.children.ContainsKey(name))
                    this.children[name] = Create(name);
            }
        }

        public object get_FindObject(ref string Path)
        {
            object child;
            lock (this.children)
            {
                this.children.TryGetValue(Path, out child);
            }
            return child;
        }

        public int Count { get { throw new NotImplementedException(); } }
        public object this[object Index] { get { throw new NotImplementedException(); } }
        public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
        public object _NewNameEnum { get { throw new NotImplementedException(); } }
        public void Remove(object Index) { throw new NotImplementedException(); }
        public void ReName(object Index, object newIndex) { throw new NotImplementedException(); }
        public void Empty() { throw new NotImplementedException(); }
        public void Fire(object newVal) { throw new NotImplementedException(); }
        public void SetParent(EvlaFen.IKRT_Parent Parent) { throw new NotImplementedException(); }
        public void Connect(EvlaFen.selrario_connect_mode mode, short recursive) { throw new NotImplementedException(); }
    }

    public class StandInGroupCollection : StandInChildren, EvlaFen.IGroupCollection
    {
        protected override object Create(string name)
        {
            return ComIdentity.Wrap(new StandInGroup(), typeof(EvlaFen.GroupClass));
        }
    }

    public class StandInItemCollection : StandInChildren, EvlaFen.IItemCollection
    {
        protected override object Create(string name)
        {
            StandInItem item = new StandInItem(name);
            OpcServer.Add(item);
            return ComIdentity.Wrap(item, typeof(EvlaFen.ItemClass));
        }
    }
}
