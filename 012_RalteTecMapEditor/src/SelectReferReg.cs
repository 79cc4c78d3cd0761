/*
 * Dialog that lists the given object IDs of one layer so the user can pick one. The constructor
 * fills a single-column tree with the IDs and focuses the first node. Each focus change stores the
 * focused ID as ReferOid and flashes that object on the map control. OK only sets DialogResult, so
 * callers read ReferOid afterwards. Description sets the prompt label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 选择参考线
    /// </summary>
    public partial class SelectReferReg : DevExpress.XtraEditors.XtraForm
    {
        private RalteTec.GeoMap.MapLayer layer;
        private RalteTec.GeoObjects.Geometry.ObjectIDs oids;
        private RalteTec.GISControl.MapControl mapControl = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public SelectReferReg(MapControl control, MapLayer layer, ObjectIDs oids)
        {
            InitializeComponent();
            this.mapControl = control;
            this.layer = layer;
            this.oids = oids;

            // BeginUpdate and EndUpdate batch the node additions, so the tree is updated once
            // instead of once per node.
            treeList1.BeginUpdate();

            this.treeList1.Nodes.Clear();
            if (this.oids != null)
            {
                if (this.oids.Count > 0)
                {
                    //将每个名称添加到树节点
                    for (int i = 0; i < this.oids.Count; i++)
                    {
                        // Each node's only value is the ID's Int64Val, which FocusedNodeChanged
                        // reads back from column 0.
                        this.treeList1.AppendNode(new object[] { oids.GetItem(i).Int64Val }, -1);
                    }
                    // Focuses the first ID so the dialog opens with a choice already selected.
                    treeList1.FocusedNode = treeList1.Nodes[0];
                }
            }
            treeList1.EndUpdate();
        }

        /// <summary>
        /// Stays -1 until a node gains focus, so callers see -1 if no ID was ever focused.
        /// </summary>
        long referOid = -1; //注记参考主信息索引

        /// <summary>
        /// 参考注记线
        /// </summary>
        public long ReferOid
        {
            get { return referOid; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            set { this.labelControl1.Text = value; }
        }

        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FocusedNode;
            if (node != null)
            {
                // The cast back to long matches the Int64Val stored in column 0 by the
                // constructor.
                referOid = (long)node.GetValue(0);
                if (referOid != -1)
                {
                    if (mapControl != null && layer != null)
                    {
                        //闪烁显示
                        mapControl.EndFlash();
                        // The previous flash is ended on the line above, so only the newly focused
                        // object flashes; nothing flashes without both a map control and a layer.
                        mapControl.StartFlash(layer, referOid, 500, 6, 5);
                    }
                }
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
