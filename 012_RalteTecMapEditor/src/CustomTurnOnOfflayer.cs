/*
 * Lets the user switch the sub-layers of one vector layer on or off. On load it checks that the
 * layer's data has an "mpLayer" field, reads layer-number names from LayerConfigFile.xml beside
 * the executable (writing a built-in default there if the file is absent), and fills the grid with
 * one row per sub-layer showing number, name and "ON"/"OFF". Double-click and the four buttons
 * only change the status text in dataTable2. Nothing reaches the layer until OK, which pushes each
 * row's status through TurnOnOffLayer and then updates the layer's overall State.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using System.Xml;
using System.IO;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图层显示隐藏窗体【对话框】
    /// </summary>
    public partial class CustomTurnOnOfflayer : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Config rows, in XML file order, with the number text in column 0 and the name in column
        /// 1. A sub-layer's LayerNo is used as a row index into this table, not matched against
        /// column 0.
        /// </summary>
        private DataTable dataTable1;
        /// <summary>
        /// Grid source with number, name and status string columns. The edit handlers write it and
        /// OK reads it.
        /// </summary>
        private DataTable dataTable2;
        private RalteTec.GeoMap.VectorLayer vectorLayer;
        /// <summary>
        /// Counts every child node of the config root, non-element nodes included. Zero means load
        /// stopped before the grid was filled.
        /// </summary>
        private int layerConfigCount;
        /// <summary>
        /// Becomes 1 once an "mpLayer" field is found. While it is 0, every edit handler and OK
        /// return without doing anything.
        /// </summary>
        private int mpLayerFieldCount;
       
        #region 构造函数
        /// <summary>
        /// 图层显示隐藏 构造函数
        /// </summary>
        public CustomTurnOnOfflayer(RalteTec.GeoMap.VectorLayer vectorlayer)
        {
            InitializeComponent();
            vectorLayer = vectorlayer;
        }
        #endregion
        #region 窗体加载事件：TurnOnOfflayer_Load()
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void TurnOnOfflayer_Load(object sender, EventArgs e)
        {
            this.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_TurnOnOffLayer;

            // Runs before the count and the per-layer info are read below.
            vectorLayer.ReCreateLayerNo();
            int dCounts = vectorLayer.GetLayerCount();

            //判断结果层是否含有对应的字段名"mpLayer"
            GeoDataBase.IVectorCls vectorCls = vectorLayer.GetData() as GeoDataBase.IVectorCls;
            if (vectorCls == null)
                return;

            GeoObjects.Att.Fields fields = vectorCls.Fields;
            if (fields == null)
                return;

            for (int c = 0; c < fields.Count; c++)
            {
                if (fields.GetItem(c).FieldName.ToString() == "mpLayer")
                {
                    mpLayerFieldCount++;
                    break;
                }
            }

            // Without the field, the dialog closes right after the message.
            if (mpLayerFieldCount == 0)
            {
                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_LayerNomplayer);
                Close();
                return;
            }

            // 读取本地的所有图层配置号
            XmlDocument xmldoc = new XmlDocument();
            // A null resolver stops Load from fetching external DTDs or entities.
            xmldoc.XmlResolver = null;
            string filename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"LayerConfigFile.xml");
            try
            {
                if (File.Exists(filename))
                {
                    xmldoc.Load(filename);
                }
                else
                {
                    // When the file is missing, the embedded default is loaded and saved, so the
                    // next load reads it from disk. Any failure in load or save lands in the
                    // catch, which leaves both tables null.
                    xmldoc.LoadXml(Desktop.Resources.Xml_LayerConfigFile);
                    xmldoc.Save(filename);
                }
            }
            catch
            {
                RalteTec.PlugUtility.XMessageBox.Information(@"LayerConfigFile.xml" + Plugin.Properties.Resources.String_LayerFileEmpty);
                return;
            }

            XmlElement xmle = xmldoc.DocumentElement;
            dataTable1 = new DataTable();
            dataTable2 = new DataTable();
            dataTable1.Columns.Add(Plugin.Properties.Resources.String_LayerNo);
            dataTable1.Columns.Add(Plugin.Properties.Resources.String_LayerName);
            dataTable2.Columns.Add(Plugin.Properties.Resources.String_LayerNo);
            dataTable2.Columns.Add(Plugin.Properties.Resources.String_LayerName);
            dataTable2.Columns.Add(Plugin.Properties.Resources.String_CurrentStatus);


            layerConfigCount = xmle.ChildNodes.Count;
            if (layerConfigCount == 0)
            {
                RalteTec.PlugUtility.XMessageBox.Information(@"LayerConfigFile.xml" + Plugin.Properties.Resources.String_LayerFileEmpty);
                return;
            }

            for (int j = 0; j < layerConfigCount; ++j)
            {
                XmlNode objNode = xmle.ChildNodes[j];
                if (objNode.NodeType != XmlNodeType.Element)
                    continue;
                // Attributes are read by position, not by name: the first is taken as the number
                // and the second as the name. An element with fewer than two attributes throws
                // here.
                string number = objNode.Attributes[0].Value;
                string pt = objNode.Attributes[1].Value;
                dataTable1.Rows.Add(new Object[] { number, pt });
            }

            for (int i = 0; i < dCounts; i++)
            {
                RalteTec.GeoMap.layerItem pItem = vectorLayer.GetLayerInfo(i);

                // With 5 config rows, LayerNo 3 gets the name in row 3. LayerNo 7 or -1 shows
                // "UNKNOWN" but still gets a row, so it can still be switched.
                if (pItem.LayerNo >= 0 && pItem.LayerNo < dataTable1.Rows.Count)
                {
                    dataTable2.Rows.Add(new Object[] { pItem.LayerNo.ToString(), 
                                                       dataTable1.Rows[pItem.LayerNo][1],
                                                       pItem.IsOnOrOff == true ? "ON" : "OFF" });
                }
                else
                {
                    dataTable2.Rows.Add(new Object[] { pItem.LayerNo.ToString(), "UNKNOWN",
                                                       pItem.IsOnOrOff == true ? "ON" : "OFF" });
                }
            }

            this.gridControl1.DataSource = dataTable2;

            // Column indexes follow dataTable2's order: number, name, status.
            this.gridView1.Columns[0].Width = 35; //常值
            this.gridView1.Columns[0].OptionsColumn.FixedWidth = true;
            this.gridView1.Columns[0].OptionsColumn.AllowSize = false;
            this.gridView1.Columns[0].OptionsColumn.AllowEdit = false;

            this.gridView1.Columns[1].OptionsColumn.FixedWidth = false;
            this.gridView1.Columns[1].OptionsColumn.AllowSize = true;
            this.gridView1.Columns[1].OptionsColumn.AllowEdit = false;

            this.gridView1.Columns[2].OptionsColumn.FixedWidth = false;
            this.gridView1.Columns[2].OptionsColumn.AllowSize = true;
            this.gridView1.Columns[2].OptionsColumn.AllowEdit = false;

            this.gridView1.OptionsCustomization.AllowFilter = false;
            // Turns back on the resizing that the designer disabled, so the name and status
            // columns can be widened.
            this.gridView1.OptionsCustomization.AllowColumnResizing = true;
        }
        #endregion

        #region  gridview表双击事件：gridView1_DoubleClick（）
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (dataTable1 == null || dataTable2 == null || layerConfigCount == 0 || mpLayerFieldCount == 0)
                return;

            // A negative handle means no data row has focus. The handle is used directly as a
            // dataTable2 index, which lines up because the designer disables sorting and the
            // filter panel.
            if (gridView1.FocusedRowHandle < 0 || gridView1.FocusedRowHandle >= dataTable2.Rows.Count)
                return;

            // Any value other than "ON" becomes "ON".
            dataTable2.Rows[gridView1.FocusedRowHandle][2] = dataTable2.Rows[gridView1.FocusedRowHandle][2].ToString() == "ON" ? "OFF" : "ON";

            gridView1.RefreshRow(gridView1.FocusedRowHandle);

        }
        #endregion

        #region 全部打开按钮事件：openAllButton_Click（）
        private void openAllButton_Click(object sender, EventArgs e)
        {
            if (dataTable1 == null || dataTable2 == null || layerConfigCount == 0 || mpLayerFieldCount == 0)
                return;

            for (int a = 0; a < dataTable2.Rows.Count; a++)
            {
                dataTable2.Rows[a][2] = "ON";
            }

            // The table was written directly, so the view is refreshed to redraw the new values.
            this.gridView1.RefreshData();
        }
        #endregion

        #region 全部关闭按钮事件：closeAllButton_Click（）
        private void closeAllButton_Click(object sender, EventArgs e)
        {
            if (dataTable1 == null || dataTable2 == null || layerConfigCount == 0 || mpLayerFieldCount == 0)
                return;

            for (int a = 0; a < dataTable2.Rows.Count; a++)
            {
                dataTable2.Rows[a][2] = "OFF";
            }

            this.gridView1.RefreshData();
        }
        #endregion

        #region 区域打开按钮事件：openSectButton_Click（）
        private void openSectButton_Click(object sender, EventArgs e)
        {
            if (dataTable1 == null || dataTable2 == null || layerConfigCount == 0 || mpLayerFieldCount == 0)
                return;

            if (gridView1.GetSelectedRows() == null)
                return;

            // The selected row handles index dataTable2 directly, as in the double-click handler.
            int[] inI = gridView1.GetSelectedRows();
            for (int a = 0; a < inI.Length; a++)
            {
                dataTable2.Rows[inI[a]][2] = "ON";
            }
        }
        #endregion

        #region 区域关闭按钮事件：closeSectButton_Click（）
        private void closeSectButton_Click(object sender, EventArgs e)
        {
            if (dataTable1 == null || dataTable2 == null || layerConfigCount == 0 || mpLayerFieldCount == 0)
                return;

            if (gridView1.GetSelectedRows() == null)
                return;

            int[] inI = gridView1.GetSelectedRows();
            for (int a = 0; a < inI.Length; a++)
            {
                dataTable2.Rows[inI[a]][2] = "OFF";
            }
        }
        #endregion

        #region 确定按钮事件：okButton_Click（）
        private void okButton_Click(object sender, EventArgs e)
        {
            if (dataTable1 == null || dataTable2 == null || layerConfigCount == 0 || mpLayerFieldCount == 0)
            {
                // If load never finished, OK still closes the dialog with an OK result and leaves
                // the layer untouched.
                this.DialogResult = DialogResult.OK;
                return;
            }

            int Count = 0;
            int Count2 = 0;
            for (int a = 0; a < dataTable2.Rows.Count; a++)
            {
                // Column 0 is parsed back to an int. "UNKNOWN" rows still hold their numeric
                // LayerNo, so the parse works for them too.
                vectorLayer.TurnOnOffLayer(Convert.ToInt32(dataTable2.Rows[a][0].ToString()),
                dataTable2.Rows[a][2].ToString() == "ON" ? true : false);

                if (dataTable2.Rows[a][2].ToString() == "OFF")
                {
                    Count++;
                }
                if (dataTable2.Rows[a][2].ToString() == "ON")
                {
                    Count2++;
                }
            }

            // The whole layer goes off only when there is at least one row and every row is OFF.
            // For example, 3 rows all OFF give Count 3, so State becomes LayerOff.
            if (Count != 0 && Count == dataTable2.Rows.Count)
            {
                vectorLayer.State = GeoMap.LayerState.LayerOff;
            }
            // If the layer was already off and at least one row is ON, it is switched back on. A
            // mixed result leaves an already-on layer as it is.
            if (vectorLayer.State == GeoMap.LayerState.LayerOff && Count2 != 0)
            {
                vectorLayer.State = GeoMap.LayerState.LayerOn;
            }

            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region  取消按钮事件：cancleButton_Click（）
        private void cancleButton_Click(object sender, EventArgs e)
        {
            // Closes the dialog without calling TurnOnOffLayer, so the grid edits are never
            // applied.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
