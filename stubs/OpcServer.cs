// Stand-in for the OPC automation server, a COM host on Windows that commands plant devices and
// that these machines lack. It keeps each item ID's value and tells every item with that ID when
// the value changes, whether an item or the device side wrote it.
namespace OpcServerStandIn
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public static class OpcServer
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private static readonly List<StandInItem> items = new List<StandInItem>();

        /// <summary>
        /// Makes new EvlaFen.ClientClass objects come from this stand-in. Mono creates a COM class
        /// through the creation delegate registered for its type, where Windows would ask ole32.
        /// </summary>
        public static void Register()
        {
            FieldInfo field = typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static);
            Hashtable factories = (Hashtable)field.GetValue(null);
            lock (factories)
            {
                factories[typeof(EvlaFen.ClientClass)] = new ObjectCreationDelegate(CreateClient);
            }
        }

        private static IntPtr CreateClient(IntPtr aggregator)
        {
            return Marshal.GetIUnknownForObject(new StandInClient());
        }

        /// <summary>
        /// A write from the device side: stores the value and fires OnChange on every item with
        /// that ID.
        /// </summary>
        public static void Write(string itemID, object value)
        {
            List<StandInItem> changed = new List<StandInItem>();
            lock (values)
            {
                values[itemID] = value;
                foreach (StandInItem item in items)
                {
                    if (item.ItemID == itemID)
                        changed.Add(item);
                }
            }
            foreach (StandInItem item in changed)
                item.Fire(value);
        }

        /// <summary>
        /// The value last written for the ID, or null before any write.
        /// </summary>
        public static object Read(string itemID)
        {
            object value;
            lock (values)
            {
                values.TryGetValue(itemID, out value);
            }
            return value;
        }

        internal static void Add(StandInItem item)
        {
            lock (values)
            {
                items.Add(item);
            }
        }
    }
}
