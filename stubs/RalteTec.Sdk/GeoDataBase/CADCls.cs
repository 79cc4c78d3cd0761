// Stand-in for the GIS SDK's cadcls.
namespace RalteTec.GeoDataBase
{
    public class CADCls : SFeatureCls
    {
        public CADCls()
        {
        }

        public CADCls(DataBase db)
            : base(db)
        {
        }

        /// <summary>Creates the class (features of any geometry kind) and opens it; returns its id, or 0 when the name is empty or taken.</summary>
        public int Create(string clsName, int dsID, int arg3, RalteTec.GeoObjects.Att.Fields fields)
        {
            return Create(clsName, RalteTec.GeoObjects.GeomType.Unknown, dsID, arg3, fields);
        }
    }
}
