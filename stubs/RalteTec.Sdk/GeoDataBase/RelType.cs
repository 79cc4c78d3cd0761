// Stand-in for the GIS SDK's kinds of relation between two classes.
namespace RalteTec.GeoDataBase
{
    public enum RelType
    {
        OneToOne = 0,
        OneToMany = 1,
        ManyToMany = 2
    }
}
