using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 单选图元：选择集中有多个图元（重叠）时列出它们（图层、OID），选中的一个在地图上闪烁，确定后给出它
    /// </summary>
    public class SingleSelectOidForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly List<KeyValuePair<MapLayer, long>> items = new List<KeyValuePair<MapLayer, long>>();
        private readonly MapControl mapControl;
        private DevExpress.XtraEditors.LabelControl labelControl_Items;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Items;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public SingleSelectOidForm(SelectSet selset, MapControl m_control)
        {
            InitializeComponent();
            mapControl = m_control;
            Oid = -1;
            if (selset != null)
                foreach (SelectSetItem item in selset.Get())
                    foreach (long id in item.IDList)
                    {
                        items.Add(new KeyValuePair<MapLayer, long>(item.Layer, id));
                        listBoxControl_Items.Items.Add(item.Layer.Name + "  OID: " + id);
                    }
            if (items.Count > 0)
                listBoxControl_Items.SelectedIndex = 0;
        }

        /// <summary>
        /// 所选图元的图层
        /// </summary>
        public MapLayer Layer { get; private set; }

        /// <summary>
        /// 所选图元的 OID（未选时为 -1）
        /// </summary>
        public long Oid { get; private set; }

        private void listBoxControl_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = listBoxControl_Items.SelectedIndex;
            if (index < 0 || index >= items.Count)
                return;
            Layer = items[index].Key;
            Oid = items[index].Value;
            if (mapControl != null)
                mapControl.StartFlash(Layer, Oid);
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (Layer == null)
                return;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Items = new DevExpress.XtraEditors.LabelControl();
            labelControl_Items.Text = "选择一个图元:";
            labelControl_Items.SetBounds(12, 12, 200, 20);
            listBoxControl_Items = new DevExpress.XtraEditors.ListBoxControl();
            listBoxControl_Items.Name = "listBoxControl_Items";
            listBoxControl_Items.SetBounds(12, 36, 256, 150);
            listBoxControl_Items.SelectedIndexChanged += new EventHandler(listBoxControl_Items_SelectedIndexChanged);
            listBoxControl_Items.DoubleClick += new EventHandler(simpleButton_OK_Click);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(98, 196, 80, 26);
            simpleButton_OK.Click += new EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(188, 196, 80, 26);
            Controls.AddRange(new Control[] { labelControl_Items, listBoxControl_Items, simpleButton_OK, simpleButton_Cancel });
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "单选图元";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(280, 234);
            ResumeLayout(false);
        }
    }
}
