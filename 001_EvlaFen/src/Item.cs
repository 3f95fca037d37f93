namespace EvlaFen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: creating it creates a ItemClass.
    /// </summary>
    [Guid("FA130E95-36FF-4DA8-84C1-892D302F41DF"), CoClass(typeof(ItemClass)), ComImport]
    public interface Item : IItem
    {
    }
}
