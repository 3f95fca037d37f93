namespace EvlaFen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: creating it creates a GroupClass.
    /// </summary>
    [Guid("F24C956B-E4B0-431A-B654-6CDA7B8D8B7F"), CoClass(typeof(GroupClass)), ComImport]
    public interface Group : IGroup
    {
    }
}
