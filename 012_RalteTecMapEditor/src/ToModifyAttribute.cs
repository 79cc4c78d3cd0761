using System.Windows.Forms;
using RalteTec.GeoObjects.Att;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// To Modify Attribute控件：列出图层的属性字段，勾选的字段改为填入的新值
    /// </summary>
    public class ToModifyAttribute : DevExpress.XtraEditors.XtraUserControl
    {
        private DataGridView grid;

        public ToModifyAttribute(RalteTec.GeoMap.VectorLayer vLayer)
        {
            InitializeComponent();
            RalteTec.GeoDataBase.IVectorCls cls = vLayer == null ? null : vLayer.GetData() as RalteTec.GeoDataBase.IVectorCls;
            Fields fields = cls == null ? null : cls.Fields;
            for (int i = 0; fields != null && i < fields.Count; i++)
                grid.Rows.Add(false, fields.GetItem(i).FieldName, "");
        }

        /// <summary>
        /// 把勾选字段的新值写入记录
        /// </summary>
        public void Modify(ref RalteTec.GeoObjects.Att.Record attRecord)
        {
            if (attRecord == null)
                return;
            grid.EndEdit();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (true.Equals(row.Cells[0].Value))
                    attRecord.SetFldFromStr((string)row.Cells[1].Value, System.Convert.ToString(row.Cells[2].Value));
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Modify", HeaderText = "Modify", Width = 60 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Field", HeaderText = "Field", ReadOnly = true, Width = 140 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Value", HeaderText = "New value", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            Controls.Add(grid);
            Size = new System.Drawing.Size(380, 160);
            ResumeLayout(false);
        }
    }
}
