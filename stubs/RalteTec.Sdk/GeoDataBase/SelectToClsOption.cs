// Stand-in for the GIS SDK's select to cls option.
namespace RalteTec.GeoDataBase
{
    public class SelectToClsOption
    {
        private readonly System.Collections.Generic.Dictionary<SelToClsType, int> options = new System.Collections.Generic.Dictionary<SelToClsType, int>();

        /// <summary>Keeps the value of an option (the copy itself takes every row selected).</summary>
        public void SetOption(SelToClsType saveFeatureWithSelState, int arg2)
        {
            options[saveFeatureWithSelState] = arg2;
        }
    }
}
