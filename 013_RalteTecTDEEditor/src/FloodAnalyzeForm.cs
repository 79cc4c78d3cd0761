/*
 * Runs a modeless flood-inundation panel that drives a TerrainAnalyzeToolEx on a 3D scene. A
 * static helper opens or closes one shared window per terrain analysis type. The form keeps one
 * FloodAnalyzeInfo and syncs it both ways: each control edit re-reads the tool's current info,
 * changes one field, pushes it back with SetAnalyzeInfo and calls Start, while the tool's Analyze
 * event copies the tool's values into the controls. The isResponse flag is cleared while the form
 * writes to its own controls, so those writes are not sent back to the tool. Every close path
 * clears and stops the tool and returns focus to the parent window.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 洪水淹没分析界面。
    /// </summary>
    public partial class FloodAnalyzeForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 洪水淹没分析工具。
        /// </summary>
        private TerrainAnalyzeToolEx floodAnalyzeTool;

        /// <summary>
        /// 洪水淹没分析信息。
        /// </summary>
        private FloodAnalyzeInfo floodAnalyzeInfo;

        /// <summary>
        /// 是否响应界面参数的变化。
        /// </summary>
        private bool isResponse = true;

        /// <summary>
        /// 洪水淹没分析，构造函数。
        /// </summary>
        /// <param name="sceneControl">操作场景控件。</param>
        public FloodAnalyzeForm(RalteTec.Scene3D.SceneControl sceneControl)
        {
            // Must run first, because every control used below is created here and the handlers
            // wired here read floodAnalyzeTool and isResponse.
            InitializeComponent();

            //颜色选择框
            colorSelectComboBox1.Init(null, null, true);

            // The tool is bound to the given scene here, but it only becomes the scene's active
            // tool at the end of the constructor, once its parameters and events are in place.
            floodAnalyzeTool = new TerrainAnalyzeToolEx(sceneControl, 0);//洪水淹没分析工具

            //洪水淹没分析信息
            floodAnalyzeInfo = new FloodAnalyzeInfo();
            // Alpha is kept in 0..1 because the transparency spin edit, capped at 100 in the
            // designer, shows it times 100, so 0.5 appears as 50.
            floodAnalyzeInfo.Alpha = 0.5;
            floodAnalyzeInfo.FloodCol = 5;
            floodAnalyzeInfo.Height = 0;
            floodAnalyzeInfo.RegZoom = 1;

            // Setting the controls below raises their change events. With isResponse false those
            // handlers return at once instead of pushing values to a tool that has not received
            // its info yet.
            isResponse = false;

            //界面初始化
            colorSelectComboBox1.SelectColorNumber = floodAnalyzeInfo.FloodCol;
            spinEdit_Trans.Value = (decimal)floodAnalyzeInfo.Alpha * 100;
            spinEdit_Zoom.Value = (decimal)floodAnalyzeInfo.RegZoom;
            spinEdit_Height.Value = (decimal)floodAnalyzeInfo.Height;

            isResponse = true;

            // Parameters are set and both events subscribed before SetActiveTool and Start, so any
            // Analyze or Cancel the tool raises once running reaches this form.
            floodAnalyzeTool.SetAnalyzeInfo(floodAnalyzeInfo);//设置分析参数
            floodAnalyzeTool.Analyze += floodAnalyzeTool_Analyze;//注册事件
            this.floodAnalyzeTool.Cancel += this.floodAnalyzeTool_Cancel;//工具被中断
            sceneControl.SetActiveTool(floodAnalyzeTool);//设置当前激活的工具
            floodAnalyzeTool.Start();

        }

        /// <summary>
        /// 工具被中断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floodAnalyzeTool_Cancel(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            //分析工具不为空
            if (floodAnalyzeTool != null)
            {
                // The tool is cleared here and again in FormClosed. Close below raises
                // FormClosing, which hands focus back to the parent, and then FormClosed, which
                // clears and stops the tool.
                floodAnalyzeTool.Clear();
            }
            this.Close();
        }

        /// <summary>
        /// 当分析的时候触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void floodAnalyzeTool_Analyze(object sender, TerrainAnalyzeArgs args)
        {
            // The tool's own info object is used when GetAnalyzeInfo returns more than zero. If
            // that object is not a FloodAnalyzeInfo, the field becomes null and the controls below
            // are left untouched.
            TerrainAnalyzeInfo terrainInfo = null;
            if (floodAnalyzeTool.GetAnalyzeInfo(ref terrainInfo) > 0)
            {
                floodAnalyzeInfo = terrainInfo as FloodAnalyzeInfo;
            }

            //界面初始化
            if (floodAnalyzeInfo != null)
            {
                // Writing to the controls would otherwise fire their change handlers, which would
                // push the same values back and call Start again.
                isResponse = false;

                //界面初始化
                colorSelectComboBox1.SelectColorNumber = floodAnalyzeInfo.FloodCol;
                spinEdit_Trans.Value = (decimal)floodAnalyzeInfo.Alpha * 100;
                spinEdit_Zoom.Value = (decimal)floodAnalyzeInfo.RegZoom;
                // Height is rounded to four decimals for display only, e.g. 12.345678 shows as
                // 12.3457; the value in floodAnalyzeInfo is not changed.
                spinEdit_Height.Value = (decimal)Math.Round(floodAnalyzeInfo.Height, 4);

                // The read-only range box shows min and max height joined by a tilde, each rounded
                // to four decimals, e.g. 10.5~98.1234.
                textEdit_Range.Text = Math.Round(floodAnalyzeInfo.MinHgh, 4).ToString() + "~" + Math.Round(floodAnalyzeInfo.MaxHgh, 4).ToString();
                   
                isResponse = true;
            }
        }

        /// <summary>
        /// 选择起始位置。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_SelStartPos_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one does not re-read the tool's info first, so it
            // sends the form's last known copy.
            if (floodAnalyzeInfo != null)
            {
                // Asks the tool to pick a start position and not a region. After Start, the form's
                // copy is set back to UnStartPosSel, so the object the form holds no longer
                // carries the request.
                this.floodAnalyzeInfo.StartPos = (int)(FloodAnalyzeState.AnalyzeStartPos);
                floodAnalyzeInfo.StartReg = (int)(FloodAnalyzeState.UnStartRegSel);
                this.floodAnalyzeTool.SetAnalyzeInfo(floodAnalyzeInfo);
                this.floodAnalyzeTool.Start();
                this.floodAnalyzeInfo.StartPos = (int)(FloodAnalyzeState.UnStartPosSel);
            }

            // The two buttons alternate: picking a start position enables region selection, and
            // selecting the region re-enables the start-position button. Their states change even
            // when floodAnalyzeInfo is null.
            this.simpleButton_SelStartPos.Enabled = false;
            this.simpleButton_SelAnalyzeArea.Enabled = true;
        }

        /// <summary>
        /// 选择分析区域。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_SelAnalyzeArea_Click(object sender, EventArgs e)
        {
            // Re-reads the tool's current info before changing it, as the edit handlers do, then
            // requests region selection with the start-position flag cleared.
            TerrainAnalyzeInfo terrainInfo = null;
            if (floodAnalyzeTool.GetAnalyzeInfo(ref terrainInfo) > 0)
            {
                floodAnalyzeInfo = terrainInfo as FloodAnalyzeInfo;
            }

            if (floodAnalyzeInfo != null)
            {
                this.floodAnalyzeInfo.StartPos = (int)FloodAnalyzeState.UnStartPosSel;
                floodAnalyzeInfo.StartReg = (int)(FloodAnalyzeState.AnalyzeStartReg);
                floodAnalyzeTool.SetAnalyzeInfo(floodAnalyzeInfo);
                floodAnalyzeTool.Start();
                // The region request is cleared on the form's copy once Start has been called,
                // mirroring the start-position handler.
                floodAnalyzeInfo.StartReg = (int)(FloodAnalyzeState.UnStartRegSel);
            }

            this.simpleButton_SelStartPos.Enabled = true;
        }

		/// <summary>
		/// Follows the same steps as the spin edits: skip while the form fills its own controls,
		/// refresh the info from the tool, set one field, push it and restart the tool.
		/// </summary>
		private void colorSelectComboBox1_ColorChangedOnClick()
        {
            if (this.isResponse)
            {
                TerrainAnalyzeInfo terrainInfo = null;
                if (floodAnalyzeTool.GetAnalyzeInfo(ref terrainInfo) > 0)
                {
                    floodAnalyzeInfo = terrainInfo as FloodAnalyzeInfo;
                }

                if (floodAnalyzeInfo != null)
                {
                    floodAnalyzeInfo.FloodCol = colorSelectComboBox1.SelectColorNumber;
                    floodAnalyzeTool.SetAnalyzeInfo(floodAnalyzeInfo);
                    floodAnalyzeTool.Start();
                }
            }
        }

        private void spinEdit_Trans_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                TerrainAnalyzeInfo terrainInfo = null;
                if (floodAnalyzeTool.GetAnalyzeInfo(ref terrainInfo) > 0)
                {
                    floodAnalyzeInfo = terrainInfo as FloodAnalyzeInfo;
                }

                if (floodAnalyzeInfo != null)
                {
                    // The spin edit shows percent (increment 10, max 100 in the designer), and
                    // dividing by 100 stores a fraction, e.g. 30 becomes Alpha 0.3.
                    floodAnalyzeInfo.Alpha = Convert.ToDouble(spinEdit_Trans.Value) / 100.0;
                    floodAnalyzeTool.SetAnalyzeInfo(floodAnalyzeInfo);
                    floodAnalyzeTool.Start();
                }
            }
        }
        private void spinEdit_Zoom_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                TerrainAnalyzeInfo terrainInfo = null;
                if (floodAnalyzeTool.GetAnalyzeInfo(ref terrainInfo) > 0)
                {
                    floodAnalyzeInfo = terrainInfo as FloodAnalyzeInfo;
                }

                if (floodAnalyzeInfo != null)
                {
                    // The spin value is taken as is. Negative or unparseable entries were already
                    // refused by spinEdit_Zoom_EditValueChanging.
                    floodAnalyzeInfo.RegZoom = Convert.ToDouble(spinEdit_Zoom.Value);
                    floodAnalyzeTool.SetAnalyzeInfo(floodAnalyzeInfo);
                    floodAnalyzeTool.Start();
					
                    //先进行分析，再更新数据
                    this.floodAnalyzeTool.UpdateData();

                }
            }
        }


        private void spinEdit_Height_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                TerrainAnalyzeInfo terrainInfo = null;
                if (floodAnalyzeTool.GetAnalyzeInfo(ref terrainInfo) > 0)
                {
                    floodAnalyzeInfo = terrainInfo as FloodAnalyzeInfo;
                }

                if (floodAnalyzeInfo != null)
                {
                    // Height is passed at full precision; only the display in
                    // floodAnalyzeTool_Analyze is rounded. The designer sets the spin step to 100
                    // per click.
                    floodAnalyzeInfo.Height = Convert.ToDouble(spinEdit_Height.Value);
                    floodAnalyzeTool.SetAnalyzeInfo(floodAnalyzeInfo);
                    floodAnalyzeTool.Start();
                }
            }
        }
        /// <summary>
        /// 窗口关闭。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FloodAnalyzeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clear comes before Stop. This runs on every close path, including after
            // floodAnalyzeTool_Cancel has already cleared the tool once.
            floodAnalyzeTool.Clear();
            floodAnalyzeTool.Stop();
        }

        /// <summary>
        /// 按下ESC键退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FloodAnalyzeForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape. KeyPreview, set in the designer, lets the form see the key
            // even while a child editor has focus.
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The designer also makes this button the form's CancelButton with DialogResult Cancel;
        /// this handler closes the form directly.
        /// </summary>
        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void spinEdit_Zoom_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                try
                {
                    double num = Convert.ToDouble(e.NewValue.ToString());
                    if (num < 0)
                    {
                        e.Cancel = true;
                    }
                }
                catch
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        ///     Sets the focus to the specified window. The window must be attached
        ///     to the calling thread's message queue.
        /// </summary>
        /// <param name="hWnd">[in] Handle to the window that will receive the keyboard input. 
        /// If this parameter is NULL, all keystroke messages are discarded.</param>
        /// <returns>If the function succeeds, the return value is the handle to the window that had the
        /// keyboard focus prior to the call. The return value is NULL if the hWnd parameter is invalid
        /// or if the window is not attached to the calling thread's message queue.
        /// To get extended error information, call GetLastError.</returns>
        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // Returns IntPtr.Zero in every case. It only focuses a control in this process that
            // Control.FromHandle finds for the handle.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            return System.IntPtr.Zero;
        }

        /// <summary>
        /// 设置父窗口句柄用于设置焦点和FlashWindow
        /// </summary>
        /// <param name="handle"></param>
        public void SetParentHandle(IntPtr handle)
        {
            // Stored for FormClosing. TerrainAnalyzeFormEx.ShowForm calls this before Show; if it
            // is never called, the handle stays IntPtr.Zero.
            _pHandle = handle;
        }

        /// <summary>
        /// 父窗体句柄
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;

        /// <summary>
        /// Hands focus back to the window registered through SetParentHandle as this form closes.
        /// </summary>
        private void FloodAnalyzeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SetFocus(_pHandle);
        }
    }

    /// <summary>
    /// Keeps at most one live window per analysis type in static fields. A field is refilled only
    /// when it is empty or disposed; a form shown with Show is disposed when closed, so the next
    /// call builds a new form.
    /// </summary>
    public class TerrainAnalyzeFormEx
    {
        /// <summary>
        /// 洪水淹没分析界面。
        /// </summary>
        private static FloodAnalyzeForm floodAnalyze;//单例对象

        /// <summary>
        /// 冲填方计算界面。
        /// </summary>
        private static CutFillCubicCalForm cutFillCubic;//单例对象

        private static ViewshedForm viewshed;//单例对象

        /// <summary>
        /// 动态可视域分析
        /// </summary>
        private static DynamicViewShedAnalyzeForm dynamicViewShedAnalyze;//单例对象

        /// <summary>
        /// 根据分析类型，显示相应的分析界面
        /// </summary>
        /// <param name="terrAnalyzeType">地形分析类型。</param>
        /// <param name="sceneCtr">操作场景控件。</param>
        public static DevExpress.XtraEditors.XtraForm ShowForm(SceneControl sceneCtr,
            TerrainAnalyzeType terrAnalyzeType)
        {
            // Stays null for any analysis type without a case below, and callers then receive
            // null.
            DevExpress.XtraEditors.XtraForm form = null;
            switch (terrAnalyzeType)
            {
                case TerrainAnalyzeType.CutFillCubicAnalyze:
                    {
                        if (cutFillCubic == null || cutFillCubic.IsDisposed)
                        {
                            cutFillCubic = new CutFillCubicCalForm(sceneCtr);
                        }
                        if (cutFillCubic != null)
                        {
                            if (!(cutFillCubic.Visible))
                            {
                                // The main window handle is used twice: for restoring focus on
                                // closing, and as the owner passed to Show, which keeps the
                                // analysis window tied to the main window.
                                cutFillCubic.SetParentHandle(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());

                                cutFillCubic.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                            }
                            else
                            {
                                // An already visible form is only brought to the front; its tool
                                // and parameters are left as they are.
                                cutFillCubic.Activate();
                            }
                        }
                        form = cutFillCubic;
                        break;
                    }
                case TerrainAnalyzeType.FloodAnalyze:
                    // Constructing FloodAnalyzeForm already activates and starts the flood tool on
                    // the scene, before the window is shown.
                    if (floodAnalyze == null || floodAnalyze.IsDisposed)
                    {
                        floodAnalyze = new FloodAnalyzeForm(sceneCtr);
                    }
                    if (floodAnalyze != null)
                    {
                        if (!(floodAnalyze.Visible))
                        {
                           floodAnalyze.SetParentHandle(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());

                            floodAnalyze.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                        }
                        else
                        {
                            floodAnalyze.Activate();
                        }
                    }
                    
                    form = floodAnalyze;
                    break;
                case TerrainAnalyzeType.ViewshedAnalyze:
                    {
                        if (viewshed == null || viewshed.IsDisposed)
                        {
                            viewshed = new ViewshedForm(sceneCtr);
                        }
                        if (viewshed != null)
                        {
                            if (!(viewshed.Visible))
                            {
                                viewshed.SetParentHandle(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
                                viewshed.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                            }
                            else
                            {
                                viewshed.Activate();
                            }
                        }
                        form = viewshed;
                        break;
                    }
                case TerrainAnalyzeType.DynamicViewShedAnalyze:
                    {
                        if (dynamicViewShedAnalyze == null || dynamicViewShedAnalyze.IsDisposed)
                        {
                            dynamicViewShedAnalyze = new DynamicViewShedAnalyzeForm(sceneCtr);
                        }
                        if (dynamicViewShedAnalyze != null)
                        {
                            if (!(dynamicViewShedAnalyze.Visible))
                            {
                                dynamicViewShedAnalyze.SetParentHandle(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
                                dynamicViewShedAnalyze.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                            }
                            else
                            {
                                dynamicViewShedAnalyze.Activate();
                            }
                        }
                        form = dynamicViewShedAnalyze;
                        break;
                    }
            }
            return form;
        }


        /// <summary>
        /// 关闭目前打开的地形分析窗体
        /// </summary>
        public static void CloseForm()
        {
            // Closes only visible windows. Each Close runs that form's own closing handlers, so
            // for the flood form the tool is cleared and stopped and focus returns to the parent.
            if (floodAnalyze != null)
            {
                if (floodAnalyze.Visible)
                {
                    floodAnalyze.Close();
                }
            }
            if (cutFillCubic != null)
            {
                if (cutFillCubic.Visible)
                {
                    cutFillCubic.Close();
                }
            }
            if (viewshed != null)
            {
                if (viewshed.Visible)
                {
                    viewshed.Close();
                }
            }
            if (dynamicViewShedAnalyze != null)
            {
                if (dynamicViewShedAnalyze.Visible)
                {
                    dynamicViewShedAnalyze.Close();
                }
            }
        }
    }
}
