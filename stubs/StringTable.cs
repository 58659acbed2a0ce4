// Stand-in for the plug-in's hidden string table, which the build tool that made the plug-in
// embedded and which is not in the source. It decodes nothing: every id gives back "#" + id, so
// equal ids give equal strings and different ids different ones.
namespace StringTable
{
    internal static class LocalizedStrings
    {
        internal static string GetString(int id)
        {
            return "#" + id;
        }

        internal static string RUik9c6kSm(int id)
        {
            return GetString(id);
        }
    }
}
