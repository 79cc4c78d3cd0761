// Stand-in for the GIS SDK's layer of a geologic-mapping document: what a simple or complex layer has in common.
using DevExpress.XtraTreeList.Nodes;

namespace RalteTec.Geologic.Map
{
    public abstract class GMLayer
    {
        /// <summary>The name the tree shows.</summary>
        public string m_name = "";
        /// <summary>The URL of the data the layer shows (a feature class, an annotation class or a dataset).</summary>
        public string m_layerURL = "";
        /// <summary>The id of the geologic object the layer was made from.</summary>
        public int m_geoObjID;
        /// <summary>The geologic object type (a GMObjType code such as 3081).</summary>
        public int m_geoType;
        /// <summary>The tree node that shows the layer.</summary>
        public TreeListNode m_treeNode;
        /// <summary>1 for a simple layer (one data class), else 0.</summary>
        public int m_bSimple
        {
            get { return this is GMSimpleLayer ? 1 : 0; }
        }
    }
}
