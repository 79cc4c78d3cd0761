using System.Collections.Generic;
using System.IO;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 矢量类投影参数：选择该行的椭球转换参数（无，或转换参数文件中的一项），可打开转换参数管理
    /// </summary>
    public class SfclsProjectValueForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label_TransMethod;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TransMethod;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Manage;
        private DevExpress.XtraEditors.LabelControl label_Values;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private List<ElpTransParam> transParamList = new List<ElpTransParam>();

        public SfclsProjectValueForm(ElpTransParam elpTransParam)
        {
            InitializeComponent();
            param = elpTransParam;
            FillList();
        }

        /// <summary>选中的椭球转换参数（无则为null）</summary>
        public ElpTransParam param { get; set; }

        /// <summary>“无”与转换参数文件中的各项；当前参数不在文件中时也列出，并选中当前参数</summary>
        private void FillList()
        {
            comboBoxEdit_TransMethod.Properties.Items.Clear();
            transParamList.Clear();
            comboBoxEdit_TransMethod.Properties.Items.Add(Resources.String_None);
            transParamList.Add(null);
            ElpTransformation.LoadElpTransParam(Path.Combine(EnvConfig.GetConfigDirectory(SysConfigDirType.ElpTrans), "TransLst.dat"));
            int selected = 0;
            for (int i = 0; i < ElpTransformation.ElpTransParamCount; i++)
            {
                ElpTransParam p = ElpTransformation.GetElpTransParam(i);
                if (param != null && selected == 0 && System.Convert.ToString(p.TransName) == System.Convert.ToString(param.TransName))
                    selected = transParamList.Count;
                comboBoxEdit_TransMethod.Properties.Items.Add(System.Convert.ToString(p.TransName));
                transParamList.Add(p);
            }
            if (param != null && selected == 0)
            {
                selected = transParamList.Count;
                comboBoxEdit_TransMethod.Properties.Items.Add(System.Convert.ToString(param.TransName));
                transParamList.Add(param);
            }
            comboBoxEdit_TransMethod.SelectedIndex = selected;
            comboBoxEdit_TransMethod_SelectedIndexChanged(null, null);
        }

        private void comboBoxEdit_TransMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = comboBoxEdit_TransMethod.SelectedIndex;
            ElpTransParam p = index >= 0 ? transParamList[index] : null;
            label_Values.Text = p == null ? "" : string.Format("{0}: DX={1} DY={2} DZ={3}" + (p.TransType == 1 ? " RX={4} RY={5} RZ={6} DM={7}" : ""),
                p.TransType == 1 ? "七参数" : "三参数", p.Dx, p.Dy, p.Dz, p.Rx, p.Ry, p.Rz, p.Dm);
        }

        private void simpleButton_Manage_Click(object sender, System.EventArgs e)
        {
            using (ElpTransForm form = new ElpTransForm())
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    int index = comboBoxEdit_TransMethod.SelectedIndex;
                    param = index >= 0 ? transParamList[index] : null;
                    FillList();
                }
            }
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            int index = comboBoxEdit_TransMethod.SelectedIndex;
            param = index >= 0 ? transParamList[index] : null;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_TransMethod = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_TransMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Manage = new DevExpress.XtraEditors.SimpleButton();
            this.label_Values = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_TransMethod
            // 
            this.label_TransMethod.Text = "椭球转换参数";
            this.label_TransMethod.SetBounds(12, 15, 100, 20);
            // 
            // comboBoxEdit_TransMethod
            // 
            this.comboBoxEdit_TransMethod.Name = "comboBoxEdit_TransMethod";
            this.comboBoxEdit_TransMethod.SetBounds(120, 12, 200, 22);
            this.comboBoxEdit_TransMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TransMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_TransMethod_SelectedIndexChanged);
            // 
            // simpleButton_Manage
            // 
            this.simpleButton_Manage.Name = "simpleButton_Manage";
            this.simpleButton_Manage.Text = "管理...";
            this.simpleButton_Manage.SetBounds(326, 11, 64, 24);
            this.simpleButton_Manage.Click += new System.EventHandler(this.simpleButton_Manage_Click);
            // 
            // label_Values
            // 
            this.label_Values.Name = "label_Values";
            this.label_Values.SetBounds(12, 46, 378, 20);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(220, 78, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(310, 78, 80, 26);
            // 
            // SfclsProjectValueForm
            // 
            this.Controls.Add(this.label_TransMethod);
            this.Controls.Add(this.comboBoxEdit_TransMethod);
            this.Controls.Add(this.simpleButton_Manage);
            this.Controls.Add(this.label_Values);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = "投影参数";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(402, 116);
            this.ResumeLayout(false);
        }
    }
}
