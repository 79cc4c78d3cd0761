/*
 * Temporarily swaps a Transformation's source spatial reference and later puts it back.
 * SetSourceSRef stores the old reference with the transformation in a TransParam, and
 * ResumeSourceSRef restores it, so the two calls are meant to be paired in that order.
 */
namespace RalteTec.MapEditor
{
    public class TransParam
    {
        public RalteTec.GeoMap.Transformation m_tf;
        public RalteTec.GeoObjects.SpatialRef.SRefData m_SRef;

        public TransParam(RalteTec.GeoMap.Transformation tf, RalteTec.GeoObjects.SpatialRef.SRefData refData)
        {
            this.m_tf = tf;
            this.m_SRef = refData;
        }
    }

    public class OperTransformation
    {
        public static TransParam SetSourceSRef(RalteTec.GeoMap.Transformation tf, RalteTec.GeoObjects.SpatialRef.SRefData sourceSRef)
        {
            RalteTec.GeoObjects.SpatialRef.SRefData tempSRef = null;
            if (tf != null)
            {
                // The current source reference is saved before it is replaced; a null tf gives a
                // TransParam holding nulls.
                tempSRef = tf.GetSourceSRef();
                tf.SetSourceSRef(sourceSRef);
            }
            TransParam tp = new TransParam(tf, tempSRef);
            return tp;
        }
        public static TransParam SetSourceSRef(RalteTec.GeoMap.Transformation tf, RalteTec.GeoMap.MapLayer mapLayer)
        {
            RalteTec.GeoObjects.SpatialRef.SRefData tempSRef = null;
            if (tf != null)
            {
                tempSRef = tf.GetSourceSRef();
                // With a null layer, the source reference is left unchanged, but the old one is
                // still returned.
                if (mapLayer != null)
                {
                    tf.SetSourceSRef(mapLayer.GetSrefInfo());
                }
            }
            TransParam tp = new TransParam(tf, tempSRef);
            return tp;
        }
        public static void ResumeSourceSRef(TransParam tp)
        {
            // Does nothing for a null TransParam or one with a null transformation.
            if (tp != null && tp.m_tf != null)
            {
                tp.m_tf.SetSourceSRef(tp.m_SRef);
            }
        }
    }
}
