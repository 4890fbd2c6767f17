// Stand-in for the hidden string table of the module-sync dialog: each lookup returns its id
// as text; nothing is decoded.

internal static partial class StringResolver
{
    private static string Decrypt(int id, bool cache)
    {
        string text = id.ToString();
        if (cache)
        {
            StringResolver.cache[id] = text;
        }
        return text;
    }
}
