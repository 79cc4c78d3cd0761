using System;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 根据属性统改属性：字段值等于条件值的记录，勾选字段改为新值
    /// </summary>
    public class UMAttrByAttr
    {
        private readonly IVectorCls cls;
        private readonly DevExpress.XtraEditors.XtraForm form = new DevExpress.XtraEditors.XtraForm();
        private readonly DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Field = new DevExpress.XtraEditors.ComboBoxEdit();
        private readonly DevExpress.XtraEditors.TextEdit textEdit_Value = new DevExpress.XtraEditors.TextEdit();
        private readonly ToModifyAttribute mAttr;

        public UMAttrByAttr(RalteTec.PluginEngine.IApplication app, RalteTec.GeoMap.VectorLayer vectorLayer)
        {
            cls = vectorLayer == null ? null : vectorLayer.GetData() as IVectorCls;
            mAttr = new ToModifyAttribute(vectorLayer);
            InitForm();
        }

        public UMAttrByAttr(RalteTec.PluginEngine.IApplication app, RalteTec.Scene3D.ModelLayer modelLayer)
        {
            cls = modelLayer == null ? null : modelLayer.GetData() as IVectorCls;
            mAttr = new ToModifyAttribute(null);
            InitForm();
        }

        /// <summary>
        /// 确定后逐条比较条件字段（按文本），相等的记录写回修改后的属性
        /// </summary>
        public void ShowDialog()
        {
            if (cls == null || form.ShowDialog() != DialogResult.OK || comboBoxEdit_Field.SelectedIndex < 0)
                return;
            string field = comboBoxEdit_Field.Text;
            string value = textEdit_Value.Text;
            RecordSet rSet = cls.Select(new QueryDef());
            if (rSet == null)
                return;
            for (rSet.MoveFirst(); !rSet.IsEOF; rSet.MoveNext())
            {
                Record attRecord = rSet.Att;
                if (attRecord == null || attRecord.GetFldToStr(field) != value)
                    continue;
                mAttr.Modify(ref attRecord);
                cls.UpdateAtt(rSet.CurrentID, attRecord);
            }
            rSet.Dispose();
        }

        private void InitForm()
        {
            Fields fields = cls == null ? null : cls.Fields;
            for (int i = 0; fields != null && i < fields.Count; i++)
                comboBoxEdit_Field.Properties.Items.Add(fields.GetItem(i).FieldName);
            var label_Field = new DevExpress.XtraEditors.LabelControl { Text = "Where field" };
            label_Field.SetBounds(12, 15, 100, 20);
            comboBoxEdit_Field.SetBounds(120, 12, 250, 22);
            var label_Value = new DevExpress.XtraEditors.LabelControl { Text = "equals" };
            label_Value.SetBounds(12, 45, 100, 20);
            textEdit_Value.SetBounds(120, 42, 250, 22);
            mAttr.SetBounds(12, 74, 358, 160);
            var ok = new DevExpress.XtraEditors.SimpleButton { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(200, 244, 80, 26);
            var cancel = new DevExpress.XtraEditors.SimpleButton { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(290, 244, 80, 26);
            form.Controls.AddRange(new Control[] { label_Field, comboBoxEdit_Field, label_Value, textEdit_Value, mAttr, ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.Text = "Modify attributes by attribute";
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new System.Drawing.Size(382, 280);
        }
    }
}
