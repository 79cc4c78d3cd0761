using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 根据参数改属性：把每个图元的图形参数（颜色号、图案号、透明度）写入所选属性字段
    /// </summary>
    public class GeoInfoModifyRecord : XtraForm
    {
        private string Url;
        private ComboBoxEdit comboBoxParam;
        private ComboBoxEdit comboBoxField;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public GeoInfoModifyRecord(string url)
        {
            Url = url;
            InitializeComponent();
            comboBoxParam.SelectedIndex = 0;
            SFeatureCls cls = new SFeatureCls();
            if (cls.Open(url))
            {
                Fields fields = cls.Fields;
                for (int i = 0; fields != null && i < fields.Count; i++)
                {
                    comboBoxField.Properties.Items.Add(fields[i].FieldName);
                }
                cls.Close();
            }
            if (comboBoxField.Properties.Items.Count > 0)
            {
                comboBoxField.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 图元的参数值：0 颜色号，1 图案号，2 透明度
        /// </summary>
        internal static int GetParam(GeomInfo info, int param)
        {
            LinInfo line = info as LinInfo;
            if (param == 0 && line != null && line.OutClr != null && line.OutClr.Length > 0)
            {
                return line.OutClr[0];
            }
            return param == 1 ? info.PatID : param == 2 ? info.TransparentColor : info.FillColor;
        }

        /// <summary>
        /// 写入属性；返回修改的图元数
        /// </summary>
        public static int ModifyRecords(SFeatureCls cls, int param, string field)
        {
            List<long> oids = new List<long>();
            RecordSet set = cls.SelectAllFeature();
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
            {
                oids.Add(set.CurrentID);
            }
            set.Dispose();
            int count = 0;
            foreach (long oid in oids)
            {
                GeomInfo info = cls.GetInfo(oid);
                Record att = cls.GetAtt(oid);
                if (info == null || att == null)
                {
                    continue;
                }
                if (att.SetValue(field, GetParam(info, param)) && cls.UpdateAtt(oid, att))
                {
                    count++;
                }
            }
            return count;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (comboBoxField.SelectedIndex < 0)
            {
                XtraMessageBox.Show("请选择属性字段！", "提示");
                return;
            }
            SFeatureCls cls = new SFeatureCls();
            if (!cls.Open(Url))
            {
                XtraMessageBox.Show("打开要素类失败！", "提示");
                return;
            }
            int count = ModifyRecords(cls, comboBoxParam.SelectedIndex, comboBoxField.Text);
            cls.Close();
            XtraMessageBox.Show("已修改" + count + "个图元的属性。", "提示");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.comboBoxParam = new ComboBoxEdit();
            this.comboBoxField = new ComboBoxEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            FormRows.Label(this, "图形参数:", 12, 12);
            this.comboBoxParam.Location = new Point(110, 12);
            this.comboBoxParam.Size = new Size(300, 20);
            this.comboBoxParam.Properties.Items.AddRange(new object[] { "颜色号", "图案号", "透明度" });
            this.comboBoxParam.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            FormRows.Label(this, "写入字段:", 12, 42);
            this.comboBoxField.Location = new Point(110, 42);
            this.comboBoxField.Size = new Size(300, 20);
            this.comboBoxField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Controls.AddRange(new Control[] { this.comboBoxParam, this.comboBoxField });
            FormRows.Buttons(this, this.btnOK, this.btnCancel, 76);
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.Text = "根据参数改属性";
            this.ResumeLayout(false);
        }
    }
}
