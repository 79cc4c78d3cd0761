/*
 * Runs a modal dialog that collects range-segment settings for a raster range theme. The
 * constructors read the minimum and maximum cell values from the data, and the two spin editors
 * keep segment count and segment width consistent with that range. Each EditValueChanging handler
 * checks typed input before it is accepted. Each EditValueChanged handler recomputes the other
 * editor, clearing isChanged around the write so the other handler does not recompute in turn. The
 * OK click copies the count and colour numbers into fields that callers read through the
 * properties once the dialog returns OK.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.UI.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 分段设置界面
    /// </summary>
    public partial class SectionsSet : DevExpress.XtraEditors.XtraForm
    {
        private int layerCount;
        private double layerSpace;
        private int startColorNo;
        private int endColorNo;
        private double maxValue;
        private double minValue;
        /// <summary>
        /// Upper bound that the count-changing handler accepts; it drops to 1 when the data has no
        /// spread between minimum and maximum.
        /// </summary>
        private int maxInfo = 255;// 设置最大值
        /// <summary>
        /// Re-entrancy guard: while false, both EditValueChanged handlers do nothing, so a value
        /// written by one handler does not trigger a recomputation in the other.
        /// </summary>
        private bool isChanged = true;
        /// <summary>
        /// Builds the dialog for a single raster layer, taking the range from the band that the
        /// theme names.
        /// </summary>
        public SectionsSet(RasterLayer rasLayer, RasRangeTheme rasRangeTheme,Guid sysLibGuid)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            #region 添加分级的内容

            if (rasLayer != null && rasRangeTheme != null)
            {
                IBasCls pData = rasLayer.GetData();
                RasterDataSet pRasData = pData as RasterDataSet;
                if (pRasData != null)
                {
                    RasterBand pRasBand = pRasData.GetRasterBand(rasRangeTheme.GetBandNo());
                    if (pRasBand != null)
                    {
                        // minValue and maxValue stay 0 if the data is not a RasterDataSet or the
                        // band is missing, so the range is then 0 and the count is limited to 1.
                        pRasBand.GetMinMaxCell(ref minValue, ref maxValue);
                    }
                }
                this.textEdit_Min.EditValue = minValue;
                this.textEdit_Max.EditValue = maxValue;
                this.spinEdit_LayerCount.EditValue = rasRangeTheme.GetItemCount();
                // With no spread, every segment would have zero width, so only one segment is
                // allowed.
                if (minValue == maxValue)
                {
                    maxInfo = 1;
                }
            }
            #endregion
            #region 色条初始化
            // Both colour boxes load the same library; the start and end entries default to
            // numbers 5 and 10.
            this.colorSelectComboBox_StartColor.Init(sysLibGuid, null, true);
            this.colorSelectComboBox_EndColor.Init(sysLibGuid, null, true);
            this.colorSelectComboBox_StartColor.SelectColorNumber = 5;
            this.colorSelectComboBox_EndColor.SelectColorNumber = 10;
            #endregion
        }
        /// <summary>
        /// Builds the dialog for a raster catalog, taking the range over the same band of every
        /// item.
        /// </summary>
        public SectionsSet(RasCatalogLayer rasLayer, RasRangeTheme rasRangeTheme, Guid sysLibGuid)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            #region 添加分级的内容

            if (rasLayer != null && rasRangeTheme != null)
            {
                IBasCls pData = rasLayer.GetData();
                RasterCatalog pRasData = pData as RasterCatalog;
                if (pRasData != null)
                {
                    int itemnum = pRasData.GetItemNum();
                    int bandNo = rasRangeTheme.GetBandNo();
                    // Makes the first band found seed min and max, so the initial 0 values are not
                    // compared against. For example, items spanning [10,20] and [5,15] give min 5
                    // and max 20.
                    bool hasValue = false;
                    // Catalog items are indexed from 1 to itemnum inclusive.
                    for (int i = 1; i <= itemnum; i++)
                    {
                        RasterDataSet tempRasData = pRasData.GetItem(i);
                        {
                            if (tempRasData != null)
                            {
                                RasterBand pRasBand = tempRasData.GetRasterBand(bandNo);
                                if (pRasBand != null)
                                {
                                    double tempmax = 0;
                                    double tempmin = 0;
                                    pRasBand.GetMinMaxCell(ref tempmin, ref tempmax);
                                    if (!hasValue || tempmax > maxValue)
                                    {
                                        maxValue = tempmax;
                                    }
                                    if (!hasValue || tempmin < minValue)
                                    {
                                        minValue = tempmin;
                                    }
                                    hasValue = true;
                                }
                            }
                        }
                    }

                    // Unlike the single-layer constructor, these fields are only filled when the
                    // data is a RasterCatalog.
                    this.textEdit_Min.EditValue = minValue;
                    this.textEdit_Max.EditValue = maxValue;
                    this.spinEdit_LayerCount.EditValue = rasRangeTheme.GetItemCount();
                    if (minValue == maxValue)
                    {
                        maxInfo = 1;
                    }
                }
            }
            #endregion
            #region 色条初始化
            this.colorSelectComboBox_StartColor.Init(sysLibGuid, null, true);
            this.colorSelectComboBox_EndColor.Init(sysLibGuid, null, true);
            this.colorSelectComboBox_StartColor.SelectColorNumber = 5;
            this.colorSelectComboBox_EndColor.SelectColorNumber = 10;
            #endregion
        }
        #region 参数
        /// <summary>
        /// 分段个数
        /// </summary>
        public int LayerCount
        {
            get { return layerCount; }
        }
        /// <summary>
        /// 起始色条
        /// </summary>
        public int StartColorNo
        {
            get { return startColorNo; }
        }
        /// <summary>
        /// 终止色条
        /// </summary>
        public int EndColorNo
        {
            get { return endColorNo; }
        }
        /// <summary>
        /// 最大值
        /// </summary>
        public double MaxValue
        {
            get { return maxValue; }
        }
        /// <summary>
        /// 最小值
        /// </summary>
        public double MinValue
        {
            get { return minValue; }
        }
        #endregion
        /// <summary>
        /// Keeps width equal to range divided by count. For example, min 0, max 100 and count 4
        /// give 25, passed through MyDecimal before being shown.
        /// </summary>
        private void spinEdit_LayerCount_EditValueChanged(object sender, EventArgs e)
        {
            if (isChanged)
            {
                layerCount = (int)spinEdit_LayerCount.Value;
                this.isChanged = false;
                spinEdit_LayerSpace.Value = new MyDecimal((this.maxValue - this.minValue) / layerCount).Value;
                this.isChanged = true;
            } 
        }

        /// <summary>
        /// Cancels an entry that cannot be converted to a number or lies outside 1 to maxInfo.
        /// </summary>
        private void spinEdit_LayerCount_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string value = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(value))
                {
                    bool error = false;
                    double myValue = 0;
                    try
                    {
                        // The entry is converted as a number, so "2.5" is checked as 2.5.
                        myValue = Convert.ToDouble(e.NewValue);
                    }
                    catch
                    {
                        error = true;
                    }
                    if (error)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (myValue > maxInfo || myValue < 1)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Derives the count from a new width, or restores the width from the current count when
        /// the width is not positive.
        /// </summary>
        private void spinEdit_LayerSpace_EditValueChanged(object sender, EventArgs e)
        {
            if (isChanged)
            {
                layerSpace = (double)spinEdit_LayerSpace.Value;
                if (layerSpace > 0)
                {
                    // The cast truncates: a range of 100 with width 30 gives 3 segments.
                    int layercount = (int)((maxValue - minValue) / layerSpace);
                    // Counts below the editor's maximum are written directly; otherwise the count
                    // is clamped and the width is recomputed so that the two still match.
                    if (layercount < spinEdit_LayerCount.Properties.MaxValue)
                    {
                        this.isChanged = false;
                        spinEdit_LayerCount.Value = layercount;
                        this.isChanged = true;
                    }
                    else
                    {
                        // The field is set first because the width calculation two lines below
                        // divides by it.
                        layerCount = (int)spinEdit_LayerCount.Properties.MaxValue;
                        this.isChanged = false;
                        spinEdit_LayerCount.Value = spinEdit_LayerCount.Properties.MaxValue;
                        spinEdit_LayerSpace.Value = new MyDecimal((this.maxValue - this.minValue) / layerCount).Value;
                        this.isChanged = true;
                    }
                }
                else
                {
                    // A non-positive width falls back to the width implied by the current count.
                    layerCount = (int)spinEdit_LayerCount.Value;
                    this.isChanged = false;
                    spinEdit_LayerSpace.Value = new MyDecimal((this.maxValue - this.minValue) / layerCount).Value;
                    this.isChanged = true;
                }
            }
        }

        /// <summary>
        /// Cancels an entry that fails conversion or is not positive.
        /// </summary>
        private void spinEdit_LayerSpace_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string value = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(value))
                {
                    bool error = false;
                    double myValue = 0;
                    try
                    {
                        // The dot is removed before conversion, so "0.5" is checked as 5 and
                        // "-0.5" as -5. Only the sign and the digits decide acceptance.
                        myValue = Convert.ToDouble(e.NewValue.ToString().Replace(".", string.Empty));
                    }
                    catch
                    {
                        error = true;
                    }
                    if (error)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (myValue <=0)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the final values from the controls rather than relying on the fields kept by the
        /// change handlers.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            layerCount = (int)spinEdit_LayerCount.Value;
            layerSpace = (double)spinEdit_LayerSpace.Value;
            startColorNo = colorSelectComboBox_StartColor.SelectColorNumber;
            endColorNo = colorSelectComboBox_EndColor.SelectColorNumber;
            // Setting DialogResult closes the modal dialog with OK; Cancel is handled by the
            // button's own DialogResult.
            DialogResult = DialogResult.OK;
        }
    }
}
