/*
 * Hosts the map frame and decoration settings panel. Init receives the spatial reference, range,
 * unit, scale and a standard-sheet flag, and then either keeps the current decoration or rebuilds
 * it from defaults or from a template file through InitControls. InitControls turns the
 * decoration's CommonDecorationInfo into an XML parameter document for the embedded
 * ParamEditControl and hands the decoration to the DecorationListControl. Save reads the edited
 * XML back into the same info object through SetFrameParam, so the element and attribute names
 * filled by GetFrameParamXml and its helpers must match the ones read by SetFrameParam. The tfh
 * strings are shared state: InitTfh computes them and SetTfh writes them into decorations, so
 * InitTfh must run first whenever range or scale changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;
using System.IO;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图廓参数控件
    /// </summary>
    public partial class MapFrameParamControl : UserControl
    {
        public MapFrameParamControl()
        {
            InitializeComponent();

            // Both child controls are created here but only placed into their group panels by the
            // Load handler, so Init and InitControls can already use them before the control is
            // shown.
            frameControl = new ParamEditControl();
            decorationsCotrol = new DecorationListControl();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(SRefData srs, Rect range, SRefLenUnit rangeUnit, int nScale, bool bStd)
        {
            if (sRefData == null)
                sRefData = new SRefData();
            // On the first call range is still null, and a fresh Rect lets the corner comparison
            // below run without a null dereference.
            if (this.range == null)
                this.range = new Rect();

            sRefData = srs;

            // Unit and all four corners are compared exactly, so any difference marks the range as
            // changed. For example, identical corners with the unit switched from meters to
            // degrees still gives bRangeChanged true.
            bool bRangeChanged = !(this.rangeUnit == rangeUnit && this.range.XMin.CompareTo(range.XMin) == 0 && this.range.YMin.CompareTo(range.YMin) == 0
                && this.range.XMax.CompareTo(range.XMax) == 0 && this.range.YMax.CompareTo(range.YMax) == 0);

            // scale starts at 0, so the first call with any non-zero scale counts as a scale
            // change.
            bool bScaleChanged = !(scale == nScale);
            this.range = range;
            this.rangeUnit = rangeUnit;
            scale = nScale;
            this.isStd = bStd;

            // The decoration receives the new parameters on every call, even when nothing changed;
            // only the rebuild below depends on the change flags.
            commonMapDecoration.Init(sRefData, this.range, this.rangeUnit, scale);
            if (bRangeChanged || bScaleChanged)
            {
                InitTfh();
                // The current decoration is kept, with only the tfh texts and the decoration list
                // refreshed, when a user template is active or only the range moved. A scale
                // change under the system default reloads defaults for the new scale. For example,
                // 25000 to 50000 without a template calls InitControls(null), while a moved range
                // at the same scale keeps the decoration. The frame control is not re-initialized
                // on the keep path.
                if (isUserTemplate || !bScaleChanged)
                {
                    // If EnterSuperMode yields nothing to keep, the code falls back to rebuilding
                    // from defaults as well.
                    if (commonMapDecoration.EnterSuperMode() != null)
                    {
                        SetTfh();
                        decorationsCotrol.Init(commonMapDecoration);
                    }
                    else
                        InitControls(null);
                }
                else
                    InitControls(null);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            // The info object is modified in place and handed back through SetInfo; when GetInfo
            // returns null, nothing is saved.
            CommonDecorationInfo renderInfo = commonMapDecoration.GetInfo();

            if (renderInfo != null)
            {
                // Output flags from the decoration list are applied first. Frame parameters are
                // applied only when the frame control reports edits, so an untouched frame control
                // leaves margin, grid and coordinate values as they were.
                decorationsCotrol.ModifyOutFlags(renderInfo);
                if (frameControl.IsChanged())
                {
                    SetFrameParam(renderInfo, frameControl.Save());
                }

                commonMapDecoration.SetInfo(renderInfo);
            }
        }

        /// <summary>
        /// 装饰组件
        /// </summary>
        public CommonMapDecoration MapDecoration
        {
            // Exposes the same instance that Init and the template handlers keep reconfiguring, so
            // a caller holding it sees later changes.
            get { return commonMapDecoration; }
        }

        /// <summary>
        /// 初始化图名号信息
        /// </summary>
        private void InitTfh()
        {
            // Only standard sheets in degree units are computed here; otherwise the fields keep
            // their previous values, which start empty.
            if (isStd && rangeUnit == SRefLenUnit.SRDU_Degree)
            {
                // All nine strings are cleared before the scale check, so an unsupported scale
                // leaves them empty rather than holding values from an earlier range.
                tfh = "";
                tfhLeftBottom = "";
                tfhLeftCenter = "";
                tfhLeftTop = "";
                tfhCenterTop = "";
                tfhRightTop = "";
                tfhRightCenter = "";
                tfhRightBottom = "";
                tfhCenterBottom = "";
                ScaleType scaleType = new ScaleType();
                // Only the eight listed scales map to a ScaleType. For example, 25000 gives
                // GST_2500, while 30000 hits default and returns with every string still empty.
                switch (scale)
                {
                    case 5000:
                        scaleType = ScaleType.GST_500;
                        break;
                    case 10000:
                        scaleType = ScaleType.GST_1000;
                        break;
                    case 25000:
                        scaleType = ScaleType.GST_2500;
                        break;
                    case 50000:
                        scaleType = ScaleType.GST_5000;
                        break;
                    case 100000:
                        scaleType = ScaleType.GST_10000;
                        break;
                    case 250000:
                        scaleType = ScaleType.GST_25000;
                        break;
                    case 500000:
                        scaleType = ScaleType.GST_50000;
                        break;
                    case 1000000:
                        scaleType = ScaleType.GST_100000;
                        break;
                    default:
                        return;
                }
                // Each string comes from one corner of range plus two boolean flags passed to
                // CalFrmNoByLonLat, and the corner and flag pair per position is fixed below. For
                // example, tfhRightTop uses (XMax, YMax, true, true) and tfhLeftBottom uses (XMin,
                // YMin, false, false).
                tfh = FrmNoUtility.CalFrmNoByLonLat(range.XMin, range.YMin, scaleType, true, true);
                tfhLeftBottom = FrmNoUtility.CalFrmNoByLonLat(range.XMin, range.YMin, scaleType, false, false);
                tfhLeftCenter = FrmNoUtility.CalFrmNoByLonLat(range.XMin, range.YMin, scaleType, false, true);
                tfhLeftTop = FrmNoUtility.CalFrmNoByLonLat(range.XMin, range.YMax, scaleType, false, true);
                tfhCenterTop = FrmNoUtility.CalFrmNoByLonLat(range.XMin, range.YMax, scaleType, true, true);
                tfhRightTop = FrmNoUtility.CalFrmNoByLonLat(range.XMax, range.YMax, scaleType, true, true);
                tfhRightCenter = FrmNoUtility.CalFrmNoByLonLat(range.XMax, range.YMin, scaleType, true, true);
                tfhRightBottom = FrmNoUtility.CalFrmNoByLonLat(range.XMax, range.YMin, scaleType, true, false);
                tfhCenterBottom = FrmNoUtility.CalFrmNoByLonLat(range.XMin, range.YMin, scaleType, true, false);
            }
        }

        /// <summary>
        /// 设置图名号
        /// </summary>
        private void SetTfh()
        {
            // Non-standard maps keep their subtitle and link table text untouched.
            if (isStd && commonMapDecoration != null)
            {
                MapDecoration mapDecoration = commonMapDecoration.EnterSuperMode();
                if (mapDecoration != null)
                {
                    // Decorations are looked up by name. A missing entry or one of another type
                    // gives null through as, and that part is skipped.
                    DecorationText decorationText = mapDecoration.Get("副标题") as DecorationText;
                    string strText;
                    if (decorationText != null)
                    {
                        strText = decorationText.GetText();
                        // The comparison ignores spaces and case, so "A 1" against "a1" counts as
                        // equal and the text is not rewritten.
                        if (string.Compare(strText.Replace(" ", ""), tfh.Replace(" ", ""), true) != 0)
                        {
                            decorationText.SetText(tfh);
                        }
                    }

                    DecorationLinkTable decorationLinkTable = mapDecoration.Get("接图表") as DecorationLinkTable;
                    if (decorationLinkTable != null)
                    {
                        // Slot layout: 0 left bottom, 1 center bottom, 2 right bottom, 3 left
                        // center, 4 right center, 5 left top, 6 center top, 7 right top.
                        string[] linkItems = new string[8];

                        //获取原有的值
                        linkItems[0] = decorationLinkTable.GetText(0);
                        linkItems[1] = decorationLinkTable.GetText(1);
                        linkItems[2] = decorationLinkTable.GetText(2);
                        linkItems[3] = decorationLinkTable.GetText(3);
                        linkItems[4] = decorationLinkTable.GetText(4);
                        linkItems[5] = decorationLinkTable.GetText(5);
                        linkItems[6] = decorationLinkTable.GetText(6);
                        linkItems[7] = decorationLinkTable.GetText(7);

                        // Each slot keeps its existing text when it matches the computed value
                        // ignoring spaces and case; otherwise it takes the computed value.
                        if (string.Compare(linkItems[0].Replace(" ", ""), tfhLeftBottom.Replace(" ", ""), true) != 0)
                            linkItems[0] = tfhLeftBottom;

                        if (string.Compare(linkItems[1].Replace(" ", ""), tfhCenterBottom.Replace(" ", ""), true) != 0)
                            linkItems[1] = tfhCenterBottom;

                        if (string.Compare(linkItems[2].Replace(" ", ""), tfhRightBottom.Replace(" ", ""), true) != 0)
                            linkItems[2] = tfhRightBottom;

                        if (string.Compare(linkItems[3].Replace(" ", ""), tfhLeftCenter.Replace(" ", ""), true) != 0)
                            linkItems[3] = tfhLeftCenter;

                        if (string.Compare(linkItems[4].Replace(" ", ""), tfhRightCenter.Replace(" ", ""), true) != 0)
                            linkItems[4] = tfhRightCenter;

                        if (string.Compare(linkItems[5].Replace(" ", ""), tfhLeftTop.Replace(" ", ""), true) != 0)
                            linkItems[5] = tfhLeftTop;

                        if (string.Compare(linkItems[6].Replace(" ", ""), tfhCenterTop.Replace(" ", ""), true) != 0)
                            linkItems[6] = tfhCenterTop;

                        if (string.Compare(linkItems[7].Replace(" ", ""), tfhRightTop.Replace(" ", ""), true) != 0)
                            linkItems[7] = tfhRightTop;

                        // SetText is always called, even when no slot changed. The slots are
                        // passed in the order 5,6,7,3,4,0,1,2, which is the top row first, then
                        // the left and right center, then the bottom row.
                        decorationLinkTable.SetText(linkItems[5], linkItems[6], linkItems[7], linkItems[3], linkItems[4],
                            linkItems[0], linkItems[1], linkItems[2]);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls(string strTemplateFile)
        {
            // Stays null when nothing usable is found, and the method then returns without
            // touching either child control.
            CommonDecorationInfo defaultRelativeInfo = null;

            // A given, existing template file replaces the decoration; a null or missing path
            // falls back to the defaults for the current scale.
            if (strTemplateFile != null && File.Exists(strTemplateFile))
            {
                // 加载模板
                XmlDocument document = new XmlDocument();
                // With a null resolver, external DTDs and entities referenced by the template file
                // are not fetched.
                document.XmlResolver = null;
                // A load failure is swallowed. The document then stays empty, and the result of
                // FromXML on its empty InnerXml decides whether any info is taken.
                try
                {
                    document.Load(strTemplateFile);
                }
                catch
                {

                }
                if (commonMapDecoration.FromXML(document.InnerXml))
                {
                    defaultRelativeInfo = commonMapDecoration.GetInfo();
                }
            }
            else
            {
                // Defaults depend only on scale, so a scale change under the system default yields
                // a different parameter set.
                defaultRelativeInfo = commonMapDecoration.GetDefaultInfo(scale);
                if (defaultRelativeInfo == null)
                    return;
            }

            // Catches the template path when FromXML fails or GetInfo returns null.
            if (defaultRelativeInfo == null)
                return;

            // 初始化图廓控件
            string frameParamXml = GetFrameParamXml(defaultRelativeInfo);

            // 样式str
            string xmlStr = "";
            try
            {
                // The edit style comes from the global system config directory. A missing or
                // malformed file is only logged, and an empty style string is passed on.
                string fileName = Path.Combine(EnvConfig.GetConfigDirectory(SysConfigDirType.CFG_Dir_GlobSys),
                                               "MapFrameEditStyle.xml");
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                xmlStr = doc.OuterXml;
            }
            catch (System.Exception ex)
            {
                Console.Write(ex.ToString());
            }

            SystemLibrary systemLibrary = null;
            // The decoration named "图框" supplies the Guid of its symbol library. Without it, a
            // null library is passed to the frame control.
            DecorationMapFrame mapFrame = (DecorationMapFrame)commonMapDecoration.EnterSuperMode().Get("图框");
            if (mapFrame != null)
            {
                systemLibrary = GetLibrary(mapFrame.GetSystemLib());
            }

            // The frame control gets the parameter XML, the style XML and the library together;
            // Save later reads its edited XML back through SetFrameParam.
            frameControl.Init(frameParamXml, xmlStr, systemLibrary);

            // 初始化图名号
            SetTfh();

            // 初始化装饰控件
            decorationsCotrol.Init(commonMapDecoration);
        }

        /// <summary>
        /// 获取装饰参数XML
        /// </summary>
        private string GetFrameParamXml(CommonDecorationInfo commonInfo)
        {
            // GetFrameParamXml fills the MapFrameParam.xml template from the global config
            // directory. Elements absent from the template are skipped silently, and any
            // exception, such as a missing file, returns an empty string.
            try
            {
                string fileName = Path.Combine(EnvConfig.GetConfigDirectory(SysConfigDirType.CFG_Dir_GlobSys),
                                  "MapFrameParam.xml");
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);

                // 有几条图廓线
                short marginNum = 3;

                // Counts trailing zero margins from index 2 downward. Margin {1,2,0} gives 2,
                // {1,0,2} gives 3 because the scan stops at the first non-zero, and {0,0,0} gives
                // 0.
                short i = 0;
                for (i = 2; i >= 0; --i)
                {
                    if (commonInfo.Margin[i] == 0)
                        marginNum--;
                    else
                        break;
                }

                SerializeChildValue(marginNum, doc.DocumentElement, "MarginNum");
                // Element names are 1-based, as in Margin1 and MarginInfo1_width. MarginType is a
                // single element, so each pass overwrites it, and it ends up holding
                // MarginInfo[2].Type.
                for (i = 0; i < 3; i++)
                {
                    SerializeChildValue(commonInfo.Margin[i], doc.DocumentElement, string.Format("Margin{0}", i + 1));
                    SerializeChildValue(commonInfo.MarginInfo[i].Type, doc.DocumentElement, "MarginType");
                    SerializeChildValue(commonInfo.MarginInfo[i].Width, doc.DocumentElement,
                                        string.Format("MarginInfo{0}_width", i + 1));
                    SerializeChildValue(commonInfo.MarginInfo[i].Color, doc.DocumentElement,
                                        string.Format("MarginInfo{0}_color", i + 1));
                }

                SerializeChildValue(commonInfo.MarginDistIn, doc.DocumentElement, "MarginDistIn");
                SerializeChildValue(commonInfo.MarginDistOut, doc.DocumentElement, "MarginDistOut");

                SerializeChildValue(commonInfo.MarginMove, doc.DocumentElement, "MarginMove");
                SerializeChildValue(commonInfo.MarginRotate, doc.DocumentElement, "MarginRotate");

                SerializeChildValue(commonInfo.MarginCornerLine, doc.DocumentElement, "MarginCornerLine");
                SerializeChildValue(commonInfo.MarginCornerNote, doc.DocumentElement, "MarginCornerNote");
                // Text annotation settings go into attributes of their element rather than its
                // inner text; see SerializeChildAnnInfo.
                SerializeChildAnnInfo(commonInfo.GetMarginCornerNoteInfo(), doc.DocumentElement, "MarginCornerNoteInfo");

                SerializeChildValue(commonInfo.GridType, doc.DocumentElement, "GridType");
                SerializeChildValue(commonInfo.GridXy, doc.DocumentElement, "GridXy");
                SerializeChildValue(commonInfo.GridDx, doc.DocumentElement, "GridDx");
                SerializeChildValue(commonInfo.GridDy, doc.DocumentElement, "GridDy");
                SerializeChildValue(commonInfo.GridNx, doc.DocumentElement, "GridNx");
                SerializeChildValue(commonInfo.GridNy, doc.DocumentElement, "GridNy");

                SerializeChildValue(commonInfo.GridLine, doc.DocumentElement, "GridLine");
                SerializeChildValue(commonInfo.GridLineEx, doc.DocumentElement, "GridLineEx");
                SerializeChildValue(commonInfo.GridLineWid, doc.DocumentElement, "GridLineWid");
                SerializeChildValue(commonInfo.GridLineClr, doc.DocumentElement, "GridLineClr");
                SerializeChildValue(commonInfo.GridCrossLineLen, doc.DocumentElement, "GridCrossLineLen");

                SerializeChildValue(commonInfo.Graduate, doc.DocumentElement, "Graduate");
                SerializeChildValue(commonInfo.GraduateLen, doc.DocumentElement, "GraduateLen");

                SerializeChildValue(commonInfo.Coord, doc.DocumentElement, "Coord");
                SerializeChildValue(commonInfo.CoordDigitX, doc.DocumentElement, "CoordDigitX");
                SerializeChildValue(commonInfo.CoordDigitY, doc.DocumentElement, "CoordDigitY");
                SerializeChildAnnInfo(commonInfo.GetCoordInfo(), doc.DocumentElement, "CoordInfo");
                SerializeChildAnnInfo(commonInfo.GetCoordKmInfo(), doc.DocumentElement, "CoordKmInfo");
                SerializeChildAnnInfo(commonInfo.GetCoordZoneInfo(), doc.DocumentElement, "CoordZoneInfo");

                // The template is returned with its filled values, so any extra elements it
                // contains pass through to the frame control unchanged.
                return doc.OuterXml;
            }
            catch (System.Exception ex)
            {
                Console.Write(ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// 从XML中得到图廓参数
        /// </summary>
        private void SetFrameParam(CommonDecorationInfo commonInfo, string strFrameParamXml)
        {
            // A null info or null XML leaves everything unchanged.
            if (commonInfo == null || strFrameParamXml == null)
                return;

            try
            {
                XmlDocument doc = new XmlDocument();
                // Malformed XML is caught before any field changes. A conversion error partway
                // through stops the loop, but the fields already read keep their new values.
                doc.LoadXml(strFrameParamXml);

                for (short i = 0; i < 3; ++i)
                {
                    DeserializeChildValue(ref commonInfo.Margin[i], doc.DocumentElement, string.Format("Margin{0}", i + 1));
                    // Every pass reads the same MarginType element, so all three MarginInfo
                    // entries receive one type value.
                    DeserializeChildValue(ref commonInfo.MarginInfo[i].Type, doc.DocumentElement, "MarginType");
                    DeserializeChildValue(ref commonInfo.MarginInfo[i].Width, doc.DocumentElement, string.Format("MarginInfo{0}_width", i + 1));
                    DeserializeChildValue(ref commonInfo.MarginInfo[i].Color, doc.DocumentElement, string.Format("MarginInfo{0}_color", i + 1));
                }
                DeserializeChildValue(ref commonInfo.MarginDistIn, doc.DocumentElement, "MarginDistIn");
                DeserializeChildValue(ref commonInfo.MarginDistOut, doc.DocumentElement, "MarginDistOut");
                DeserializeChildValue(ref commonInfo.MarginMove, doc.DocumentElement, "MarginMove");
                DeserializeChildValue(ref commonInfo.MarginRotate, doc.DocumentElement, "MarginRotate");

                DeserializeChildValue(ref commonInfo.MarginCornerLine, doc.DocumentElement, "MarginCornerLine");
                DeserializeChildValue(ref commonInfo.MarginCornerNote, doc.DocumentElement, "MarginCornerNote");
                DeserializeChildAnnInfo(commonInfo.GetMarginCornerNoteInfo(), doc.DocumentElement, "MarginCornerNoteInfo");

                DeserializeChildValue(ref commonInfo.GridType, doc.DocumentElement, "GridType");
                DeserializeChildValue(ref commonInfo.GridXy, doc.DocumentElement, "GridXy");
                DeserializeChildValue(ref commonInfo.GridDx, doc.DocumentElement, "GridDx");
                DeserializeChildValue(ref commonInfo.GridDy, doc.DocumentElement, "GridDy");
                DeserializeChildValue(ref commonInfo.GridNx, doc.DocumentElement, "GridNx");
                DeserializeChildValue(ref commonInfo.GridNy, doc.DocumentElement, "GridNy");

                DeserializeChildValue(ref commonInfo.GridLine, doc.DocumentElement, "GridLine");
                DeserializeChildValue(ref commonInfo.GridLineEx, doc.DocumentElement, "GridLineEx");
                DeserializeChildValue(ref commonInfo.GridLineWid, doc.DocumentElement, "GridLineWid");
                DeserializeChildValue(ref commonInfo.GridLineClr, doc.DocumentElement, "GridLineClr");
                DeserializeChildValue(ref commonInfo.GridCrossLineLen, doc.DocumentElement, "GridCrossLineLen");

                DeserializeChildValue(ref commonInfo.Graduate, doc.DocumentElement, "Graduate");
                DeserializeChildValue(ref commonInfo.GraduateLen, doc.DocumentElement, "GraduateLen");

                DeserializeChildValue(ref commonInfo.Coord, doc.DocumentElement, "Coord");
                DeserializeChildValue(ref commonInfo.CoordDigitX, doc.DocumentElement, "CoordDigitX");
                DeserializeChildValue(ref commonInfo.CoordDigitY, doc.DocumentElement, "CoordDigitY");
                DeserializeChildAnnInfo(commonInfo.GetCoordInfo(), doc.DocumentElement, "CoordInfo");
                DeserializeChildAnnInfo(commonInfo.GetCoordKmInfo(), doc.DocumentElement, "CoordKmInfo");
                DeserializeChildAnnInfo(commonInfo.GetCoordZoneInfo(), doc.DocumentElement, "CoordZoneInfo");
            }
            catch (System.Exception ex)
            {
                Console.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 序列化子对象属性
        /// </summary>
        private void SerializeChildValue(object obj, XmlElement element, string childName)
        {
            // SelectSingleNode treats childName as an XPath relative to element, so only a direct
            // child with that name matches. ToString formats numbers with the current culture, the
            // same culture Convert uses when reading them back.
            element = element.SelectSingleNode(childName) as XmlElement;
            if (element != null)
                element.InnerText = obj.ToString();
        }

        /// <summary>
        /// 序列化子对象属性
        /// </summary>
        private void SerializeChildAnnInfo(TextAnnInfo annInfo, XmlElement paramElement, string childName)
        {
            // The attribute names written here are the ones DeserializeChildAnnInfo reads, so a
            // rename must be made on both sides.
            paramElement = paramElement.SelectSingleNode(childName) as XmlElement;
            if (paramElement != null)
            {
                paramElement.SetAttribute("height", annInfo.Height.ToString());
                paramElement.SetAttribute("width", annInfo.Width.ToString());
                paramElement.SetAttribute("space", annInfo.Space.ToString());
                paramElement.SetAttribute("fontang", annInfo.FontAngle.ToString());
                paramElement.SetAttribute("strang", annInfo.Angle.ToString());

                paramElement.SetAttribute("ifnt", annInfo.Ifnt.ToString());
                paramElement.SetAttribute("chnt", annInfo.Chnt.ToString());
                // Shadow is packed into ifnx by adding 5. For example, Ifnx 2 with a shadow is
                // stored as 7; this round-trips only while Ifnx stays within 0 to 4.
                paramElement.SetAttribute("ifnx", (annInfo.Ifnx + (annInfo.Shadow ? 5 : 0)).ToString());
                // hvpl is inverted: IsHzpl true is stored as "0".
                paramElement.SetAttribute("hvpl", annInfo.IsHzpl ? "0" : "1");
                paramElement.SetAttribute("iclr", annInfo.Color.ToString());
                // Style flags are combined as bits: 0x4 outline, 0x8 hollow, 0x10 bold, 0x20
                // underline, 0x40 strike-out. For example, bold plus underline gives 0x30, written
                // as "48".
                int overPrint = 0;
                if (annInfo.Hollow)
                    overPrint |= 8;
                if (annInfo.Bold)
                    overPrint |= 0x10;
                if (annInfo.UnderLine)
                    overPrint |= 0x20;
                if (annInfo.OutLine)
                    overPrint |= 0x4;
                if(annInfo.StrikeOut)
                    overPrint |= 0x40;
                paramElement.SetAttribute("ovprnt", overPrint.ToString());
                paramElement.SetAttribute("fillflg", annInfo.IsFilled ? "1" : "0");
                paramElement.SetAttribute("backexp", annInfo.BackExp.ToString());
                paramElement.SetAttribute("backclr", annInfo.BackClr.ToString());
                paramElement.SetAttribute("offsetx", annInfo.OffsetX.ToString());
                paramElement.SetAttribute("offsety", annInfo.OffsetY.ToString());
            }
        }

        /// <summary>
        /// 注意：目前暂时只有文本属性
        /// </summary>
        private void DeserializeChildAnnInfo(TextAnnInfo annInfo, XmlElement paramElement, string childName)
        {
            // Every attribute must be present and parse. GetAttribute returns an empty string for
            // a missing one, Convert then throws, and the exception ends SetFrameParam's loop.
            paramElement = paramElement.SelectSingleNode(childName) as XmlElement;
            if (paramElement != null)
            {
                annInfo.Height = System.Convert.ToSingle(paramElement.GetAttribute("height"));
                annInfo.Width = System.Convert.ToSingle(paramElement.GetAttribute("width"));
                annInfo.Space = System.Convert.ToSingle(paramElement.GetAttribute("space"));
                annInfo.FontAngle = System.Convert.ToSingle(paramElement.GetAttribute("fontang"));
                annInfo.Angle = System.Convert.ToSingle(paramElement.GetAttribute("strang"));

                annInfo.Ifnt = System.Convert.ToInt32(paramElement.GetAttribute("ifnt"));
                // Each flag is one bit of ovprnt. For example, 48 decodes to Bold and UnderLine
                // true and every other flag false.
                annInfo.Bold = (System.Convert.ToInt32(paramElement.GetAttribute("ovprnt")) & 0x10) > 0 ? true : false;
                annInfo.UnderLine = (System.Convert.ToInt32(paramElement.GetAttribute("ovprnt")) & 0x20) > 0
                                        ? true
                                        : false;
                annInfo.StrikeOut = (System.Convert.ToInt32(paramElement.GetAttribute("ovprnt")) & 0x40) > 0
                                        ? true
                                        : false;
                annInfo.OutLine = (System.Convert.ToInt32(paramElement.GetAttribute("ovprnt")) & 0x4) > 0 ? true : false;
                annInfo.Hollow = (System.Convert.ToInt32(paramElement.GetAttribute("ovprnt")) & 0x8) > 0 ? true : false;
                // This reverses the ifnx packing: a stored 7 gives Shadow true (7 > 4) and Ifnx 7
                // % 5 = 2.
                annInfo.Shadow = (System.Convert.ToInt32(paramElement.GetAttribute("ifnx"))) > 4;
                annInfo.Chnt = System.Convert.ToInt32(paramElement.GetAttribute("chnt"));
                annInfo.Ifnx = (System.Convert.ToInt32(paramElement.GetAttribute("ifnx"))) % 5;
                annInfo.IsHzpl = (System.Convert.ToInt32(paramElement.GetAttribute("hvpl"))) == 0 ? true : false;
                annInfo.Color = System.Convert.ToInt32(paramElement.GetAttribute("iclr"));
                annInfo.IsFilled = (System.Convert.ToInt32(paramElement.GetAttribute("fillflg")) == 1 ? true : false);
                annInfo.BackExp = System.Convert.ToSingle(paramElement.GetAttribute("backexp"));
                // Back is not stored and is derived instead: true only for a filled annotation
                // without an outline.
                annInfo.Back = !annInfo.OutLine && annInfo.IsFilled;
                annInfo.BackClr = System.Convert.ToInt32(paramElement.GetAttribute("backclr"));
                annInfo.OffsetX = System.Convert.ToSingle(paramElement.GetAttribute("offsetx"));
                annInfo.OffsetY = System.Convert.ToSingle(paramElement.GetAttribute("offsety"));
            }
        }

        /// <summary>
        /// 从XML中更新属性
        /// </summary>
        private void DeserializeChildValue(ref byte value, XmlElement element, string childName)
        {
            // Convert.ToByte accepts 0 to 255, so text such as "300" throws OverflowException. A
            // missing element leaves the field unchanged.
            element = element.SelectSingleNode(childName) as XmlElement;
            if (element != null)
            {
                value = System.Convert.ToByte(element.InnerText);
            }
        }
        /// <summary>
        /// 从XML中更新属性
        /// </summary>
        private void DeserializeChildValue(ref short value, XmlElement element, string childName)
        {
            // Values outside the short range (-32768 to 32767) throw OverflowException.
            element = element.SelectSingleNode(childName) as XmlElement;
            if (element != null)
            {
                value = System.Convert.ToInt16(element.InnerText);
            }
        }
        /// <summary>
        /// 从XML中更新属性
        /// </summary>
        private void DeserializeChildValue(ref int value, XmlElement element, string childName)
        {
            // Same pattern for int fields: a missing element keeps the old value, and bad text
            // throws to the caller.
            element = element.SelectSingleNode(childName) as XmlElement;
            if (element != null)
            {
                value = System.Convert.ToInt32(element.InnerText);
            }
        }

        /// <summary>
        /// 从XML中更新属性
        /// </summary>
        private void DeserializeChildValue(ref float value, XmlElement element, string childName)
        {
            // Parses with the current culture, matching how SerializeChildValue wrote the value.
            element = element.SelectSingleNode(childName) as XmlElement;
            if (element != null)
            {
                value = System.Convert.ToSingle(element.InnerText);
            }
        }

        /// <summary>
        /// 从XML中更新属性
        /// </summary>
        private void DeserializeChildValue(ref double value, XmlElement element, string childName)
        {
            // Same pattern for double fields; a missing element keeps the old value.
            element = element.SelectSingleNode(childName) as XmlElement;
            if (element != null)
            {
                value = System.Convert.ToDouble(element.InnerText);
            }
        }

        /// <summary>
        /// 获取库符号
        /// </summary>
        private SystemLibrary GetLibrary(Guid guid)
        {
            // Returns null when the library collection is unavailable; otherwise returns whatever
            // GetSystemLibrary yields for the Guid.
            SystemLibrarys systemLibrarys = SystemLibrarys.GetSystemLibrarys();
            if (systemLibrarys != null)
                return systemLibrarys.GetSystemLibrary(guid);

            return null;
        }

        /// <summary>
        /// 图廓参数初始化
        /// </summary>
        private void MapFrameParamControl_Load(object sender, EventArgs e)
        {
            // The child controls are placed into their panels only at load and fill them, so their
            // size follows the designer layout of the group controls.
            frameGroupControl.Controls.Add(frameControl);
            decorationsGroupControl.Controls.Add(decorationsCotrol);
            frameControl.Dock = DockStyle.Fill;
            decorationsCotrol.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 选择装饰模板
        /// </summary>
        private void buttonEdit_Template_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = Resources.String_SelectDecoration;
            openFileDialog.Filter = Resources.String_DecorationFiles + "(*.decsty)|*.decsty";

            // A cancelled dialog changes nothing.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string strFileName = openFileDialog.FileName;
                if (strFileName == null || !File.Exists(strFileName))
                    return;

                // The file is parsed once as a check before anything is accepted. A failure shows
                // the message and leaves the template text, the flag and the decoration unchanged.
                try
                {
                    XmlDocument document = new XmlDocument();
                    document.XmlResolver = null;
                    document.Load(strFileName);
                }
                catch (System.Exception ex)
                {
                    XMessageBox.Information(ex.Message);
                    return;
                }

                // Setting the flag makes later Init calls keep this decoration even when the scale
                // changes.
                buttonEdit_Template.Text = strFileName;
                isUserTemplate = true;

                // 初始化控件
                InitControls(strFileName);
                // 初始化组件
                commonMapDecoration.Init(sRefData, range, rangeUnit, scale);
            }
        }

        private void simpleButton_ResetTemplate_Click(object sender, EventArgs e)
        {
            // Returning to the system default makes InitControls load the defaults for the current
            // scale, and later scale changes rebuild from defaults again.
            isUserTemplate = false;
            buttonEdit_Template.Text = Resources.String_SystemDefault;
            InitControls(null);
            commonMapDecoration.Init(sRefData, range, rangeUnit, scale);
        }

        private void simpleButton_EditTemplate_Click(object sender, EventArgs e)
        {
            // Without a decoration there is nothing to edit.
            MapDecoration mapDecoration = commonMapDecoration.EnterSuperMode();
            if (mapDecoration == null)
                return;
            DecorationTemplateEditor templateEdit = new DecorationTemplateEditor();
            templateEdit.Init(mapDecoration);
            DialogResult dialogResult = templateEdit.ShowDialog();
            // The XML is taken from the editor before it is disposed; a cancelled editor leaves
            // xml null and skips everything below.
            string xml = dialogResult == DialogResult.OK ? templateEdit.Save() : null;
            templateEdit.Dispose();
            if (dialogResult == DialogResult.OK)
            {
                string strFileName = "";
                // Under the system default the edit must be saved as a new file; with a user
                // template it overwrites the path shown in the text box.
                if (!isUserTemplate)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Title = Resources.String_SaveAsDecoration;
                    saveFileDialog.Filter = Resources.String_DecorationFiles + "(*.decsty)|*.decsty";

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        strFileName = saveFileDialog.FileName;
                }
                else
                    strFileName = buttonEdit_Template.Text;

                // A cancelled save dialog leaves the name empty, so nothing is written.
                if (strFileName.Length > 0)
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        // Parsing the editor XML before saving means invalid XML or a write
                        // failure lands in the catch below.
                        doc.LoadXml(xml);
                        doc.Save(strFileName);

                        // The text box and the template flag change only after a successful write.
                        // Any failure leaves them as they were and shows the error.
                        buttonEdit_Template.Text = strFileName;
                        isUserTemplate = true;

                        // 初始化控件
                        InitControls(strFileName);
                        // 初始化组件
                        commonMapDecoration.Init(sRefData, range, rangeUnit, scale);
                    }
                    catch (System.Exception ex)
                    {
                        XMessageBox.Information(ex.Message);
                    }
                }
            }
        }

        #region 变量
        /// <summary>
        /// Disposed by the designer's Dispose override when not null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// 图廓控件
        /// </summary>
        private ParamEditControl frameControl;
        /// <summary>
        /// 装饰列表框
        /// </summary>
        private DecorationListControl decorationsCotrol;
        /// <summary>
        /// 比例尺
        /// </summary>
        private int scale = 0;
        /// <summary>
        /// sRefData, range and rangeUnit hold the values from the last Init and are passed again to
        /// commonMapDecoration.Init after each template change.
        /// </summary>
        private SRefData sRefData;
        private Rect range;
        private SRefLenUnit rangeUnit = SRefLenUnit.SRDU_Meter;
        /// <summary>
        /// 是否是标准图
        /// </summary>
        private bool isStd = false;

        /// <summary>
        /// 装饰组件
        /// </summary>
        private CommonMapDecoration commonMapDecoration = new CommonMapDecoration();

        #region 自动加载的图名号信息
        /// <summary>
        /// Written into the "副标题" decoration by SetTfh; the eight fields below fill the "接图表"
        /// slots.
        /// </summary>
        private string tfh = "";

        private string tfhLeftBottom = "";      // 左下图名号
        private string tfhLeftCenter = "";      // 左中图名号
        private string tfhLeftTop = "";         // 左上图名号
        private string tfhCenterTop = "";       // 中上图名号
        private string tfhRightTop = "";        // 右上图名号
        private string tfhRightCenter = "";     // 右中图名号
        private string tfhRightBottom = "";     // 右下图名号
        private string tfhCenterBottom = "";    // 中下图名号
        #endregion

        /// <summary>
        /// 当前装饰方案类型
        /// </summary>
        private bool isUserTemplate = false;
        #endregion
    }
}
