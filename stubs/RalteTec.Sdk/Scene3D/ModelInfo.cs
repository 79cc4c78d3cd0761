// Stand-in for the GIS SDK's model reference: which model (id) of which layer (render index) of which scene; also the
// model a fly-through carries.
namespace RalteTec.Scene3D
{
    public class ModelInfo
    {
        public uint LayerIndex { get; set; }
        public uint ModelID { get; set; }
        public uint SddEntity { get; set; }
        public string ModelName { get; set; }
        public string ModelShowName { get; set; }
        public float ModelSize { get; set; }
    }
}
