using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;
using RalteTec.Geologic.Map;
using RalteTec.G3DMappingBase;
using RalteTec.Edit3D.History;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 根据参数改参数：图形参数（颜色号、图案号、透明度）等于原值的图元改为新值
    /// </summary>
    public class GeoInfoModifyGeoInfo : XtraForm
    {
        private string Url;
        private GMSimpleLayer Layer;
        private IApplication App;
        private ComboBoxEdit comboBoxParam;
        private TextEdit textEditOld;
        private TextEdit textEditNew;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public GeoInfoModifyGeoInfo(string url, GMSimpleLayer layer, IApplication app)
        {
            Url = url;
            Layer = layer;
            App = app;
            InitializeComponent();
            comboBoxParam.SelectedIndex = 0;
        }

        /// <summary>
        /// 改参数（记录撤销）；返回修改的图元数
        /// </summary>
        public static int ModifyInfos(SFeatureCls cls, int param, int oldValue, int newValue)
        {
            List<long> oids = new List<long>();
            RecordSet set = cls.SelectAllFeature();
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
            {
                oids.Add(set.CurrentID);
            }
            set.Dispose();
            int count = 0;
            HistorySingle.Start("根据参数改参数");
            foreach (long oid in oids)
            {
                GeomInfo info = cls.GetInfo(oid);
                if (info == null || GeoInfoModifyRecord.GetParam(info, param) != oldValue)
                {
                    continue;
                }
                HistorySingle.AppendOperData(cls, oid, OperationType.Modify);
                info = info.Clone();
                if (param == 1)
                {
                    info.PatID = newValue;
                }
                else if (param == 2)
                {
                    info.TransparentColor = newValue;
                }
                else if (info is LinInfo && ((LinInfo)info).OutClr != null && ((LinInfo)info).OutClr.Length > 0)
                {
                    int[] clr = (int[])((LinInfo)info).OutClr.Clone();
                    clr[0] = newValue;
                    ((LinInfo)info).OutClr = clr;
                }
                else
                {
                    info.FillColor = newValue;
                }
                if (cls.UpdateInfo(oid, info))
                {
                    count++;
                }
            }
            HistorySingle.End();
            return count;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int oldValue, newValue;
            if (!int.TryParse(textEditOld.Text, out oldValue) || !int.TryParse(textEditNew.Text, out newValue))
            {
                XtraMessageBox.Show("请输入原值和新值！", "提示");
                return;
            }
            SFeatureCls cls = Layer != null && Layer.m_g3dLayer != null ? Layer.m_g3dLayer.GetData() as SFeatureCls : null;
            if (cls == null)
            {
                cls = new SFeatureCls();
                if (!cls.Open(Url))
                {
                    XtraMessageBox.Show("打开要素类失败！", "提示");
                    return;
                }
            }
            int count = ModifyInfos(cls, comboBoxParam.SelectedIndex, oldValue, newValue);
            GMRunTime.UpdateModel(App, Url);
            XtraMessageBox.Show("已修改" + count + "个图元的参数。", "提示");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.comboBoxParam = new ComboBoxEdit();
            this.textEditOld = new TextEdit();
            this.textEditNew = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            FormRows.Label(this, "图形参数:", 12, 12);
            this.comboBoxParam.Location = new Point(110, 12);
            this.comboBoxParam.Size = new Size(300, 20);
            this.comboBoxParam.Properties.Items.AddRange(new object[] { "颜色号", "图案号", "透明度" });
            this.comboBoxParam.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            FormRows.Label(this, "原值:", 12, 42);
            this.textEditOld.Location = new Point(110, 42);
            this.textEditOld.Size = new Size(300, 20);
            FormRows.Label(this, "新值:", 12, 72);
            this.textEditNew.Location = new Point(110, 72);
            this.textEditNew.Size = new Size(300, 20);
            this.Controls.AddRange(new Control[] { this.comboBoxParam, this.textEditOld, this.textEditNew });
            FormRows.Buttons(this, this.btnOK, this.btnCancel, 106);
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.Text = "根据参数改参数";
            this.ResumeLayout(false);
        }
    }
}
