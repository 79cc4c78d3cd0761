// Stand-in for the GIS SDK's terrain section settings: line colour and width, whether the section shows, sampling, graph colours.
namespace RalteTec.Scene3D
{
    public class TerrainCutInfo
    {
        public int CutLinClr { get; set; }
        public double LinWidth { get; set; }
        public int ShowSection { get; set; }
        public int SampleState { get; set; }
        public int SamplePntNum { get; set; } = 50;
        public int GraphClr { get; set; }
        public int GraphLinClr { get; set; }
    }
}
