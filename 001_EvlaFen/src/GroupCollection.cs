namespace EvlaFen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: creating it creates a GroupCollectionClass.
    /// </summary>
    [Guid("9E05FAB0-5C81-11d3-982C-00A0C993B3DF"), CoClass(typeof(GroupCollectionClass)), ComImport]
    public interface GroupCollection : IGroupCollection
    {
    }
}
