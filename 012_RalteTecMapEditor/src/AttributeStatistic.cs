namespace RalteTec.MapEditor
{
    public class AttributeStatistic
    {
        public System.Collections.Generic.List<object> CalcSingleValue(string fieldName, int arg2)
        {
            return default;
        }
        public void Init(RalteTec.GeoDataBase.RecordSet rset)
        {
        }
    }
}
