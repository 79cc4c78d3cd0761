/*
 * Shows a server's layers as a flat, checkable list, where each node's Tag holds the
 * LayerSampleInfo returned by LayerInfos. Ticking or clearing a node writes its state back to that
 * object's Visible property.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace RalteTec.WorkSpace
{
    internal partial class VectorMapServerUI : DevExpress.XtraEditors.XtraUserControl
    {
        #region 变量、属性、事件
        private bool isUpdating=false;
        #endregion

        #region 构造函数
        public VectorMapServerUI()
        {
            InitializeComponent();
        }
        #endregion

        #region 方法
        public void SetInfo(RalteTec.GeoMap.MapServer server)
        {
            // Blocks AfterCheckNode while nodes are rebuilt, so setting Checked from info.Visible
            // does not write back. A null server, or null LayerInfos, leaves the list empty.
            isUpdating = true;
            treeList_Layers.BeginUpdate();
            treeList_Layers.Nodes.Clear();
            if (server != null)
            {
                RalteTec.GeoMap.LayerSampleInfo[] infos = server.LayerInfos;
                if (infos != null)
                {
                    TreeListNode node;
                    foreach (RalteTec.GeoMap.LayerSampleInfo info in infos)
                    {
                        node = treeList_Layers.AppendNode(new object[] {info.LayerName}, null, info);
                        node.Checked = info.Visible;
                    }
                }
            }
            treeList_Layers.EndUpdate();
            isUpdating = false;
        }
        #endregion

        #region 事件
        /// <summary>
        /// Reacts only to changes made by the user, not to those made while SetInfo is filling the
        /// list.
        /// </summary>
        private void treeList_Layers_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (!isUpdating && e.Node != null)
            {
                RalteTec.GeoMap.LayerSampleInfo info = e.Node.Tag as RalteTec.GeoMap.LayerSampleInfo;
                if (info != null)
                {
                    info.Visible = e.Node.Checked;
                }
            }
        }
        #endregion
    }
}
