// Stand-in for the GIS SDK's data-source entry of the geologic-mapping catalogue: a server, how to log in, its databases.
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoDataBase;

namespace RalteTec.Geologic.Map
{
    public class GMServer
    {
        public string m_name = "";
        public ConnectType m_linkType;
        public string m_strUser = "";
        public string m_strPassword = "";
        public TreeListNode m_treeNode;
        /// <summary>The databases of the server read so far, each as its groups.</summary>
        public List<GMGroups> m_GeoGroupsList = new List<GMGroups>();
    }
}
