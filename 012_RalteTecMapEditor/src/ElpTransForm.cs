using System.Collections.Generic;
using System.IO;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 椭球转换参数管理：转换参数的添加、修改和删除，确定后保存到转换参数文件（TransLst.dat）
    /// </summary>
    public class ElpTransForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Params;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Delete;
        private DevExpress.XtraEditors.GroupControl groupControl_Param;
        private DevExpress.XtraEditors.TextEdit textEdit_Name;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SourceElp;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_DestElp;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TransType;
        private DevExpress.XtraEditors.SpinEdit[] spinEdits;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private string transFilePath;
        private List<ElpTransParam> transParams = new List<ElpTransParam>();
        private int shown = -1;

        public ElpTransForm()
        {
            InitializeComponent();
            for (int i = 0; ElpTransformation.GetElpParam(i) != null; i++)
            {
                comboBoxEdit_SourceElp.Properties.Items.Add(ElpTransformation.GetElpParam(i).Name);
                comboBoxEdit_DestElp.Properties.Items.Add(ElpTransformation.GetElpParam(i).Name);
            }
            transFilePath = Path.Combine(EnvConfig.GetConfigDirectory(SysConfigDirType.ElpTrans), "TransLst.dat");
            ElpTransformation.LoadElpTransParam(transFilePath);
            for (int i = 0; i < ElpTransformation.ElpTransParamCount; i++)
            {
                transParams.Add(Copy(ElpTransformation.GetElpTransParam(i)));
                listBoxControl_Params.Items.Add(System.Convert.ToString(transParams[i].TransName));
            }
            if (transParams.Count > 0)
                listBoxControl_Params.SelectedIndex = 0;
            ShowParam();
        }

        private static ElpTransParam Copy(ElpTransParam p)
        {
            return new ElpTransParam { TransName = p.TransName, SourceElp = p.SourceElp, DestElp = p.DestElp, TransType = p.TransType,
                Dx = p.Dx, Dy = p.Dy, Dz = p.Dz, Rx = p.Rx, Ry = p.Ry, Rz = p.Rz, Dm = p.Dm };
        }

        /// <summary>编辑框中的值写回当前参数</summary>
        private void TakeParam()
        {
            if (shown < 0 || shown >= transParams.Count)
                return;
            ElpTransParam p = transParams[shown];
            p.TransName = textEdit_Name.Text.Trim();
            p.SourceElp = comboBoxEdit_SourceElp.SelectedIndex;
            p.DestElp = comboBoxEdit_DestElp.SelectedIndex;
            p.TransType = comboBoxEdit_TransType.SelectedIndex;
            double[] v = new double[7];
            for (int i = 0; i < 7; i++)
                v[i] = (double)spinEdits[i].Value;
            p.Dx = v[0]; p.Dy = v[1]; p.Dz = v[2]; p.Rx = v[3]; p.Ry = v[4]; p.Rz = v[5]; p.Dm = v[6];
            listBoxControl_Params.Items[shown] = System.Convert.ToString(p.TransName);
        }

        /// <summary>选中的参数显示到编辑框</summary>
        private void ShowParam()
        {
            shown = listBoxControl_Params.SelectedIndex;
            ElpTransParam p = shown >= 0 ? transParams[shown] : null;
            groupControl_Param.Enabled = p != null;
            if (p == null)
                return;
            textEdit_Name.Text = System.Convert.ToString(p.TransName);
            comboBoxEdit_SourceElp.SelectedIndex = p.SourceElp;
            comboBoxEdit_DestElp.SelectedIndex = p.DestElp;
            comboBoxEdit_TransType.SelectedIndex = p.TransType;
            double[] v = { p.Dx, p.Dy, p.Dz, p.Rx, p.Ry, p.Rz, p.Dm };
            for (int i = 0; i < 7; i++)
                spinEdits[i].Value = (decimal)v[i];
            comboBoxEdit_TransType_SelectedIndexChanged(null, null);
        }

        private void listBoxControl_Params_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listBoxControl_Params.SelectedIndex == shown)
                return;
            TakeParam();
            ShowParam();
        }

        private void comboBoxEdit_TransType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // 三参数只有平移量，旋转和尺度只用于七参数
            for (int i = 3; i < 7; i++)
                spinEdits[i].Enabled = comboBoxEdit_TransType.SelectedIndex == 1;
        }

        private void simpleButton_Add_Click(object sender, System.EventArgs e)
        {
            TakeParam();
            transParams.Add(new ElpTransParam { TransName = "椭球转换" + (transParams.Count + 1), SourceElp = 0, DestElp = 1 });
            listBoxControl_Params.Items.Add(System.Convert.ToString(transParams[transParams.Count - 1].TransName));
            listBoxControl_Params.SelectedIndex = transParams.Count - 1;
        }

        private void simpleButton_Delete_Click(object sender, System.EventArgs e)
        {
            int index = listBoxControl_Params.SelectedIndex;
            if (index < 0)
                return;
            shown = -1;
            transParams.RemoveAt(index);
            listBoxControl_Params.Items.RemoveAt(index);
            listBoxControl_Params.SelectedIndex = System.Math.Min(index, transParams.Count - 1);
            ShowParam();
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            TakeParam();
            while (ElpTransformation.ElpTransParamCount > 0)
                ElpTransformation.DeleteElpTransParam(0);
            foreach (ElpTransParam p in transParams)
                ElpTransformation.AppendElpTransParam(p);
            ElpTransformation.SaveElpTransParam(transFilePath);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private DevExpress.XtraEditors.LabelControl Label(string text, int x, int y)
        {
            DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
            label.Text = text;
            label.SetBounds(x, y + 3, 70, 20);
            this.groupControl_Param.Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            this.listBoxControl_Params = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton_Add = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Param = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Name = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_SourceElp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_DestElp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_TransType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdits = new DevExpress.XtraEditors.SpinEdit[7];
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listBoxControl_Params
            // 
            this.listBoxControl_Params.Name = "listBoxControl_Params";
            this.listBoxControl_Params.SetBounds(12, 12, 180, 284);
            this.listBoxControl_Params.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_Params_SelectedIndexChanged);
            // 
            // simpleButton_Add
            // 
            this.simpleButton_Add.Name = "simpleButton_Add";
            this.simpleButton_Add.Text = "添加";
            this.simpleButton_Add.SetBounds(12, 304, 85, 26);
            this.simpleButton_Add.Click += new System.EventHandler(this.simpleButton_Add_Click);
            // 
            // simpleButton_Delete
            // 
            this.simpleButton_Delete.Name = "simpleButton_Delete";
            this.simpleButton_Delete.Text = "删除";
            this.simpleButton_Delete.SetBounds(107, 304, 85, 26);
            this.simpleButton_Delete.Click += new System.EventHandler(this.simpleButton_Delete_Click);
            // 
            // groupControl_Param
            // 
            this.groupControl_Param.Text = "转换参数";
            this.groupControl_Param.SetBounds(204, 12, 330, 318);
            this.Label("名称", 12, 28);
            this.textEdit_Name.Name = "textEdit_Name";
            this.textEdit_Name.SetBounds(90, 28, 228, 22);
            this.groupControl_Param.Controls.Add(this.textEdit_Name);
            this.Label("源椭球", 12, 56);
            this.comboBoxEdit_SourceElp.Name = "comboBoxEdit_SourceElp";
            this.comboBoxEdit_SourceElp.SetBounds(90, 56, 228, 22);
            this.comboBoxEdit_SourceElp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.groupControl_Param.Controls.Add(this.comboBoxEdit_SourceElp);
            this.Label("目的椭球", 12, 84);
            this.comboBoxEdit_DestElp.Name = "comboBoxEdit_DestElp";
            this.comboBoxEdit_DestElp.SetBounds(90, 84, 228, 22);
            this.comboBoxEdit_DestElp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.groupControl_Param.Controls.Add(this.comboBoxEdit_DestElp);
            this.Label("转换方法", 12, 112);
            this.comboBoxEdit_TransType.Name = "comboBoxEdit_TransType";
            this.comboBoxEdit_TransType.SetBounds(90, 112, 228, 22);
            this.comboBoxEdit_TransType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TransType.Properties.Items.AddRange(new object[] { "三参数", "七参数" });
            this.comboBoxEdit_TransType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_TransType_SelectedIndexChanged);
            this.groupControl_Param.Controls.Add(this.comboBoxEdit_TransType);
            string[] names = { "DX(米)", "DY(米)", "DZ(米)", "RX(秒)", "RY(秒)", "RZ(秒)", "DM(ppm)" };
            for (int i = 0; i < 7; i++)
            {
                this.spinEdits[i] = new DevExpress.XtraEditors.SpinEdit();
                this.spinEdits[i].Name = "spinEdit_" + names[i].Substring(0, 2);
                this.spinEdits[i].Properties.Mask.EditMask = "f4";
                this.spinEdits[i].Properties.MinValue = -100000000;
                this.spinEdits[i].Properties.MaxValue = 100000000;
                this.Label(names[i], 12, 140 + i * 25);
                this.spinEdits[i].SetBounds(90, 140 + i * 25, 228, 22);
                this.groupControl_Param.Controls.Add(this.spinEdits[i]);
            }
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(364, 342, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(454, 342, 80, 26);
            // 
            // ElpTransForm
            // 
            this.Controls.Add(this.listBoxControl_Params);
            this.Controls.Add(this.simpleButton_Add);
            this.Controls.Add(this.simpleButton_Delete);
            this.Controls.Add(this.groupControl_Param);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = Plugin.Properties.Resources.String_ElpTransParam;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(546, 380);
            this.ResumeLayout(false);
        }
    }
}
