internal static partial class StringTable
{
    /// <summary>
    /// Text per integer id, read only while holding a lock on this same dictionary.
    /// </summary>
    private static System.Collections.Generic.Dictionary<int, string> cache;

    static StringTable()
    {
        cache = new System.Collections.Generic.Dictionary<int, string>(33);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string Lookup(int id)
    {
        string text;
        System.Collections.Generic.Dictionary<int, string> sync = cache;
        // The lock covers both the cache check and the two-argument Lookup fallback, so concurrent
        // callers wait for each other; Monitor is reentrant for the same thread.
        System.Threading.Monitor.Enter(sync);
        try
        {
            if (cache.TryGetValue(id, out text))
            {
                return text;
            }
            return Lookup(id, true);
        }
        finally
        {
            System.Threading.Monitor.Exit(sync);
        }
    }
}
