// Stand-in for the GIS SDK's topology check options: which kinds of fault to look for (all, by default).
namespace RalteTec.G3DAnalysis.Topo
{
    public class TopoCheckOption
    {
    }
}
