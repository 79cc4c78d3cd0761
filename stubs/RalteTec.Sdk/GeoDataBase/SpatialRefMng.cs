// Stand-in for the GIS SDK's spatial reference manager of a database (its spatial reference center).
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class SpatialRefMng : SpatialRefCenter
    {
        public SpatialRefMng()
            : base(new Store())
        {
        }

        /// <summary>The manager of a database's references (the same references as its SpatialRefMng).</summary>
        public SpatialRefMng(DataBase gDataBase)
            : base(gDataBase != null && gDataBase.SpatialRefMng != null ? gDataBase.SpatialRefMng.store : new Store())
        {
        }
    }
}
