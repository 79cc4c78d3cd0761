/*
 * Provides three editing helpers that work on a shared symbol edit form, a map control or a
 * decoration set. SetFrameTool drags the edit form's frame rectangle and symbol origin together:
 * the mouse-down point and the last accepted move point give one offset, which both XOR preview
 * drawing and the final commit use. SetSymDotTool opens the point-set form while the tool is
 * active and closes it when the tool is deactivated or cancelled. DecorationTemplateLayout copies
 * one decoration's location values into an XML parameter document and edits that document with a
 * parameter control. Each change is read back from the XML and written to the decoration again.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 设置图框工具
    /// </summary>
    public class SetFrameTool : RalteTec.GISControl.GISBasTool
    {
        /// <summary>
        /// Map control whose view is captured and drawn on; a null value makes GetWP2MPDistance
        /// return pixel counts unchanged.
        /// </summary>
        MapControl mapCtrl;
        /// <summary>
        /// Edit form that supplies the frame rectangle, the symbol and the scale; DrawFrame and
        /// SaveData do nothing until SetSource has set it.
        /// </summary>
        SymbolEditForm source;
        /// <summary>
        /// Window point where the drag started; every offset is measured from here.
        /// </summary>
        Point ptDown;
        /// <summary>
        /// Last window point that passed the validity checks in OnMouseMove, so the committed
        /// offset can lag behind the real cursor.
        /// </summary>
        Point ptMove;
        /// <summary>
        /// True between SetCapture and ReleaseCapture; moves and mouse-up only act while it is set.
        /// </summary>
        bool bCapture;
        /// <summary>
        /// 构造函数
        /// </summary>
        public SetFrameTool(MapControl mapCtrl)
        {
            this.mapCtrl = mapCtrl;
        }
        /// <summary>
        /// 设置数据源
        /// </summary>
        public void SetSource(SymbolEditForm source)
        {
            this.source = source;
        }
        /// <summary>
        /// Starts a drag with ptMove equal to ptDown, so the first DrawFrame draws the frame at
        /// zero offset.
        /// </summary>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ptDown = e.Location;
            ptMove = e.Location;

            InterAPI.SetCapture(new System.Runtime.InteropServices.HandleRef(this, mapCtrl.ViewHandle));
            bCapture = true;
            DrawFrame();

            // A right click erases the preview and releases the capture; the tool is then removed
            // from the map control.
            if (e.Button == MouseButtons.Right)
            {
                // Drawing the same XOR figure a second time removes it, so this call undoes the
                // preview drawn just above.
                DrawFrame();
                InterAPI.ReleaseCapture();
                bCapture = false;
                mapCtrl.SetBasTool(null);
            }

            return 0;
        }

        /// <summary>
        /// Moves the preview only during a left-button drag, and only when the new offset keeps the
        /// frame and origin within limits.
        /// </summary>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && bCapture)
            {
                bool bValid = true;
                RalteTec.GeoObjects.Geometry.Rect rect = source.FrameRect;

                double dx = this.GetWP2MPDistance(e.Location.X - ptDown.X, false);
                double dy = this.GetWP2MPDistance(e.Location.Y - ptDown.Y, true);
                if (rect!=null)
                {
                    // Rejects offsets that reach twice the frame's width or height, for example a
                    // frame 100 map units wide rejects dx = 200 but accepts 199.
                    if(Math.Abs(dx)>=2*(rect.XMax-rect.XMin) || Math.Abs(dy)>=2*(rect.YMax-rect.YMin))
                        bValid = false;
                }

                RalteTec.GeoMap.Symbol symbol = source.GetSymbol();
                if (symbol != null)
                {
                    RalteTec.GeoMap.SDot dot = symbol.GetOrgXY();
                    if (dot != null)
                    {
                        // The symbol origin is stored in units scaled by 10000 / scale; with dot.X
                        // = 1000 and scale 500 this gives x = 50 map units.
                        double x = dot.X * source.GetScale() / 10000;
                        double y = dot.Y * source.GetScale() / 10000;
                        x += dx;
                        y += dy;
                        // Converting back after the shift, x = 60 gives xOrg = 60 * 10000 / 500 =
                        // 1200 in stored units.
                        double xOrg = x * 10000 / source.GetScale();
                        double yOrg = y * 10000 / source.GetScale();
                        // SaveData casts these values to short, whose maximum is 32767; rejecting
                        // the move here keeps that cast within range.
                        if (Math.Abs(xOrg) >= 32767||Math.Abs(yOrg) >= 32767)
                            bValid = false;
                    }
                }
                if (bValid)
                {
                    // The old preview is erased at the previous ptMove before ptMove changes, then
                    // drawn again at the new point.
                    DrawFrame();
                    ptMove = e.Location;
                    DrawFrame();
                }
            }
            return 0;
        }
        /// <summary>
        /// Commits the offset from ptDown to ptMove, the last accepted point, not e.Location, so a
        /// rejected final move is not applied.
        /// </summary>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (bCapture)
            {
                // The preview is erased before saving, so the XOR image does not stay on screen
                // after the refresh.
                DrawFrame();
                InterAPI.ReleaseCapture();
                bCapture = false;

                SaveData();
            }

            if (e.Button == MouseButtons.Right)
                mapCtrl.SetBasTool(null);

            return 0;
        }

        /// <summary>
        /// Applies the drag offset to the symbol origin and to the frame rectangle, then marks the
        /// form dirty and refreshes the map.
        /// </summary>
        void SaveData()
        {
            if (source == null)
                return;

            RalteTec.GeoObjects.Geometry.Rect rect = source.FrameRect;
            RalteTec.GeoObjects.SpatialRef.SRefData refData = this.GetRefData();
            double dx = this.GetWP2MPDistance(ptMove.X - ptDown.X, false);
            double dy = this.GetWP2MPDistance(ptMove.Y - ptDown.Y, true);

            RalteTec.GeoMap.Symbol symbol = source.GetSymbol();
            if (symbol != null)
            {
                RalteTec.GeoMap.SDot dot = symbol.GetOrgXY();
                if (dot != null)
                {
                    double x = dot.X * source.GetScale()/10000;
                    double y = dot.Y * source.GetScale()/10000;
                    x += dx;
                    y += dy;
                    // The cast to short drops the fraction toward zero, for example 1200.7 becomes
                    // 1200, so small drags can lose up to one stored unit.
                    short orgX = (short)(x*10000/source.GetScale());
                    short orgY = (short)(y*10000/source.GetScale());
                    // A new SDot is passed to SetOrgXY instead of changing the one returned by
                    // GetOrgXY.
                    dot = new RalteTec.GeoMap.SDot();
                    dot.X = orgX;
                    dot.Y = orgY;
                    symbol.SetOrgXY(dot);
                }
            }
            if (rect != null)
            {
                rect.XMin += dx;
                rect.YMin += dy;
                rect.XMax += dx;
                rect.YMax += dy;
                // The shifted rectangle is written back through the property so the form gets the
                // new frame position.
                source.FrameRect = rect;
            }
            source.Dirty = true;
            mapCtrl.TryRefresh();
        }

        /// <summary>
        /// Draws the XOR preview: the frame moved by the current offset and a cross at the moved
        /// symbol origin; calling it twice with the same ptMove leaves the view unchanged.
        /// </summary>
        void DrawFrame()
        {
            if (source == null)
                return;

            RalteTec.GeoObjects.Geometry.Rect rect = source.FrameRect;
            RalteTec.GeoMap.EditUtility.EditXORDraw draw = new RalteTec.GeoMap.EditUtility.EditXORDraw(mapCtrl.Display);
            RalteTec.GeoObjects.SpatialRef.SRefData refData = this.GetRefData();
            // The pen width is one pixel converted to map units, so the line looks the same at any
            // zoom.
            draw.SetPen(this.GetWP2MPDistance(1, false), 5);
            draw.Begin();
            double dx = this.GetWP2MPDistance(ptMove.X-ptDown.X, false);
            double dy = this.GetWP2MPDistance(ptMove.Y - ptDown.Y, true);
            if (rect != null)
            {
                rect.XMin += dx;
                rect.YMin += dy;
                rect.XMax += dx;
                rect.YMax += dy;
                draw.DrawRect(rect, false);
            }

            RalteTec.GeoMap.Symbol symbol = source.GetSymbol();
            if (symbol != null)
            {
                RalteTec.GeoMap.SDot dot = symbol.GetOrgXY();
                if (dot != null)
                {
                    double x = dot.X * source.GetScale()/10000 + dx;
                    double y = dot.Y * source.GetScale()/10000 + dy;
                    // The cross arms reach 5 pixels each way, converted separately for x and y
                    // because the two axes can scale differently.
                    double dis = this.GetWP2MPDistance(5, false);
                    double disY = this.GetWP2MPDistance(5, true);
                    draw.DrawLine(new RalteTec.GeoObjects.Geometry.Dot(x - dis, y), new RalteTec.GeoObjects.Geometry.Dot(x + dis, y), false);
                    draw.DrawLine(new RalteTec.GeoObjects.Geometry.Dot(x, y-disY), new RalteTec.GeoObjects.Geometry.Dot(x, y+disY), false);
                }
            }
            // The draw object is ended and disposed on each call, so a preview never outlives one
            // DrawFrame call.
            draw.EndNoBlt();
            draw.Dispose();
        }
        /// <summary>
        /// 获取数据坐标系
        /// </summary>
        /// <returns></returns>
        RalteTec.GeoObjects.SpatialRef.SRefData GetRefData()
        {
            RalteTec.GeoObjects.SpatialRef.SRefData refData = null;
            RalteTec.GeoMap.Map map = mapCtrl.ActiveMap;
            if (map != null)
                refData = (map.IsProjTrans) ? map.GetProjTrans() : map.SRSInfo;
            return refData;
        }
        /// <summary>
        /// 获取视图坐标系下的点到数据坐标系下的距离
        /// </summary>
        /// <param name="wp">点</param>
        /// <param name="bVertical">是否判断为Y距离</param>
        /// <returns></returns>
        double GetWP2MPDistance(double wp, bool bVertical)
        {
            double dis = wp;
            if (mapCtrl != null)
            {
                RalteTec.GeoMap.Transformation trans = mapCtrl.Transformation;
                double x0 = 0, y0 = 0;
                trans.WpToLp(0, 0, ref x0, ref y0);
                trans.LpToMp(x0, y0, ref x0, ref y0);

                double x1 = 0, y1 = 0;
                trans.WpToLp(1, 1, ref x1, ref y1);
                trans.LpToMp(x1, y1, ref x1, ref y1);
                if (bVertical)
                    dis = wp * (y1 - y0);
                else
                    dis = wp * (x1 - x0);
            }
            return dis;
        }
    }

    /// <summary>
    /// 设置符号点集工具
    /// </summary>
    public class SetSymDotTool : RalteTec.GISControl.GISBasTool
    {
        /// <summary>
        /// Holds the form returned when the tool becomes active.
        /// </summary>
        MapControl mapCtrl;
        SymbolEditForm source;
        SetSDotForm dlg;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SetSymDotTool(MapControl mapCtrl, SymbolEditForm source)
        {
            this.mapCtrl = mapCtrl;
            this.source = source;
            // Ties the form's lifetime to the tool: Active shows it, while Unactive and Cancel
            // both close it.
            base.Active += new RalteTec.GeoMap.ToolEventHandler(this.SetSymDotTool_Active);
            base.Unactive += new RalteTec.GeoMap.ToolEventHandler(this.SetSymDotTool_Unactive);
            base.Cancel += new RalteTec.GeoMap.ToolEventHandler(this.SetSymDotTool_Cancel);
        }

        private void SetSymDotTool_Unactive(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            SetSDotFormEx.CloseForm();
        }

        private void SetSymDotTool_Cancel(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            SetSDotFormEx.CloseForm();
        }

        private void SetSymDotTool_Active(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            dlg = SetSDotFormEx.ShowForm(mapCtrl, source);
        }
    }

    /// <summary>
    /// Mirrors one decoration's location into LayoutParam.xml and fills the option lists in
    /// LayoutEditStyle.xml. Both are handed to a parameter edit control, and edits are written back
    /// through SetLocation.
    /// </summary>
    class DecorationTemplateLayout
    {
        /// <summary>
        /// The x and y settings each have a position p, two ref/dot pairs, a reference value rp and
        /// an offset d; these map to the XML paths x/... and y/..., and the angle maps to "a".
        /// </summary>
        string xref1 = "";
        string xdot1 = "";
        string xref2 = "";
        string xdot2 = "";
        string yref1 = "";
        string ydot1 = "";
        string yref2 = "";
        string ydot2 = "";
        RalteTec.GeoMap.MapDecoration mapDecoration;
        string strDecoration;
        double px, py;
        double pxref, dx;
        double pyref, dy;
        byte angle;
        XmlDocument docParam;
        XmlDocument docEdit;
        RalteTec.Desktop.UI.Controls.ParamEditControl paramEditControl;

        public event RalteTec.Desktop.UI.Controls.ParamEditControl.ParamSetHandler ParamValueChanged;

        public DecorationTemplateLayout()
        {
            paramEditControl = new RalteTec.Desktop.UI.Controls.ParamEditControl();
            paramEditControl.ParamValueChanged += new RalteTec.Desktop.UI.Controls.ParamEditControl.ParamSetHandler(OnParamValueChanged);
            // If a file fails to load, the error is written to the console and construction goes
            // on; the XML helpers return early when a document or its root is missing.
            try
            {
                string strConfigDir = RalteTec.GeoDataBase.Config.EnvConfig.GetConfigDirectory(RalteTec.GeoDataBase.Config.SysConfigDirType.ConfigLayout);
                docParam = new XmlDocument();
                docParam.Load(Path.Combine(strConfigDir, @"LayoutParam.xml"));
                docEdit = new XmlDocument();
                docEdit.Load(Path.Combine(strConfigDir, @"LayoutEditStyle.xml"));
            }
            catch (Exception e)
            {
                System.Console.Write(e.ToString());
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        public System.Windows.Forms.Control Control { get { return paramEditControl; } }
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="mapDecoration"></param>
        /// <param name="strDecoration"></param>
        /// <returns></returns>
        public bool Init(RalteTec.GeoMap.MapDecoration mapDecoration, string strDecoration)
        {
            // Returns false, and keeps the previous state, when the decoration set is null or has
            // no entry with this name.
            if (mapDecoration == null)
                return false;
            RalteTec.GeoMap.Decoration dec = mapDecoration.Get(strDecoration);
            if (dec == null)
                return false;
            
            this.mapDecoration = mapDecoration;
            this.strDecoration = strDecoration;
            // Fields are cleared first so nothing is left over from a previous decoration if
            // GetLocation does not overwrite it.
            px = py = 0;
            xref1 = "";
            xdot1 = "";
            xref2 = "";
            xdot2 = "";
            pxref = 0;
            dx = 0;
            yref1 = "";
            ydot1 = "";
            yref2 = "";
            ydot2 = "";
            pyref = 0;
            dy = 0;
            angle = 0;

            this.mapDecoration.GetLocation(this.strDecoration, out px, out py,
                out xref1, out xdot1, out xref2, out xdot2, out pxref, out dx,
                out yref1, out ydot1, out yref2, out ydot2, out pyref, out dy,
                out angle);

            // Both XML documents must be updated before paramEditControl.Init, because Init
            // receives them; Init's result becomes the return value.
            ResetParamXml();
            ResetEditXml();
            return paramEditControl.Init(docParam, docEdit,GetLibrary(dec.GetSystemLib()));
        }
        /// <summary>
        /// 获取当前编辑图框名称
        /// </summary>
        public string Decoration { get { return strDecoration; } }
        /// <summary>
        /// 是否改变
        /// </summary>
        public bool Changed { get { return paramEditControl.IsChanged(); } }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Writes only when the control reports edits: XML values go back into the fields, then
            // to the decoration. Success means SetLocation returned a positive code, and no edits
            // also counts as success.
            if (mapDecoration!=null && paramEditControl.IsChanged())
            {
                SaveParam();
                int retcode = mapDecoration.SetLocation(strDecoration, px, py, xref1, xdot1, xref2, xdot2, pxref, dx, yref1, ydot1, yref2, ydot2, pyref, dy, angle);
                return retcode > 0;
            }
            return true;
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Clear()
        {
            mapDecoration = null;
            strDecoration = "";
        }
        /// <summary>
        /// 全部展开
        /// </summary>
        public void ExpandAll()
        {
            paramEditControl.ExpandAll();
        }
        /// <summary>
        /// childName is an XPath relative to element; a missing node is skipped silently, and the
        /// value is written as its ToString text.
        /// </summary>
        void SerializeChildValue(object obj, XmlElement element, string childName)
        {
            element = element.SelectSingleNode(childName) as XmlElement;
            if (element != null)
            {
                element.InnerText = obj.ToString();
            }
        }
        /// <summary>
        /// A missing node leaves the ref value unchanged, so the field keeps what GetLocation gave
        /// it.
        /// </summary>
        void DeserializeChildValue(ref string value, XmlElement element, string childName)
        {
            element = element.SelectSingleNode(childName) as XmlElement;
            if (element != null)
            {
                value = element.InnerText;
            }
        }
        /// <summary>
        /// Convert.ToByte throws on text that is not a whole number from 0 to 255, and no catch is
        /// present here, so the exception reaches the caller.
        /// </summary>
        void DeserializeChildValue(ref Byte value, XmlElement element, string childName)
        {
            element = element.SelectSingleNode(childName) as XmlElement;
            if (element != null)
            {
                value = Convert.ToByte(element.InnerText);
            }
        }
        /// <summary>
        /// Text that cannot be parsed becomes 0 instead of throwing, unlike the byte overload.
        /// </summary>
        void DeserializeChildValue(ref double value, XmlElement element, string childName)
        {
            element = element.SelectSingleNode(childName) as XmlElement;
            if (element != null)
            {
                try
                {
                    value = Convert.ToDouble(element.InnerText);
                }
                catch
                {
                    value = 0;
                }
            }
        }
        /// <summary>
        /// Copies the current field values into the parameter document at the same paths that
        /// SaveParam reads back.
        /// </summary>
        void ResetParamXml()
        {
            if (docParam == null)
                return;
            if (docParam.DocumentElement == null)
                return;
            SerializeChildValue(px, docParam.DocumentElement, "x/p");
            SerializeChildValue(py, docParam.DocumentElement, "y/p");
            SerializeChildValue(this.xref1, docParam.DocumentElement, "x/ref1");
            SerializeChildValue(this.xdot1, docParam.DocumentElement, "x/dot1");
            SerializeChildValue(this.xref2, docParam.DocumentElement, "x/ref2");
            SerializeChildValue(this.xdot2, docParam.DocumentElement, "x/dot2");
            SerializeChildValue(this.pxref, docParam.DocumentElement, "x/rp");
            SerializeChildValue(this.dx, docParam.DocumentElement, "x/d");
            SerializeChildValue(this.yref1, docParam.DocumentElement, "y/ref1");
            SerializeChildValue(this.ydot1, docParam.DocumentElement, "y/dot1");
            SerializeChildValue(this.yref2, docParam.DocumentElement, "y/ref2");
            SerializeChildValue(this.ydot2, docParam.DocumentElement, "y/dot2");
            SerializeChildValue(this.pyref, docParam.DocumentElement, "y/rp");
            SerializeChildValue(this.dy, docParam.DocumentElement, "y/d");
            SerializeChildValue(angle, docParam.DocumentElement, "a");
        }
        /// <summary>
        /// Reads the edited XML back into the fields, matching ResetParamXml path for path.
        /// </summary>
        void SaveParam()
        {
            if (docParam == null)
                return;
            if (docParam.DocumentElement == null)
                return;
            DeserializeChildValue(ref px, docParam.DocumentElement, "x/p");
            DeserializeChildValue(ref py, docParam.DocumentElement, "y/p");
            DeserializeChildValue(ref this.xref1, docParam.DocumentElement, "x/ref1");
            DeserializeChildValue(ref this.xdot1, docParam.DocumentElement, "x/dot1");
            DeserializeChildValue(ref this.xref2, docParam.DocumentElement, "x/ref2");
            DeserializeChildValue(ref this.xdot2, docParam.DocumentElement, "x/dot2");
            DeserializeChildValue(ref this.pxref, docParam.DocumentElement, "x/rp");
            DeserializeChildValue(ref this.dx, docParam.DocumentElement, "x/d");
            DeserializeChildValue(ref this.yref1, docParam.DocumentElement, "y/ref1");
            DeserializeChildValue(ref this.ydot1, docParam.DocumentElement, "y/dot1");
            DeserializeChildValue(ref this.yref2, docParam.DocumentElement, "y/ref2");
            DeserializeChildValue(ref this.ydot2, docParam.DocumentElement, "y/dot2");
            DeserializeChildValue(ref this.pyref, docParam.DocumentElement, "y/rp");
            DeserializeChildValue(ref this.dy, docParam.DocumentElement, "y/d");
            DeserializeChildValue(ref angle, docParam.DocumentElement, "a");
        }
        /// <summary>
        /// Rebuilds the edit style from the current decoration set. The options node matched here
        /// lists every decoration except the one being edited. Each ref parameter's events list
        /// gets a wildcard event plus one event for each decoration of type "mapframe", all
        /// pointing at that parameter's dot.
        /// </summary>
        void ResetEditXml()
        {
            if (docEdit == null)
                return;
            if (docEdit.DocumentElement == null)
                return;
            List<string> titles = new List<string>();
            List<string> types = new List<string>();
            int num = mapDecoration.Num;
            for (int i = 0; i < num;i++)
            {
                RalteTec.GeoMap.Decoration dec = mapDecoration.Get(i);
                if (dec != null)
                {
                    titles.Add(dec.Name);
                    types.Add(dec.Type);
                }
            }
            // Previous options are cleared first, so repeated Init calls do not build up
            // duplicates.
            XmlElement element = docEdit.DocumentElement.SelectSingleNode("attach/options[@name='参考元素']") as XmlElement;
            if (element != null)
            {
                element.InnerXml = "";
                for (int i = 0; i < num; i++ )
                {
                    if (String.Compare(titles[i], this.strDecoration) != 0)
                    {
                        XmlElement e = docEdit.CreateElement("option");
                        e.SetAttribute("value", titles[i]);
                        e.SetAttribute("text", titles[i]);
                        element.AppendChild(e);
                    }
                }
            }
            //<event value="*" param="x/dot1" options="参考点" />
            List<string> ref_params = new List<string>(4);
            List<string> dot_params = new List<string>(4);
            ref_params.Add("x/ref1");
            dot_params.Add("x/dot1");
            ref_params.Add("x/ref2");
            dot_params.Add("x/dot2");
            ref_params.Add("y/ref1");
            dot_params.Add("y/dot1");
            ref_params.Add("y/ref2");
            dot_params.Add("y/dot2");

            // The index pairs ref_params[i] with dot_params[i], for example x/ref1 with x/dot1.
            for (int i = 0; i < 4; i++)
            {
                element = docEdit.DocumentElement.SelectSingleNode(String.Format("attach/events[@param='{0}']", ref_params[i])) as XmlElement;
                if (element != null)
                {
                    element.InnerXml = "";
                    XmlElement e = docEdit.CreateElement("event");
                    e.SetAttribute("value", "*");
                    e.SetAttribute("param", dot_params[i]);
                    e.SetAttribute("options", "参考点");
                    element.AppendChild(e);
                    // Example: with A of type mapframe and B of another type, each events node
                    // ends up with "*" plus one event whose value is A.
                    for (int j = 0; j < num; j++)
                    {
                        if (String.Compare(types[j], "mapframe") == 0)
                        {
                            e = docEdit.CreateElement("event");
                            e.SetAttribute("value", titles[j]);
                            e.SetAttribute("param", dot_params[i]);
                            e.SetAttribute("options", "图框参考点");
                            element.AppendChild(e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every edit saves at once, and then listeners are told, so they see the decoration
        /// already updated.
        /// </summary>
        void OnParamValueChanged()
        {
            Save();
            if (ParamValueChanged != null)
                ParamValueChanged();
        }
        /// <summary>
        /// Returns null when no system library collection is available; otherwise returns whatever
        /// the collection gives for this guid.
        /// </summary>
        RalteTec.GeoMap.SystemLibrary GetLibrary(Guid guid)
        {
            RalteTec.GeoMap.SystemLibrarys librarys = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys();
            if (librarys != null)
                return librarys.GetSystemLibrary(guid);
            return null;
        }
    }
}
