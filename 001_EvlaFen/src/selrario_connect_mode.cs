namespace EvlaFen
{
    /// <summary>
    /// How a node connects; passed to IKRT_Object.Connect and IKRT_Children.Connect.
    /// </summary>
    public enum selrario_connect_mode
    {
    }
}
