/*
 * Collects the settings for an overlay analysis of two feature-class layers, runs it through
 * SpatialAnalysis.OverLay into a newly created result class, and can add the result to the active
 * map. Load wires both layer combos to the form's document and selects their first items. Each
 * change of layer pair reopens both classes and rebuilds the list of allowed operations with
 * InitRegOptStyle, which also enables or disables OK. The checkbox, combo and text handlers copy
 * their values into private fields. OK_Click validates the inputs, reads those fields into an
 * OverlayOption, runs the analysis, and then either keeps the result or removes it.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoObjects;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.UI.Controls;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using Properties = RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public partial class OverLayerForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Map control whose ActiveMap receives the result layer when checkEdit5 is checked; m_doc
        /// is the document handed to both layer combos in Load.
        /// </summary>
        private RalteTec.GISControl.MapControl m_ctr;
        private RalteTec.GeoMap.Document m_doc;
        /// <summary>
        /// Output path from the save dialog, always set together with buttonEdit1.Text; OK_Click
        /// uses it to create the result class.
        /// </summary>
        private string url;
        /// <summary>
        /// CleanNode and ValidReg mirror checkEdit1 and checkEdit4 through their handlers and stay
        /// false until a box is toggled.
        /// </summary>
        private bool CleanNode;
        private bool ValidReg;
        /// <summary>
        /// Geometry type of the first layer, recorded each time that layer opens; it picks the
        /// save-dialog filter.
        /// </summary>
        private GeomType m_zdtype;

        #region 输入参数
        /// <summary>
        /// 容限，默认为0.0001
        /// </summary>
        private Double Tolerance = 0.0001;
        /// <summary>
        /// 裁剪平面点是否带间隔点标记，默认为true
        /// </summary>
        private bool LabelPnt = true;
        /// <summary>
        /// 属性重复时的处理方式，true表示处理后属性重复，false表示选择一个进行拷贝，默认为true
        /// </summary>
        private bool AttOptType = true;
        /// <summary>
        /// 空白信息处理方式，默认为“填充固定信息”
        /// </summary>
        private int InfoOptType = 2;
        /// <summary>
        /// 输入区域大小检查，默认合法
        /// </summary>
        private bool m_CheckTolerance = true;
        #endregion


        /// <summary>
        /// Only stores the document and map control; the layer lists are not filled until Load
        /// runs.
        /// </summary>
        public OverLayerForm(RalteTec.GeoMap.Document doc, RalteTec.GISControl.MapControl mapcontrol)
        {
            InitializeComponent();
            this.m_doc = doc;
            this.m_ctr = mapcontrol;
        }

        /// <summary>
        /// The filter and document are set before the handler is attached and the first item is
        /// selected, so the selection handler sees a populated list; while the second combo has no
        /// URL yet, the first handler's URL check skips the open.
        /// </summary>
        private void OverLayerForm_Load(object sender, System.EventArgs e)
        {
            //填充图层数据
            this.imageComboBoxEdit1.Filter = Properties.Resources.String_Sfcls6xFilter;
            this.imageComboBoxEdit1.Document = this.m_doc;
            this.imageComboBoxEdit1.SelectedIndexChanged += imageComboBoxEdit1_SelectedIndexChanged;
            this.imageComboBoxEdit1.SelectFirstItem();

            this.layerSelectComboBox1.Filter = Properties.Resources.String_Sfcls6xFilter;
            this.layerSelectComboBox1.Document = this.m_doc;
            this.layerSelectComboBox1.SelectedIndexChanged += layerSelectComboBox1_SelectedIndexChanged;
            this.layerSelectComboBox1.SelectFirstItem();
        }

        /// <summary>
        /// 选择图层，设置分析类型
        /// </summary>
        private void imageComboBoxEdit1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Both URLs are read because the allowed operations depend on the pair, not on one
            // layer.
            string zdurl = this.imageComboBoxEdit1.SelectedItemUrl;
            string bdurl = this.layerSelectComboBox1.SelectedItemUrl;
            if (zdurl != null && zdurl != "" && bdurl != null && bdurl != "")
            {
                SFeatureCls zdsf = new GeoDataBase.SFeatureCls();
                SFeatureCls bdsf = new GeoDataBase.SFeatureCls();
                zdurl = zdurl.ToLower().StartsWith("gdbp://") || zdurl.ToLower().StartsWith("file:///") ? zdurl : "file:///" + zdurl;
                bdurl = bdurl.ToLower().StartsWith("gdbp://") || bdurl.ToLower().StartsWith("file:///") ? bdurl : "file:///" + bdurl;
                // The second class is opened only if the first opened, and they are closed in
                // reverse order; if either open fails, the operation list from the previous pair
                // stays.
                if (zdsf.Open(zdurl))
                {
                    m_zdtype = zdsf.GeomType;
                    if (bdsf.Open(bdurl))
                    {
                        InitRegOptStyle(zdsf, bdsf);
                        bdsf.Close();
                    }
                    zdsf.Close();
                }
            }
            // Runs even when the URL check or open fails; the output filter depends on the first
            // layer's type, so a new path must be chosen before OK_Click passes its empty-path
            // check.
            this.buttonEdit1.Text = "";
            url = "";
        }

        /// <summary>
        /// 选择第二图层，设置分析类型
        /// </summary>
        private void layerSelectComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same steps as the first-layer handler, except that the chosen output path is kept.
            string zdurl = this.imageComboBoxEdit1.SelectedItemUrl;
            string bdurl = this.layerSelectComboBox1.SelectedItemUrl;
            if (zdurl != null && zdurl != "" && bdurl != null && bdurl != "")
            {
                SFeatureCls zdsf = new GeoDataBase.SFeatureCls();
                SFeatureCls bdsf = new GeoDataBase.SFeatureCls();
                zdurl = zdurl.ToLower().StartsWith("gdbp://") || zdurl.ToLower().StartsWith("file:///") ? zdurl : "file:///" + zdurl;
                bdurl = bdurl.ToLower().StartsWith("gdbp://") || bdurl.ToLower().StartsWith("file:///") ? bdurl : "file:///" + bdurl;
                if (zdsf.Open(zdurl))
                {
                    m_zdtype = zdsf.GeomType;
                    if (bdsf.Open(bdurl))
                    {
                        InitRegOptStyle(zdsf, bdsf);
                        bdsf.Close();
                    }
                    zdsf.Close();
                }
            }
        }

        /// <summary>
        /// Filters the save dialog by the first layer's geometry; any other type leaves the
        /// dialog's default filter, and existing names cannot be overwritten.
        /// </summary>
        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBSaveFileDialog savedlg = new GDBSaveFileDialog();
            savedlg.CanOverwrite = false;
            //设置保存的类型
            if (m_zdtype == GeomType.ePoint)
            {
                savedlg.Filter = Properties.Resources.String_Sfcls6xPntFilter;
            }
            else if (m_zdtype == GeomType.eLine)
            {
                savedlg.Filter = Properties.Resources.String_Sfcls6xLinFilter;
            }
            else if (m_zdtype == GeomType.eRegion)
            {
                savedlg.Filter = Properties.Resources.String_Sfcls6xRegFilter;
            }
            // Text and url change only when the dialog returns OK; cancelling keeps the previous
            // path.
            if (savedlg.ShowDialog() == DialogResult.OK)
            {
                this.buttonEdit1.Text = savedlg.FileName;
                url = savedlg.FileName;
            }
        }

        /// <summary>
        /// Tolerance changes only for parseable text: "0.5" sets 0.5, while "abc" or blank text
        /// keeps the previous value. Blank text is rejected separately in OK_Click.
        /// </summary>
        private void textEdit1_EditValueChanged(object sender, System.EventArgs e)
        {
            if (this.textEdit1.Text.ToString().Trim() != string.Empty)
            {
                double value;
                if (double.TryParse(this.textEdit1.Text.ToString(), out value))
                {
                    Tolerance = value;
                }
            }
        }

        /// <summary>
        /// These handlers copy check states into fields for OK_Click; checkEdit5 and checkEdit6 are
        /// not mirrored and are read directly there.
        /// </summary>
        void checkEdit1_CheckedChanged(object sender, System.EventArgs e)
        {
            CleanNode = this.checkEdit1.Checked;
        }

        void checkEdit2_CheckedChanged(object sender, System.EventArgs e)
        {
            LabelPnt = this.checkEdit2.Checked;
        }

        void checkEdit3_CheckedChanged(object sender, System.EventArgs e)
        {
            AttOptType = this.checkEdit3.Checked;
        }

        void checkEdit4_CheckedChanged(object sender, System.EventArgs e)
        {
            ValidReg = this.checkEdit4.Checked;
        }

        /// <summary>
        /// The raw index is stored; in OK_Click 0, 1 and 2 map to copy-first, copy-second and
        /// fill-info, and any other value leaves OverlayOption's own default.
        /// </summary>
        private void comboBoxEdit4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            InfoOptType = this.comboBoxEdit4.SelectedIndex;
        }

        /// <summary>
        /// Validation runs in order: output path, tolerance text, both layer URLs, opening both
        /// classes, tolerance range, second-layer features, result creation; each failure returns
        /// before the analysis runs.
        /// </summary>
        private void OK_Click(object sender, System.EventArgs e)
        {
            if (this.buttonEdit1.Text.ToString().Trim() == string.Empty)
            {
                XMessageBox.Information(Properties.Resources.String_SavePath);
                return;
            }
            if (this.textEdit1.Text.ToString().Trim() == string.Empty)
            {
                XMessageBox.Information(Properties.Resources.String_InputToleranceRadius);
                return;
            }

            string zdurl = this.imageComboBoxEdit1.SelectedItemUrl;
            string bdurl = this.layerSelectComboBox1.SelectedItemUrl;
            if (zdurl == null || zdurl == "")
            {
                XMessageBox.Information(Properties.Resources.String_InputLayerFrtNullSelect);
                return;
            }
            if (bdurl == null || bdurl == "")
            {
                XMessageBox.Information(Properties.Resources.String_InputLayerSndNullSelect);
                return;
            }

            GeoDataBase.SFeatureCls zdsf = new GeoDataBase.SFeatureCls();
            GeoDataBase.SFeatureCls bdsf = new GeoDataBase.SFeatureCls();
            zdurl = zdurl.ToLower().StartsWith("gdbp://") || zdurl.ToLower().StartsWith("file:///") ? zdurl : "file:///" + zdurl;
            bdurl = bdurl.ToLower().StartsWith("gdbp://") || bdurl.ToLower().StartsWith("file:///") ? bdurl : "file:///" + bdurl;
            // A failed first open returns without a message; a failed second open closes the first
            // class before returning.
            if (!zdsf.Open(zdurl))
            {
                return;
            }
            if (!bdsf.Open(bdurl))
            {
                zdsf.Close();
                return;
            }

            //在判断第一图层的包围框之前，判断公差是否合法
            if (m_CheckTolerance)
            {
                // A null range is treated as an empty first layer, but this is checked only while
                // the tolerance check is on.
                RalteTec.GeoObjects.Geometry.Rect zdrect = zdsf.Range;
                if (zdrect == null)
                {
                    XMessageBox.Information(Properties.Resources.String_InputLayerFrtDataNullCheck);
                    zdsf.Close();
                    bdsf.Close();
                    return;
                }

                double rectdis1 = zdrect.XMax - zdrect.XMin;
                double rectdis2 = zdrect.YMax - zdrect.YMin;

                double dis = rectdis1 > rectdis2 ? rectdis2 : rectdis1;

                double Coefficient = dis / 10000.0;//系数

                if (Coefficient < 0.1)
                {
                    if (Tolerance > 1 | Tolerance < 0.000001)
                    {
                        zdsf.Close();
                        bdsf.Close();
                        // Both classes are closed before the prompt and OK must be pressed again.
                        // Yes writes the suggested value into the field and text box. No turns the
                        // check off for the rest of this form's life, so the next OK skips it.
                        if (XMessageBox.QuestionEx(Properties.Resources.String_ToleranceNotInScope + "0.0001" + Properties.Resources.String_ToOperate) == DialogResult.Yes)
                        {
                            Tolerance = 0.0001;
                            this.textEdit1.Text = "0.0001";
                            this.textEdit1.Focus();
                            return;
                        }
                        else
                        {
                            m_CheckTolerance = false;
                            this.textEdit1.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    if (Tolerance > 1000 | Tolerance < 0.01)
                    {
                        zdsf.Close();
                        bdsf.Close();
                        if (XMessageBox.QuestionEx(Properties.Resources.String_ToleranceNotInScope + "0.1" + Properties.Resources.String_ToOperate) == DialogResult.Yes)
                        {
                            Tolerance = 0.1;
                            this.textEdit1.Text = "0.1";
                            this.textEdit1.Focus();
                            return;
                        }
                        else
                        {
                            m_CheckTolerance = false;
                            this.textEdit1.Focus();
                            return;
                        }
                    }

                }
            }

            // An empty second layer is rejected; the first layer's emptiness is judged only
            // through its range above.
            if (bdsf.Count == 0)
            {
                XMessageBox.Information(Properties.Resources.String_InputLayerSndDataNullCheck);
                zdsf.Close();
                bdsf.Close();
                return;
            }

            #region 创建分析结果图层

            int ClsID = 0;
            GeoDataBase.SFeatureCls resultsf = new GeoDataBase.SFeatureCls();
            //创建分析结果的要素类
            if (url.ToLower().StartsWith("gdbp://"))
            {
                ClsID = resultsf.Create(url, zdsf.GeomType);
                if (ClsID <= 0)
                {
                    XMessageBox.Information(Properties.Resources.String_FailedToCreateSFCls);
                    zdsf.Close();
                    bdsf.Close();
                    return;
                }
            }
            else
            {
                if (zdsf.URL.ToLower().StartsWith("file:///") && bdsf.URL.ToLower().StartsWith("file:///"))//只有在两个输入文件都是6X文件的情况下才可以生成结果文件
                {
                    ClsID = resultsf.Create("file:///" + url, zdsf.GeomType);
                    if (ClsID <= 0)
                    {
                        XMessageBox.Information(Properties.Resources.String_FailCreate6xFile);
                        zdsf.Close();
                        bdsf.Close();
                        return;
                    }
                }
                else
                {
                    XMessageBox.Information(Properties.Resources.String_DifferType);
                    zdsf.Close();
                    bdsf.Close();
                    return;
                }
            }

            #endregion

            RalteTec.Analysis.SpatialAnalysis.OverlayOption overlayoption = new RalteTec.Analysis.SpatialAnalysis.OverlayOption();

            // The selected text is compared against the resource strings that InitRegOptStyle
            // inserted; if none match, OverlayType keeps its default.
            string itemvalue = ((string)(((this.comboBoxEdit3.Properties.Items[this.comboBoxEdit3.SelectedIndex]))));
            if (itemvalue == Properties.Resources.String_UniteOper)
            {
                overlayoption.OverlayType = Analysis.SpatialAnalysis.OverlayType.eUnit;
            }
            else if (itemvalue == Properties.Resources.String_IntersectOper)
            {
                overlayoption.OverlayType = Analysis.SpatialAnalysis.OverlayType.eIntersect;
            }
            else if (itemvalue == Properties.Resources.String_SubtractOper)
            {
                overlayoption.OverlayType = Analysis.SpatialAnalysis.OverlayType.eErase;
            }
            else if (itemvalue == Properties.Resources.String_DiscriminateOper)
            {
                overlayoption.OverlayType = Analysis.SpatialAnalysis.OverlayType.eIdentity;
            }
            else if (itemvalue == Properties.Resources.String_SymmetricDiffOper)
            {
                overlayoption.OverlayType = Analysis.SpatialAnalysis.OverlayType.eSymDiff;
            }
            else if (itemvalue == Properties.Resources.String_RegionsUpdate)
            {
                overlayoption.OverlayType = Analysis.SpatialAnalysis.OverlayType.eUpdate;
            }

            switch (InfoOptType)
            {
                case 0://拷贝第一图层
                    overlayoption.InfoOptType = OverlayInfoOptType.eCpLayer1;
                    break;
                case 1://拷贝第二图层
                    overlayoption.InfoOptType = OverlayInfoOptType.eCpLayer2;
                    break;
                case 2://填充固定信息
                    overlayoption.InfoOptType = OverlayInfoOptType.eFillInfo;
                    break;
            }

            overlayoption.CleanNode = CleanNode;
            overlayoption.LabelPnt = LabelPnt;

            // AttOptType true gives eRepeat and false gives eOneSel; checkEdit6 then overrides
            // both with eRepmerge.
            if (AttOptType)
            {
                overlayoption.AttOptType = OverlayAttOptType.eRepeat;
            }
            else
            {
                overlayoption.AttOptType = OverlayAttOptType.eOneSel;
            }


            //两两属性合成
            if (this.checkEdit6.Checked)
            {
                overlayoption.AttOptType = OverlayAttOptType.eRepmerge;
            }
            
            overlayoption.ValidReg = ValidReg;

            RalteTec.Analysis.SpatialAnalysis.SpatialAnalysis spctl = new RalteTec.Analysis.SpatialAnalysis.SpatialAnalysis();
            spctl.Tolerance = Tolerance;

            // The start time is kept for the elapsed time logged at the end, after a start entry
            // is written under the overlay-analysis key.
            DateTime bf = System.DateTime.Now;
            TimeSpan NowT = new TimeSpan(bf.Ticks);
            InitPlugin.SetKeyValue(Properties.Resources.String_OverlayAnalyse, "[" + Properties.Resources.String_OverlayAnalyse + "]:" + System.DateTime.Now.ToString() + ":" + Properties.Resources.String_BeginOverLayerAnalyses + "\r\n");

            //叠加分析
            bool isResult = spctl.OverLay(zdsf, bdsf, resultsf, overlayoption);
            // The URL is read before any Close, because both the success and the failure branch
            // need it afterwards.
            string InfoUrl = resultsf.URL;

            if (isResult)
            {
                // The result takes the first layer's spatial reference and scales, then is closed
                // before any map layer reconnects to it by URL.
                resultsf.SrID = zdsf.SrID;
                resultsf.ScaleX = zdsf.ScaleX;
                resultsf.ScaleY = zdsf.ScaleY;
                resultsf.Close();

                if (checkEdit5.Checked)
                {
                    if (InfoUrl.ToLower().StartsWith("gdbp://"))
                    {

                        VectorLayer vl = new VectorLayer(VectorLayerType.eSFCls);
                        vl.URL = InfoUrl;
                        vl.Name = InfoUrl.Substring(InfoUrl.LastIndexOf('/') + 1);
                        if (vl.ConnectData())
                        {
                            this.m_ctr.ActiveMap.Append(vl);
                        }
                    }
                    else if (InfoUrl.ToLower().StartsWith("file:///"))
                    {
                        FileLayer6x f = new RalteTec.GeoMap.FileLayer6x();
                        f.URL = InfoUrl;
                        f.Name = InfoUrl.Substring(InfoUrl.LastIndexOf('\\') + 1);
                        if (f.ConnectData())
                        {
                            this.m_ctr.ActiveMap.Append(f);
                        }
                    }
                }

            }
            else
            {
                if (InfoUrl.ToLower().StartsWith("gdbp://"))
                {
                    // The class id and database URL are read before Close; the database is then
                    // reopened by URL to remove the partially written class.
                    int oid = resultsf.ClsID;
                    string gdburl = resultsf.GDataBase.URL;
                    resultsf.Close();
                    GeoDataBase.DataBase gdb = GeoDataBase.DataBase.OpenByURL(gdburl);
                    if (gdb != null)
                    {
                        GeoDataBase.SFeatureCls.Remove(gdb, oid);
                        gdb.Close();
                    }
                }
                else if (InfoUrl.ToLower().StartsWith("file:///"))
                {
                    // The file branch deletes the name taken after the last '/' and the same name
                    // with "~" appended, each only if File.Exists finds it.
                    resultsf.Close();
                    string filename = InfoUrl.Substring(InfoUrl.LastIndexOf("/") + 1);
                    if (System.IO.File.Exists(filename))
                    {
                        System.IO.File.Delete(filename);
                    }
                    if (System.IO.File.Exists(filename + "~"))
                    {
                        System.IO.File.Delete(filename + "~");
                    }
                }
                XMessageBox.Information(Properties.Resources.String_FailOverLayerAnalyses);
            }

            // Both inputs are closed on success and failure alike. Duration makes the elapsed time
            // non-negative for FormatTime, and the dialog closes with OK even after a failed
            // analysis.
            zdsf.Close();
            bdsf.Close();
            DateTime ff = System.DateTime.Now;
            TimeSpan NowT1 = new TimeSpan(ff.Ticks);
            TimeSpan ts = NowT1.Subtract(NowT).Duration();
            string SumTime = InitPlugin.FormatTime(ts);
            InitPlugin.SetKeyValue(Properties.Resources.String_OverlayAnalyse, "[" + Properties.Resources.String_OverlayAnalyse + "]:" + System.DateTime.Now.ToString() + ":" + Properties.Resources.String_FinishOverLayerAnalysesSumTime + SumTime + "\r\n");
            this.DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// Cancle also has DialogResult.Cancel set in the designer and is the form's CancelButton,
        /// so Esc does the same.
        /// </summary>
        private void Cancle_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 根据图层类型初始化叠加分析类型

        /// <summary>
        /// Rebuilds the operation list for the (first, second) geometry pair: point-line gives
        /// intersect; point-region and region-point give intersect and subtract; region-line gives
        /// intersect; line-region gives union, intersect, subtract and identify; region-region adds
        /// symmetric difference and update. Any other pair, such as line-line, gives an empty list.
        /// </summary>
        private void InitRegOptStyle(SFeatureCls zdsf, SFeatureCls bdsf)
        {
            //清除选项
            this.comboBoxEdit3.Properties.Items.Clear();
            // Clears the shown text so an operation from the previous pair does not stay visible
            // once the items are replaced.
            this.comboBoxEdit3.Text = "";
            if (zdsf.GeomType == GeomType.ePoint && bdsf.GeomType == GeomType.eLine)
            {
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_IntersectOper);
            }

            if (zdsf.GeomType == GeomType.ePoint && bdsf.GeomType == GeomType.eRegion)
            {
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_IntersectOper);
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_SubtractOper);
            }

            if (zdsf.GeomType == GeomType.eLine && bdsf.GeomType == GeomType.eRegion)
            {
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_UniteOper);
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_IntersectOper);
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_SubtractOper);
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_DiscriminateOper);
            }

            if (zdsf.GeomType == GeomType.eRegion && bdsf.GeomType == GeomType.ePoint)
            {
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_IntersectOper);
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_SubtractOper);
            }

            if (zdsf.GeomType == GeomType.eRegion && bdsf.GeomType == GeomType.eLine)
            {
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_IntersectOper);
            }

            if (zdsf.GeomType == GeomType.eRegion && bdsf.GeomType == GeomType.eRegion)
            {
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_UniteOper);
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_IntersectOper);
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_SubtractOper);
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_DiscriminateOper);
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_SymmetricDiffOper);
                this.comboBoxEdit3.Properties.Items.Add(Properties.Resources.String_RegionsUpdate);
            }

            // The first allowed operation is shown by setting Text, and OK is enabled only when at
            // least one operation exists for this pair.
            if (this.comboBoxEdit3.Properties.Items.Count != 0)
            {
                this.comboBoxEdit3.Text = ((string)(((this.comboBoxEdit3.Properties.Items[0]))));
                this.OK.Enabled = true;
            }
            else
            {
                this.OK.Enabled = false;
            }
        }

        #endregion
    }
}
