// Stand-in for the GIS SDK's picked model: the model's reference and the point hit on it.
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class Result3DItem
    {
        public Result3DItem(ModelInfo info, Dot3D localPos)
        {
            Info = info;
            LocalPos = localPos;
        }

        public ModelInfo Info { get; private set; }
        public Dot3D LocalPos { get; private set; }

        /// <summary>The point hit, in the scene's coordinates (the stand-in's scenes have no local frame: the same as LocalPos).</summary>
        public Dot3D WorldPos
        {
            get { return LocalPos; }
        }

        /// <summary>Whether a model was hit (not only the ground).</summary>
        public bool HasModel
        {
            get { return Info != null; }
        }
    }
}
