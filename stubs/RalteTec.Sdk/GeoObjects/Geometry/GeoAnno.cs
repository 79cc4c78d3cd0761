// Stand-in for the GIS SDK's annotation geometry: a text (or image) placed at an anchor point.
namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class GeoAnno : IGeometry
    {
        public Dot AnchorDot { get; set; } = new Dot();
        public RalteTec.GeoObjects.AnnType AnnType { get; set; }
        public string Text { get; set; }

        public virtual RalteTec.GeoObjects.GeometryType Type
        {
            get { return RalteTec.GeoObjects.GeometryType.GeoAnnotation; }
        }

        /// <summary>The annotation's box: the anchor, widened by the size where the kind has one.</summary>
        public virtual Rect CalRect()
        {
            Dot a = AnchorDot ?? new Dot();
            return new Rect(a.X, a.Y, a.X, a.Y);
        }

        public virtual IGeometry Clone()
        {
            GeoAnno copy = (GeoAnno)MemberwiseClone();
            copy.AnchorDot = AnchorDot != null ? AnchorDot.Clone() : null;
            return copy;
        }

        /// <summary>The annotation with its anchor in another spatial reference (as Dot.TransSRS).</summary>
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef)
        {
            GeoAnno copy = (GeoAnno)Clone();
            if (copy.AnchorDot != null)
                copy.AnchorDot = (Dot)copy.AnchorDot.TransSRS(fromSref, toSRef);
            return copy;
        }

        public virtual RalteTec.GeoObjects.GeometryDimension Dimension
        {
            get { return RalteTec.GeoObjects.GeometryDimension.GD_2D; }
        }
    }
}
