// Part of the OPC automation server stand-in: gives a stand-in object a COM identity of its own.
// Mono hands back the managed object itself for a pointer that is its own COM wrapper, so an
// object that the client code casts to an EvlaFen class needs a separate unmanaged object: its
// QueryInterface answers IUnknown, IDispatch and the class's CLSID itself and passes every other
// interface on to the stand-in object's COM wrapper.
namespace OpcServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    internal static class ComIdentity
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr result);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CountMethod(IntPtr self);

        private sealed class Identity
        {
            public IntPtr Target;
            public Guid Clsid;
            public int References;
        }

        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly Guid IID_IDispatch = new Guid("00020400-0000-0000-C000-000000000046");
        private static readonly Dictionary<IntPtr, Identity> identities = new Dictionary<IntPtr, Identity>();
        // The delegates stay referenced here for as long as their pointers are in the vtable.
        private static readonly QueryInterfaceMethod queryInterface = QueryInterface;
        private static readonly CountMethod addRef = AddRef;
        private static readonly CountMethod release = Release;
        private static readonly IntPtr vtable = MakeVtable();

        private static IntPtr MakeVtable()
        {
            IntPtr table = Marshal.AllocHGlobal(3 * IntPtr.Size);
            Marshal.WriteIntPtr(table, 0, Marshal.GetFunctionPointerForDelegate(queryInterface));
            Marshal.WriteIntPtr(table, IntPtr.Size, Marshal.GetFunctionPointerForDelegate(addRef));
            Marshal.WriteIntPtr(table, 2 * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(release));
            return table;
        }

        /// <summary>
        /// Returns the runtime's wrapper of the given EvlaFen class for the target object.
        /// </summary>
        public static object Wrap(object target, Type wrapperClass)
        {
            IntPtr self = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(self, vtable);
            Identity identity = new Identity();
            identity.Target = Marshal.GetIUnknownForObject(target);
            identity.Clsid = wrapperClass.GUID;
            lock (identities)
            {
                identities[self] = identity;
            }
            return Marshal.GetTypedObjectForIUnknown(self, wrapperClass);
        }

        private static Identity Find(IntPtr self)
        {
            lock (identities)
            {
                return identities[self];
            }
        }

        private static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr result)
        {
            Identity identity = Find(self);
            if (iid == IID_IUnknown || iid == IID_IDispatch || iid == identity.Clsid)
            {
                AddRef(self);
                result = self;
                return 0;
            }
            return Marshal.QueryInterface(identity.Target, ref iid, out result);
        }

        private static int AddRef(IntPtr self)
        {
            Identity identity = Find(self);
            lock (identity)
            {
                return ++identity.References;
            }
        }

        /// <summary>
        /// The memory is kept when the count reaches zero: the wrapper may still be handed out.
        /// </summary>
        private static int Release(IntPtr self)
        {
            Identity identity = Find(self);
            lock (identity)
            {
                return --identity.References;
            }
        }
    }
}
