namespace EvlaFen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: creating it creates a ItemOutClass.
    /// </summary>
    [Guid("F26ABAF3-289D-4C3A-844E-4718546C8113"), CoClass(typeof(ItemOutClass)), ComImport]
    public interface ItemOut : IItemOut
    {
    }
}
