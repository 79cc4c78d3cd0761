/*
 * Hosts the dynamic viewshed analysis: the constructor fills a DynamicViewShedAnalyzeInfo with
 * defaults, mirrors them into the editors, makes the terrain tool the scene's active tool and
 * starts it. After that, each editor or colour change reads the tool's current parameters, changes
 * one field, pushes the object back with SetAnalyzeInfo and calls Start again. The two buttons
 * switch between picking a path (ShowAnalyze 0) and running the analysis on it (ShowAnalyze 1).
 * Closing the form, whether from the tool's Cancel event, the Exit button or Escape, clears and
 * stops the tool and hands focus back to the window set through SetParentHandle.
 */
using System;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.TDEEditor.Common;
using RalteTec.GeoMap;
using RalteTec.Desktop.UI.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoObjects.Geometry;
using System.Runtime.InteropServices;


namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 动态视域分析窗体
    /// </summary>
    public partial class DynamicViewShedAnalyzeForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 动态视域分析方法类
        /// </summary>
        private TerrainAnalyzeToolEx dynamicViewShedAnalyzeTool = null;
        /// <summary>
        /// 动态视域分析参数类
        /// </summary>
        private DynamicViewShedAnalyzeInfo dynamicAnalyzeInfo = null;
        /// <summary>
        /// Turned off while the constructor loads defaults into the editors, so the change handlers
        /// do not push half-set parameters to the tool and restart it once per editor.
        /// </summary>
        private bool isResponse = true;//当修改值的时候，是否触发事件

        /// <summary>
        /// 父窗体句柄
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;
        /// <summary>
        /// This is used only in FormClosing, to hand keyboard focus back to the window given to
        /// SetParentHandle.
        /// </summary>
        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // Control.FromHandle returns null for a handle that is not a control of this process,
            // including IntPtr.Zero when SetParentHandle was never called; in that case nothing
            // gets focus.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            // Always IntPtr.Zero; the only caller ignores the result.
            return System.IntPtr.Zero;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sceneControl"></param>
        public DynamicViewShedAnalyzeForm(SceneControl sceneControl)
        {
            // The colour combos need their Init call before SelectColorNumber is assigned further
            // down.
            InitializeComponent();
            this.colorSelectComboBox_VisibleClr.Init(null, null, true);
            this.colorSelectComboBox_InvisibleClr.Init(null, null, true);
            // The TerrainAnalyzeType is passed as an int, which picks the dynamic analysis mode of
            // this shared terrain tool.
            this.dynamicViewShedAnalyzeTool = new TerrainAnalyzeToolEx(sceneControl, (int)TerrainAnalyzeType.dynamicAnalyze);
            this.dynamicAnalyzeInfo = new DynamicViewShedAnalyzeInfo();
            this.dynamicAnalyzeInfo.ViewClr = (int)MultiColorDefualt.可视区;
            this.dynamicAnalyzeInfo.ShedClr = (int)MultiColorDefualt.不可视区;
            this.dynamicAnalyzeInfo.SightDistance = 1000;
            this.dynamicAnalyzeInfo.AngleOfView = 30;
            this.dynamicAnalyzeInfo.Speed = 1.0;
            this.dynamicAnalyzeInfo.SegmentNum = 10;
            this.dynamicAnalyzeInfo.Height = 0.0;

            //根据高程数据计算视距的默认值
            if (sceneControl != null)
            {
                // The fixed 1000 set above is kept unless the active raster layer is a
                // TerrainLayer.
                G3DLayer layer = CommMethod.GetActiveLayer(sceneControl, EditLayerType.RasterLayer);
                if (layer is TerrainLayer)
                {
                    RasterDataSet rasterData = (layer as TerrainLayer).GetData() as RasterDataSet;
                    Rect rect = rasterData.GetMapRange();

                    // Sight distance is the raster's width plus height, divided by 200 and times
                    // 10, which is one twentieth of that sum; for example an extent 4000 wide and
                    // 6000 high gives 10000 / 200 * 10 = 500.
                    this.dynamicAnalyzeInfo.SightDistance = (rect.XMax - rect.XMin + (rect.YMax - rect.YMin)) / 200 * 10;
                }
            }

            isResponse = false;

            // These assignments raise the editors' change events, which do nothing while
            // isResponse is false.
            this.colorSelectComboBox_VisibleClr.SelectColorNumber = this.dynamicAnalyzeInfo.ViewClr;
            this.colorSelectComboBox_InvisibleClr.SelectColorNumber = this.dynamicAnalyzeInfo.ShedClr;
            this.spinEdit_SightDistance.EditValue = this.dynamicAnalyzeInfo.SightDistance;
            this.spinEdit_ViewAngle.EditValue = this.dynamicAnalyzeInfo.AngleOfView;
            this.spinEdit_Speed.EditValue = this.dynamicAnalyzeInfo.Speed;
            this.spinEdit_SegNum.EditValue = this.dynamicAnalyzeInfo.SegmentNum;
            this.spinEdit_Height.EditValue = this.dynamicAnalyzeInfo.Height;

            // From here on, user edits reach the tool through the change handlers.
            isResponse = true;

            //设置参数进行视域分析
            this.dynamicViewShedAnalyzeTool.SetAnalyzeInfo(dynamicAnalyzeInfo);
            // When the tool cancels itself, the handler below clears it and closes this form.
            this.dynamicViewShedAnalyzeTool.Cancel += new ToolEventHandler(dynamicViewShedAnalyzeTool_Cancel);
            sceneControl.SetActiveTool(this.dynamicViewShedAnalyzeTool);
            // The tool is running from the moment the form is built, before the user presses any
            // button.
            this.dynamicViewShedAnalyzeTool.Start();
        }

        /// <summary>
        /// Clears the tool's drawing, then closes the form; FormClosed then clears it a second time
        /// and stops it.
        /// </summary>
        void dynamicViewShedAnalyzeTool_Cancel(object sender, ToolEventArgs e)
        {
            if (this.dynamicViewShedAnalyzeTool != null)
            {
                this.dynamicViewShedAnalyzeTool.Clear();
            }
            this.Close();
        }

        /// <summary>
        /// 退出按钮事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Escape按键关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DynamicViewShedAnalyzeForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape; because KeyPreview is on, the form gets the key even when an
            // editor has focus.
            if (e.KeyChar == 27)
                this.Close();
        }

        private void DynamicViewShedAnalyzeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears first and then stops, so the viewshed drawing is not left in the scene after
            // the tool is deactivated.
            this.dynamicViewShedAnalyzeTool.Clear();
            this.dynamicViewShedAnalyzeTool.Stop();
        }

        /// <summary>
        /// 非法字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Only the height editor is wired to this handler. Null or empty input is let through,
            // and anything that fails to parse as a double or is below zero is rejected, so the
            // height cannot go negative.
            if (e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                try
                {
                    double result = Convert.ToDouble(e.NewValue.ToString());
                    if (result < 0)
                        e.Cancel = true;
                }
                catch (Exception)
                {
                    e.Cancel = true;
                }

            }
        }

        #region  控件响应事件
        /// <summary>
        /// 路径选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_SelPath_Click(object sender, EventArgs e)
        {
            // Switches the tool to path picking with no analysis shown, then lets the user press
            // only Start, because the two buttons take turns.
            if (this.dynamicAnalyzeInfo != null)
            {
                this.dynamicAnalyzeInfo.StartPos = StartPosType.OnPath;
                this.dynamicAnalyzeInfo.ShowAnalyze = 0;//不分析
                this.dynamicViewShedAnalyzeTool.SetAnalyzeInfo(dynamicAnalyzeInfo);
                this.dynamicViewShedAnalyzeTool.Start();

                this.simpleButton_SelPath.Enabled = false;
                this.simpleButton_Start.Enabled = true;
            }
        }
        /// <summary>
        /// 开始动画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Start_Click(object sender, EventArgs e)
        {
            if (this.dynamicAnalyzeInfo != null)
            {
                // Gathers every editor value at once, not just the last one changed, so the run
                // uses exactly what the form shows. The designer limits the editors: segment count
                // 1 to 10000, speed 1 to 20, view angle at most 90.
                this.dynamicAnalyzeInfo.StartPos = StartPosType.OnParamSetting;
                this.dynamicAnalyzeInfo.ShowAnalyze = 1; //分析
                this.dynamicAnalyzeInfo.ViewClr = this.colorSelectComboBox_VisibleClr.SelectColorNumber;
                this.dynamicAnalyzeInfo.ShedClr = this.colorSelectComboBox_InvisibleClr.SelectColorNumber;

                this.dynamicAnalyzeInfo.SightDistance = Convert.ToDouble(this.spinEdit_SightDistance.EditValue);
                this.dynamicAnalyzeInfo.AngleOfView = Convert.ToDouble(this.spinEdit_ViewAngle.EditValue);
                this.dynamicAnalyzeInfo.Speed = Convert.ToDouble(this.spinEdit_Speed.EditValue);
                this.dynamicAnalyzeInfo.SegmentNum = Convert.ToInt32(this.spinEdit_SegNum.EditValue);
                this.dynamicAnalyzeInfo.Height = Convert.ToDouble(this.spinEdit_Height.EditValue);

                this.dynamicViewShedAnalyzeTool.SetAnalyzeInfo(dynamicAnalyzeInfo);
                this.dynamicViewShedAnalyzeTool.Start();

                // Reverses the button states from path selection so a new path can be picked after
                // this run.
                this.simpleButton_SelPath.Enabled = true;
                this.simpleButton_Start.Enabled = false;
            }
        }
       
        /// <summary>
        /// 可视区颜色变化
        /// </summary>
        void colorSelectComboBox_VisibleClr_ColorChangedOnClick()
        {
            // Every change handler below follows the same steps: take the tool's current
            // parameters when GetAnalyzeInfo returns a positive count, change one field, push them
            // back and restart. If the tool's object is not a DynamicViewShedAnalyzeInfo, the cast
            // gives null and the change is skipped.
            if (isResponse)
            {
                TerrainAnalyzeInfo tdeInfo = null;
                if (this.dynamicViewShedAnalyzeTool.GetAnalyzeInfo(ref tdeInfo) > 0)
                {
                    // Adopting the tool's object keeps fields it may have changed itself, such as
                    // StartPos and ShowAnalyze, instead of overwriting them with this form's older
                    // copy.
                    this.dynamicAnalyzeInfo = tdeInfo as DynamicViewShedAnalyzeInfo;
                }

                if (this.dynamicAnalyzeInfo != null)
                {
                    this.dynamicAnalyzeInfo.ViewClr = this.colorSelectComboBox_VisibleClr.SelectColorNumber;
                    this.dynamicViewShedAnalyzeTool.SetAnalyzeInfo(dynamicAnalyzeInfo);
                    this.dynamicViewShedAnalyzeTool.Start();
                }
            }
        }

        /// <summary>
        /// 不可视区颜色变化
        /// </summary>
        void colorSelectComboBox_InvisibleClr_ColorChangedOnClick()
        {
            if (isResponse)
            {
                TerrainAnalyzeInfo tdeInfo = null;
                if (this.dynamicViewShedAnalyzeTool.GetAnalyzeInfo(ref tdeInfo) > 0)
                {
                    this.dynamicAnalyzeInfo = tdeInfo as DynamicViewShedAnalyzeInfo;
                }

                if (this.dynamicAnalyzeInfo != null)
                {
                    this.dynamicAnalyzeInfo.ShedClr = this.colorSelectComboBox_InvisibleClr.SelectColorNumber;
                    this.dynamicViewShedAnalyzeTool.SetAnalyzeInfo(dynamicAnalyzeInfo);
                    this.dynamicViewShedAnalyzeTool.Start();
                }
            }
        }

        /// <summary>
        /// 分段数值变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit_SegNum_EditValueChanged(object sender, EventArgs e)
        {
            if (isResponse)
            {
                TerrainAnalyzeInfo tdeInfo = null;
                if (this.dynamicViewShedAnalyzeTool.GetAnalyzeInfo(ref tdeInfo) > 0)
                {
                    this.dynamicAnalyzeInfo = tdeInfo as DynamicViewShedAnalyzeInfo;
                }

                if (this.dynamicAnalyzeInfo != null)
                {
                    // The designer sets this editor to whole numbers, so the Int32 conversion does
                    // not lose a fraction.
                    this.dynamicAnalyzeInfo.SegmentNum = Convert.ToInt32(this.spinEdit_SegNum.EditValue);
                    this.dynamicViewShedAnalyzeTool.SetAnalyzeInfo(dynamicAnalyzeInfo);
                    this.dynamicViewShedAnalyzeTool.Start();
                }
            }
        }

        /// <summary>
        /// 观察高度修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit_Height_EditValueChanged(object sender, EventArgs e)
        {
            if (isResponse)
            {
                TerrainAnalyzeInfo tdeInfo = null;
                if (this.dynamicViewShedAnalyzeTool.GetAnalyzeInfo(ref tdeInfo) > 0)
                {
                    this.dynamicAnalyzeInfo = tdeInfo as DynamicViewShedAnalyzeInfo;
                }

                if (this.dynamicAnalyzeInfo != null)
                {
                    // Values reaching here are already non-negative, because
                    // spinEdit_EditValueChanging rejects negative input.
                    this.dynamicAnalyzeInfo.Height = Convert.ToDouble(this.spinEdit_Height.EditValue);
                    this.dynamicViewShedAnalyzeTool.SetAnalyzeInfo(dynamicAnalyzeInfo);
                    this.dynamicViewShedAnalyzeTool.Start();
                }
            }
        }

        /// <summary>
        /// 视距修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit_SightDistance_EditValueChanged(object sender, EventArgs e)
        {
            if (isResponse)
            {
                TerrainAnalyzeInfo tdeInfo = null;
                if (this.dynamicViewShedAnalyzeTool.GetAnalyzeInfo(ref tdeInfo) > 0)
                {
                    this.dynamicAnalyzeInfo = tdeInfo as DynamicViewShedAnalyzeInfo;
                }

                if (this.dynamicAnalyzeInfo != null)
                {
                    this.dynamicAnalyzeInfo.SightDistance = Convert.ToDouble(this.spinEdit_SightDistance.EditValue);
                    this.dynamicViewShedAnalyzeTool.SetAnalyzeInfo(dynamicAnalyzeInfo);
                    this.dynamicViewShedAnalyzeTool.Start();
                }
            }
        }

        /// <summary>
        /// 视角修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit_ViewAngle_EditValueChanged(object sender, EventArgs e)
        {
            if (isResponse)
            {
                TerrainAnalyzeInfo tdeInfo = null;
                if (this.dynamicViewShedAnalyzeTool.GetAnalyzeInfo(ref tdeInfo) > 0)
                {
                    this.dynamicAnalyzeInfo = tdeInfo as DynamicViewShedAnalyzeInfo;
                }

                if (this.dynamicAnalyzeInfo != null)
                {
                    this.dynamicAnalyzeInfo.AngleOfView = Convert.ToDouble(this.spinEdit_ViewAngle.EditValue);
                    this.dynamicViewShedAnalyzeTool.SetAnalyzeInfo(dynamicAnalyzeInfo);
                    this.dynamicViewShedAnalyzeTool.Start();
                }
            }
        }

        /// <summary>
        /// 转动速度修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit_Speed_EditValueChanged(object sender, EventArgs e)
        {
            if (isResponse)
            {
                TerrainAnalyzeInfo tdeInfo = null;
                if (this.dynamicViewShedAnalyzeTool.GetAnalyzeInfo(ref tdeInfo) > 0)
                {
                    this.dynamicAnalyzeInfo = tdeInfo as DynamicViewShedAnalyzeInfo;
                }

                if (this.dynamicAnalyzeInfo != null)
                {
                    // The speed editor is limited to whole values from 1 to 20, but is stored as a
                    // double.
                    this.dynamicAnalyzeInfo.Speed = Convert.ToDouble(this.spinEdit_Speed.EditValue);
                    this.dynamicViewShedAnalyzeTool.SetAnalyzeInfo(dynamicAnalyzeInfo);
                    this.dynamicViewShedAnalyzeTool.Start();
                }
            }
        }
        #endregion

        /// <summary>
        /// 设置父窗口句柄
        /// </summary>
        /// <param name="handle"></param>
        public void SetParentHandle(IntPtr handle)
        {
            // Only stored here; it is used in FormClosing to give focus back to that window.
            _pHandle = handle;
        }



        /// <summary>
        /// 对话框关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DynamicViewShedAnalyzeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If no handle was set, or the handle does not belong to a control of this process,
            // focus is left to Windows.
            SetFocus(_pHandle);
        }
    }
}
