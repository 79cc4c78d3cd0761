// Stand-in for the GIS SDK's exploded-view styles (callers spell each style several ways; one value per style), in the order the
// explosion dialog lists them.
namespace RalteTec.Scene3D
{
    public enum BombType
    {
        eBomb_Radio = 0,
        B_EXPLODE = 1,
        eBomb_Axis = 2,
    }
}
