/*
 * Runs an interactive viewshed analysis on a SceneControl and lets the user tune its colours,
 * viewpoint height and transparency. The constructor builds a TerrainAnalyzeToolEx with a
 * ViewShedAnalyzeInfo, fills the editors from that info, makes the tool active on the scene and
 * starts it. Each editor handler pulls the tool's current info, changes one field, pushes the info
 * back with SetAnalyzeInfo and restarts the tool. The tool's Analyze event goes the other way and
 * copies the height into the spin editor. The tool's Cancel, Escape and the exit button all close
 * the form, which returns focus to the stored parent handle and then clears and stops the tool.
 */
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalteTec.TDEEditor
{
    public partial class ViewshedForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set false while code writes editor values, so the change handlers do not send those
        /// values back to the tool.
        /// </summary>
        private bool isResponse = true;

        public ViewshedForm(SceneControl sceneControl)
        {
            InitializeComponent();
            colorSelectComboBox_VisibleClr.Init(null, null, true);
            colorSelectComboBox_InvisibleClr.Init(null, null, true);
            viewShedAnalyzeTool = new TerrainAnalyzeToolEx(sceneControl, 6);
            viewShedAnalyzeInfo = new ViewShedAnalyzeInfo();
            viewShedAnalyzeInfo.ViewClr = 2;
            viewShedAnalyzeInfo.ShedClr = 5;
            viewShedAnalyzeInfo.Height = 0;
            // Alpha 0.5 shows as 50 in spinEdit_Trans, whose maximum is 100.
            viewShedAnalyzeInfo.Alpha = 0.5;
            // Filling the editors with isResponse true would already call SetAnalyzeInfo and Start
            // before the tool is configured.
            isResponse = false;
            colorSelectComboBox_VisibleClr.SelectColorNumber = viewShedAnalyzeInfo.ViewClr;
            colorSelectComboBox_InvisibleClr.SelectColorNumber = viewShedAnalyzeInfo.ShedClr;
            spinEdit_ViewPntHeight.Value = Convert.ToDecimal(viewShedAnalyzeInfo.Height);
            spinEdit_Trans.Value = Convert.ToDecimal(viewShedAnalyzeInfo.Alpha) * new decimal(100);
            isResponse = true;
            
            // The tool gets the info, its event hooks and activation only after the editors hold
            // the initial values.
            viewShedAnalyzeTool.SetAnalyzeInfo(viewShedAnalyzeInfo);
            viewShedAnalyzeTool.Analyze += viewShedAnalyzeTool_Analyze;
            viewShedAnalyzeTool.Cancel += viewShedAnalyzeTool_Cancel;
            sceneControl.SetActiveTool(viewShedAnalyzeTool);
            viewShedAnalyzeTool.Start();
        }

        void viewShedAnalyzeTool_Analyze(object sender, TerrainAnalyzeArgs args)
        {
            TerrainAnalyzeInfo analyseInfo = null;
            // A positive result means the tool returned its info. The as cast yields null if that
            // info is not a ViewShedAnalyzeInfo, and the update below is then skipped.
            if (viewShedAnalyzeTool.GetAnalyzeInfo(ref analyseInfo) > 0)
            {
                viewShedAnalyzeInfo = analyseInfo as ViewShedAnalyzeInfo;
            }
            if (viewShedAnalyzeInfo != null)
            {
                // Keeps spinEdit_ViewPntHeight_EditValueChanged from sending the tool's own height
                // back and restarting it.
                isResponse = false;
                spinEdit_ViewPntHeight.Value = Convert.ToDecimal(viewShedAnalyzeInfo.Height);
                isResponse = true;
            }
        }
        void viewShedAnalyzeTool_Cancel(object sender, ToolEventArgs e)
        {
            if (viewShedAnalyzeTool != null)
            {
                // Close then raises FormClosed, which calls Clear again and then Stop.
                viewShedAnalyzeTool.Clear();
            }
            this.Close();
        }
        private void simpleButton_SelViewPnt_Click(object sender, EventArgs e)
        {
            if (viewShedAnalyzeInfo != null)
            {
                // StartPos is 1 only for this SetAnalyzeInfo and Start. It is reset afterwards, so
                // later updates that reuse this object send 0.
                viewShedAnalyzeInfo.StartPos = 1;
                viewShedAnalyzeInfo.StartReg = 0;
                viewShedAnalyzeTool.SetAnalyzeInfo(viewShedAnalyzeInfo);
                viewShedAnalyzeTool.Start();
                viewShedAnalyzeInfo.StartPos = 0;
            }
            // The two selection buttons alternate: after this click only the area button is
            // enabled, and the area handler reverses that.
            simpleButton_SelViewPnt.Enabled = false;
            simpleButton_SelAnalyzeArea.Enabled = true;
        }
        private void simpleButton_SelAnalyzeArea_Click(object sender, EventArgs e)
        {
            TerrainAnalyzeInfo analyseInfo = null;
            // Reads the tool's info first so that values the tool holds are not overwritten by the
            // older field copy.
            if (viewShedAnalyzeTool.GetAnalyzeInfo(ref analyseInfo) > 0)
            {
                viewShedAnalyzeInfo = analyseInfo as ViewShedAnalyzeInfo;
            }
            if (viewShedAnalyzeInfo != null)
            {
                viewShedAnalyzeInfo.StartPos = 0;
                viewShedAnalyzeInfo.StartReg = 1;
                viewShedAnalyzeTool.SetAnalyzeInfo(viewShedAnalyzeInfo);
                viewShedAnalyzeTool.Start();
                viewShedAnalyzeInfo.StartReg = 0;
            }
            simpleButton_SelViewPnt.Enabled = true;
            simpleButton_SelAnalyzeArea.Enabled = false;
        }
        private void colorSelectComboBox_VisibleClr_ColorChangedOnClick()
        {
            // Runs only for user picks, because the constructor sets SelectColorNumber while
            // isResponse is false.
            if (isResponse)
            {
                TerrainAnalyzeInfo analyseInfo = null;
                if (viewShedAnalyzeTool.GetAnalyzeInfo(ref analyseInfo) > 0)
                {
                    viewShedAnalyzeInfo = analyseInfo as ViewShedAnalyzeInfo;
                }
                if (viewShedAnalyzeInfo != null)
                {
                    viewShedAnalyzeInfo.ViewClr = colorSelectComboBox_VisibleClr.SelectColorNumber;
                    viewShedAnalyzeTool.SetAnalyzeInfo(viewShedAnalyzeInfo);
                    viewShedAnalyzeTool.Start();
                }
            }
        }
        private void colorSelectComboBox_InvisibleClr_ColorChangedOnClick()
        {
            if (isResponse)
            {
                TerrainAnalyzeInfo analyseInfo = null;
                if (viewShedAnalyzeTool.GetAnalyzeInfo(ref analyseInfo) > 0)
                {
                    viewShedAnalyzeInfo = analyseInfo as ViewShedAnalyzeInfo;
                }
                if (viewShedAnalyzeInfo != null)
                {
                    viewShedAnalyzeInfo.ShedClr = colorSelectComboBox_InvisibleClr.SelectColorNumber;
                    viewShedAnalyzeTool.SetAnalyzeInfo(viewShedAnalyzeInfo);
                    viewShedAnalyzeTool.Start();
                }
            }
        }
        private void spinEdit_ViewPntHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (isResponse)
            {
                TerrainAnalyzeInfo analyseInfo = null;
                if (viewShedAnalyzeTool.GetAnalyzeInfo(ref analyseInfo) > 0)
                {
                    viewShedAnalyzeInfo = analyseInfo as ViewShedAnalyzeInfo;
                }
                if (viewShedAnalyzeInfo != null)
                {
                    viewShedAnalyzeInfo.Height = Convert.ToDouble(spinEdit_ViewPntHeight.Value);
                    viewShedAnalyzeTool.SetAnalyzeInfo(viewShedAnalyzeInfo);
                    viewShedAnalyzeTool.Start();
                    // Height and transparency changes also call UpdateData after Start; the colour
                    // handlers do not.
                    viewShedAnalyzeTool.UpdateData();
                }
            }
        }
        private void spinEdit_Trans_EditValueChanged(object sender, EventArgs e)
        {
            if (isResponse)
            {
                TerrainAnalyzeInfo analyseInfo = null;
                if (viewShedAnalyzeTool.GetAnalyzeInfo(ref analyseInfo) > 0)
                {
                    viewShedAnalyzeInfo = analyseInfo as ViewShedAnalyzeInfo;
                }
                if (viewShedAnalyzeInfo != null)
                {
                    // For example, a spin value of 30 becomes Alpha 0.3.
                    viewShedAnalyzeInfo.Alpha = Convert.ToDouble(spinEdit_Trans.Value) / 100;
                    viewShedAnalyzeTool.SetAnalyzeInfo(viewShedAnalyzeInfo);
                    viewShedAnalyzeTool.Start();
                    viewShedAnalyzeTool.UpdateData();
                }
            }
        }

        private void ViewshedForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path: the exit button, Escape and the tool's Cancel.
            viewShedAnalyzeTool.Clear();
            viewShedAnalyzeTool.Stop();
        }

        private void ViewshedForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is the Escape character. KeyPreview on the form lets it see the key before the
            // focused editor does.
            if (e.KeyChar == 27)
            {
                this.Close();
            }
        }

        private void spinEdit_ViewPntHeight_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null && !String.IsNullOrEmpty(e.NewValue.ToString()))
            {
                try
                {
                    double height = Convert.ToDouble(e.NewValue.ToString());
                    if (height < 0)
                    {
                        e.Cancel = true;
                    }
                }
                catch
                {
                    e.Cancel = true;
                }
            }
        }

        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // Control.FromHandle finds only WinForms controls in this process; for any other
            // handle nothing is focused. The returned IntPtr.Zero is not used by the caller.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            return System.IntPtr.Zero;
        }

        private IntPtr _pHandle = IntPtr.Zero;
        /// <summary>
        /// Call before the form closes; otherwise FormClosing passes IntPtr.Zero.
        /// </summary>
        public void SetParentHandle(IntPtr handle)
        {
            _pHandle = handle;
        }

        private void ViewshedForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs before FormClosed, so focus moves to the parent before the tool is
            // cleared and stopped.
            SetFocus(_pHandle);
        }
    }
}
