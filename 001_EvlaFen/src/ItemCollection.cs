namespace EvlaFen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: creating it creates a ItemCollectionClass.
    /// </summary>
    [Guid("87E10BE0-5F99-11d3-982D-00A0C993B3DF"), CoClass(typeof(ItemCollectionClass)), ComImport]
    public interface ItemCollection : IItemCollection
    {
    }
}
