namespace _TeclaConfIbTdCo
{
    /// <summary>
    /// The setting tile under the other name some screens test for; nothing creates one.
    /// </summary>
    public class TeclaConfIbTdCo : _TeclaConfIbTd.TeclaConfIbTd
    {
    }
}
