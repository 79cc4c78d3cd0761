using System.Collections.Generic;
using RalteTec.Analysis.Correction;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 批量校正：用控制点文件中的控制点（实际点→理论点）对选定的多个简单要素类、注记类逐一原地校正
    /// </summary>
    public class MutiVectorCorrectForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.GroupControl groupControl_Classes;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Classes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Delete;
        private DevExpress.XtraEditors.LabelControl label_GCPFile;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_GCPFile;
        private DevExpress.XtraEditors.LabelControl label_CorrectWay;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CorrectWay;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public MutiVectorCorrectForm()
        {
            InitializeComponent();
            comboBoxEdit_CorrectWay.SelectedIndex = 0;
        }

        private void simpleButton_Add_Click(object sender, System.EventArgs e)
        {
            using (RalteTec.UI.Controls.GDBOpenFileDialog dlg = new RalteTec.UI.Controls.GDBOpenFileDialog())
            {
                dlg.Filter = "简单要素类,注记类|sfcls;acls";
                dlg.Multiselect = true;
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                foreach (string url in dlg.FileNames ?? new[] { dlg.FileName })
                {
                    if (!string.IsNullOrEmpty(url) && !listBoxControl_Classes.Items.Contains(url))
                        listBoxControl_Classes.Items.Add(url);
                }
            }
        }

        private void simpleButton_Delete_Click(object sender, System.EventArgs e)
        {
            if (listBoxControl_Classes.SelectedIndex >= 0)
                listBoxControl_Classes.Items.RemoveAt(listBoxControl_Classes.SelectedIndex);
        }

        private void buttonEdit_GCPFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
            {
                dlg.Filter = "控制点文件(*.gr*;*.do*;*.pn*)|*.gr*;*.do*;*.pn*|所有文件(*.*)|*.*";
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    buttonEdit_GCPFile.Text = dlg.FileName;
            }
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            List<GCP> gcpList = null;
            RasGCPRevise.ReadGCPFile(buttonEdit_GCPFile.Text, ref gcpList);
            List<Tic> tics = new List<Tic>();
            foreach (GCP gcp in gcpList)
                tics.Add(new Tic { PracticeDot = new Dot(gcp.GCPPixel, gcp.GCPLine), TheoryDot = new Dot(gcp.GCPX, gcp.GCPY) });
            CorrectCls correctCls = new CorrectCls(tics.ToArray(), (CorrectWay)comboBoxEdit_CorrectWay.SelectedIndex);
            if (correctCls.Handle == System.IntPtr.Zero)
            {
                RalteTec.PlugUtility.XMessageBox.Information("控制点文件有错或控制点不足");
                return;
            }
            List<string> failed = new List<string>();
            foreach (string url in listBoxControl_Classes.Items)
            {
                bool done = false;
                if (url.Contains("/acls/"))
                {
                    AnnotationCls acls = new AnnotationCls();
                    done = acls.Open(url) && correctCls.CorrectAnnotationCls(acls);
                    acls.Close();
                }
                else
                {
                    SFeatureCls sfcls = new SFeatureCls();
                    done = sfcls.Open(url) && correctCls.CorrectSFeatureCls(sfcls);
                    sfcls.Close();
                }
                if (!done)
                    failed.Add(url);
            }
            RalteTec.PlugUtility.XMessageBox.Information(failed.Count == 0 ? "校正完成" : "以下数据校正失败：\r\n" + string.Join("\r\n", failed));
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.groupControl_Classes = new DevExpress.XtraEditors.GroupControl();
            this.listBoxControl_Classes = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton_Add = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.label_GCPFile = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_GCPFile = new DevExpress.XtraEditors.ButtonEdit();
            this.label_CorrectWay = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_CorrectWay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // groupControl_Classes
            // 
            this.groupControl_Classes.Text = "校正数据";
            this.groupControl_Classes.SetBounds(12, 8, 456, 200);
            this.groupControl_Classes.Controls.Add(this.listBoxControl_Classes);
            this.groupControl_Classes.Controls.Add(this.simpleButton_Add);
            this.groupControl_Classes.Controls.Add(this.simpleButton_Delete);
            // 
            // listBoxControl_Classes
            // 
            this.listBoxControl_Classes.Name = "listBoxControl_Classes";
            this.listBoxControl_Classes.SetBounds(8, 26, 350, 164);
            // 
            // simpleButton_Add
            // 
            this.simpleButton_Add.Name = "simpleButton_Add";
            this.simpleButton_Add.Text = "添加";
            this.simpleButton_Add.SetBounds(368, 26, 80, 26);
            this.simpleButton_Add.Click += new System.EventHandler(this.simpleButton_Add_Click);
            // 
            // simpleButton_Delete
            // 
            this.simpleButton_Delete.Name = "simpleButton_Delete";
            this.simpleButton_Delete.Text = "删除";
            this.simpleButton_Delete.SetBounds(368, 60, 80, 26);
            this.simpleButton_Delete.Click += new System.EventHandler(this.simpleButton_Delete_Click);
            // 
            // label_GCPFile
            // 
            this.label_GCPFile.Text = "控制点文件";
            this.label_GCPFile.SetBounds(12, 223, 100, 20);
            // 
            // buttonEdit_GCPFile
            // 
            this.buttonEdit_GCPFile.Name = "buttonEdit_GCPFile";
            this.buttonEdit_GCPFile.SetBounds(120, 220, 348, 22);
            this.buttonEdit_GCPFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_GCPFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_GCPFile_ButtonClick);
            // 
            // label_CorrectWay
            // 
            this.label_CorrectWay.Text = "校正方法";
            this.label_CorrectWay.SetBounds(12, 253, 100, 20);
            // 
            // comboBoxEdit_CorrectWay
            // 
            this.comboBoxEdit_CorrectWay.Name = "comboBoxEdit_CorrectWay";
            this.comboBoxEdit_CorrectWay.SetBounds(120, 250, 348, 22);
            this.comboBoxEdit_CorrectWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_CorrectWay.Properties.Items.AddRange(new object[] { "一次多项式", "二次多项式" });
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(298, 288, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(388, 288, 80, 26);
            // 
            // MutiVectorCorrectForm
            // 
            this.Controls.Add(this.groupControl_Classes);
            this.Controls.Add(this.label_GCPFile);
            this.Controls.Add(this.buttonEdit_GCPFile);
            this.Controls.Add(this.label_CorrectWay);
            this.Controls.Add(this.comboBoxEdit_CorrectWay);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = "批量校正";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(480, 326);
            this.ResumeLayout(false);
        }
    }
}
