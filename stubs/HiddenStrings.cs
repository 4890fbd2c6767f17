// Stand-in for the program's hidden string tables (StringTable, StringResolver, StringLookup,
// TextLookup). Their encoded data is not part of this source, so each lookup returns its id as
// text; nothing is decoded.

internal static partial class StringTable
{
    internal static string Lookup(int id, bool cache)
    {
        string text = id.ToString();
        if (cache)
        {
            StringTable.cache[id] = text;
        }
        return text;
    }

    internal static string ad(int id)
    {
        return id.ToString();
    }
}

internal static class StringLookup
{
    internal static string ae(int id)
    {
        return id.ToString();
    }
}

internal static class TextLookup
{
    internal static string Get(int id)
    {
        return id.ToString();
    }

    internal static string cq(int id)
    {
        return id.ToString();
    }
}
