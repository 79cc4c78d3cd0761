// Stand-in for the GIS SDK's decoration link table.
namespace RalteTec.GeoMap
{
    public class DecorationLinkTable : Decoration
    {
        public string GetText(int arg1)
        {
            return default;
        }
        public void SetText(string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8)
        {
        }
    }
}
