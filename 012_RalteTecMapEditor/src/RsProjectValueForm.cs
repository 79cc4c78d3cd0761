using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 栅格投影参数：投影方式、重采样方式、输出形式与椭球转换参数，从行中已有的值开始
    /// </summary>
    public class RsProjectValueForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly List<ElpTransParam> transParams = new List<ElpTransParam>();
        private DevExpress.XtraEditors.LabelControl labelControl_Project;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Project;
        private DevExpress.XtraEditors.LabelControl labelControl_Resample;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Resample;
        private DevExpress.XtraEditors.LabelControl labelControl_Type;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Type;
        private DevExpress.XtraEditors.LabelControl labelControl_ElpTrans;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ElpTrans;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <param name="values">投影方式、重采样方式、输出形式</param>
        public RsProjectValueForm(int[] values, ElpTransParam elpTransParam)
        {
            InitializeComponent();
            comboBoxEdit_Project.SelectedIndex = Pick(values, 0, comboBoxEdit_Project);
            comboBoxEdit_Resample.SelectedIndex = Pick(values, 1, comboBoxEdit_Resample);
            comboBoxEdit_Type.SelectedIndex = Pick(values, 2, comboBoxEdit_Type);

            comboBoxEdit_ElpTrans.Properties.Items.Add("无");
            transParams.Add(null);
            string path = Path.Combine(EnvConfig.GetConfigDirectory(SysConfigDirType.EnumLib), "TransLst.dat");
            if (File.Exists(path))
            {
                ElpTransformation.LoadElpTransParam(path);
                for (int i = 0; i < ElpTransformation.ElpTransParamCount; i++)
                    transParams.Add(ElpTransformation.GetElpTransParam(i));
            }
            int selected = 0;
            if (elpTransParam != null)
            {
                selected = transParams.FindIndex(p => p != null && Convert.ToString(p.TransName) == Convert.ToString(elpTransParam.TransName));
                if (selected < 0)
                {
                    // A parameter the list does not hold is kept as an entry of its own.
                    transParams.Add(elpTransParam);
                    selected = transParams.Count - 1;
                }
            }
            for (int i = 1; i < transParams.Count; i++)
                comboBoxEdit_ElpTrans.Properties.Items.Add(Convert.ToString(transParams[i].TransName));
            comboBoxEdit_ElpTrans.SelectedIndex = selected;
        }

        private static int Pick(int[] values, int index, DevExpress.XtraEditors.ComboBoxEdit edit)
        {
            int value = values != null && index < values.Length ? values[index] : 0;
            return value >= 0 && value < edit.Properties.Items.Count ? value : 0;
        }

        /// <summary>
        /// 投影方式：0 快速投影，1 逐点投影
        /// </summary>
        public int quickProject
        {
            get { return comboBoxEdit_Project.SelectedIndex; }
        }

        /// <summary>
        /// 重采样方式：0 最近邻，1 双线性，2 三次卷积
        /// </summary>
        public int chResmpType
        {
            get { return comboBoxEdit_Resample.SelectedIndex; }
        }

        /// <summary>
        /// 输出形式：0 地理数据库，1 msi，2 tif，3 img，4 pix，5 evi
        /// </summary>
        public int type
        {
            get { return comboBoxEdit_Type.SelectedIndex; }
        }

        /// <summary>
        /// 椭球转换参数（无为 null）
        /// </summary>
        public ElpTransParam param
        {
            get
            {
                int index = comboBoxEdit_ElpTrans.SelectedIndex;
                return index >= 0 && index < transParams.Count ? transParams[index] : null;
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Project = new DevExpress.XtraEditors.LabelControl();
            labelControl_Project.Text = "投影方式:";
            labelControl_Project.SetBounds(12, 15, 90, 20);
            comboBoxEdit_Project = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Project.Name = "comboBoxEdit_Project";
            comboBoxEdit_Project.Properties.Items.AddRange(new object[] { "快速投影", "逐点投影" });
            comboBoxEdit_Project.SetBounds(108, 12, 240, 22);
            labelControl_Resample = new DevExpress.XtraEditors.LabelControl();
            labelControl_Resample.Text = "重采样方式:";
            labelControl_Resample.SetBounds(12, 45, 90, 20);
            comboBoxEdit_Resample = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Resample.Name = "comboBoxEdit_Resample";
            comboBoxEdit_Resample.Properties.Items.AddRange(new object[] { "最近邻", "双线性", "三次卷积" });
            comboBoxEdit_Resample.SetBounds(108, 42, 240, 22);
            labelControl_Type = new DevExpress.XtraEditors.LabelControl();
            labelControl_Type.Text = "输出形式:";
            labelControl_Type.SetBounds(12, 75, 90, 20);
            comboBoxEdit_Type = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Type.Name = "comboBoxEdit_Type";
            comboBoxEdit_Type.Properties.Items.AddRange(new object[] { "地理数据库", "MSI文件", "TIF文件", "IMG文件", "PIX文件", "EVI文件" });
            comboBoxEdit_Type.SetBounds(108, 72, 240, 22);
            labelControl_ElpTrans = new DevExpress.XtraEditors.LabelControl();
            labelControl_ElpTrans.Text = "椭球转换参数:";
            labelControl_ElpTrans.SetBounds(12, 105, 90, 20);
            comboBoxEdit_ElpTrans = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_ElpTrans.Name = "comboBoxEdit_ElpTrans";
            comboBoxEdit_ElpTrans.SetBounds(108, 102, 240, 22);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = DialogResult.OK;
            simpleButton_OK.SetBounds(178, 138, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(268, 138, 80, 26);
            Controls.AddRange(new Control[] { labelControl_Project, comboBoxEdit_Project, labelControl_Resample, comboBoxEdit_Resample, labelControl_Type, comboBoxEdit_Type,
                labelControl_ElpTrans, comboBoxEdit_ElpTrans, simpleButton_OK, simpleButton_Cancel });
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "栅格投影参数";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 176);
            ResumeLayout(false);
        }
    }
}
