// Stand-in for the GIS SDK's select to cls option.
namespace RalteTec.GeoDataBase
{
    public class SelectToClsOption
    {
        public void SetOption(SelToClsType saveFeatureWithSelState, int arg2)
        {
        }
    }
}
