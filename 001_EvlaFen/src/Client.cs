namespace EvlaFen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: creating it creates a ClientClass.
    /// </summary>
    [Guid("3957C63C-2CB7-4BB5-904D-388DDE6A4EC3"), CoClass(typeof(ClientClass)), ComImport]
    public interface Client : IClient
    {
    }
}
