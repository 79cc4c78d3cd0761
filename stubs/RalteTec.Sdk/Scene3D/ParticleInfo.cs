// Stand-in for the GIS SDK's particle look: how many, how big, how they face the viewer, their texture.
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class ParticleInfo
    {
        public uint Quota { get; set; } = 100;
        public float Width { get; set; } = 1;
        public float Height { get; set; } = 1;
        public RenderFaceType FaceType { get; set; }
        public Dot3D CommDirection { get; set; } = new Dot3D(0, 0, 1);
        public Dot3D CommUpDirection { get; set; } = new Dot3D(0, 1, 0);
        public string TextureImage { get; set; } = "";
        public float TextureRotate { get; set; }
        public SceneBlendType TexBlendType { get; set; }

        internal ParticleInfo Clone()
        {
            ParticleInfo copy = (ParticleInfo)MemberwiseClone();
            copy.CommDirection = CommDirection.Clone();
            copy.CommUpDirection = CommUpDirection.Clone();
            return copy;
        }
    }
}
