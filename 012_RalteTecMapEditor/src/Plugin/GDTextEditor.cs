/*
 * Supplies the text-color drop-down for data editing: a color picker control whose icon carries a
 * strip in the chosen color. Color numbers are resolved against the color library of a system
 * library identified by a GUID. That GUID is re-read from the graphics data whenever the state or
 * view changes and a map view with a map control is active. A pick closes the drop-down, repaints
 * the icon and sets the color on the annotation info from DataEditManager. The static RefreshInfo
 * pushes a color number from outside into every live instance in the static list, dropping those
 * whose control is gone.
 */
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using System;
using System.Collections.Generic;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 文本编辑颜色控件下拉类型
    /// </summary>
    public class GDTextEditor : IDropDown
    {
        private Bitmap bmp;
        /// <summary>
        /// A color number in the system library, not an RGB value; 0 until a color is picked or
        /// pushed.
        /// </summary>
        private int color;

        /// <summary>
        /// Library the picker and icon colors come from; UpdateInfo rebuilds the picker when a
        /// different GUID arrives.
        /// </summary>
        private Guid _Guid;//图库及系统库的GUID
        private Control control;//控件
        private static IApplication app = null;

        /// <summary>
        /// 下拉列表控件类型
        /// </summary>
        public GDTextEditor()
        {
            this.bmp = RalteTec.Desktop.Resources.Png_AnnEdit_16;
            // Registers every instance for RefreshInfo; the list is declared at the end of the
            // class.
            _list.Add(this);
            _Guid = CommMethods.GetDefaultLibGuid();//图库及系统库的GUID
        }

        #region 自定义成员

        public Bitmap Bitmap
        {
            get { return this.bmp; }
        }

        public string Caption
        {
            get { return ""; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_DataEdit; }
        }

        public Control DropDownControl
        {
            get
            {
                return control;
            }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_TextColor; }
        }

        public string Name
        {
            get { return "TextEditor"; }
        }

        /// <summary>
        /// 数据编辑颜色
        /// </summary>
        public void OnClick()
        {
            DataEditManager mgr = DataEditManager.GetDataEditManager(app);
            // Passes the manager's current annotation info back to RefreshGeomColor, without
            // opening the picker.
            mgr.RefreshGeomColor(mgr.GetGeomInfo(GeomType.TAnnotation));
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="hook">MapGis应用程序</param>
        public void OnCreate(IApplication hook)
        {
            // The picker is built only when missing or disposed, so repeated OnCreate calls reuse
            // a live control.
            if ((control == null) || ((control != null) && (control.IsDisposed || control.Disposing)))
            {
                ColorScrollableControl scc = new ColorScrollableControl();
                scc.Size = new System.Drawing.Size(200, 200);
                // Initialized with no color library at first; ResetColor later supplies the
                // library for _Guid.
                scc.Init(null, null);
                scc.ColorChangedOnClick += new ColorChangedHandler(csc_ColorChangedOnClick);
                this.control = scc;
                // Shows the stored color number, which UpdateInfo may have set before the control
                // existed.
                scc.SelectColorNumber = this.color;
            }

            app = hook;
            app.ApplicationLoadedEvent += new ApplicationLoadedHandler(hook_ApplicationLoadedEvent);
            app.PluginContainer.ContentsViewChangedEvent +=new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            app.PluginContainer.PluginUnLoadedEvent += new PluginUnLoadedHandler(PluginContainer_PluginUnLoadedEvent);
        }

        /// <summary>
        /// 插件释放
        /// </summary>
        /// <param name="plugin">插件</param>
        void PluginContainer_PluginUnLoadedEvent(IPlugin plugin)
        {
            if (this == plugin)
            {
                _list.Remove(this);
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sender"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = false;
            if (app.ActiveContentsView is IMapContentsView && ((app.ActiveContentsView as IMapContentsView).MapControl != null))
            {
                enable = true;
            }
            app.PluginContainer.PluginEnable(this, enable);
            // Skips the icon and picker update when the control is missing or disposed, since
            // UpdateInfo would use it.
            if (enable && (control != null) && !control.IsDisposed && !control.Disposing)
            {
                this.UpdateInfo(CommMethods.GetGraphicsDataSystemLibGuid(app), color);
            }
        }

        /// <summary>
        /// 视图改变
        /// </summary>
        /// <param name="contentsView">当前</param>
        /// <param name="oldContentsView">老的</param>
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            StateManager_StateChangedEvent(null, null);
        }

        /// <summary>
        /// 应用程序加载
        /// </summary>
        private void hook_ApplicationLoadedEvent()
        {
            StateManager_StateChangedEvent(null, null);
        }

        /// <summary>
        /// 颜色改变
        /// </summary>
        private void csc_ColorChangedOnClick()
        {
            // Stores the picked number first, so ProcessImage and the annotation update below both
            // use it.
            color = ((ColorScrollableControl)control).SelectColorNumber;
            app.PluginContainer.CloseUpDropDownControl(this);//关闭下拉列表
            // Paints on a new copy, so the strip is never painted onto the base image returned by
            // Bitmap.
            Bitmap newBitmap = new Bitmap(Bitmap);
            newBitmap = ProcessImage(newBitmap, color);
            app.PluginContainer.SetPluginImage(this, newBitmap);

            DataEditManager mgr = DataEditManager.GetDataEditManager(app);
            // When the manager's annotation info is not a TextAnnInfo, only the icon changes.
            TextAnnInfo anninfo = mgr.GetGeomInfo(GeomType.TAnnotation) as TextAnnInfo;
            if (anninfo != null)
            {
                anninfo.Color = color;
                mgr.RefreshGeomColor(anninfo);
            }
        }

        /// <summary>
        /// 得到显示的颜色图标
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        private Bitmap ProcessImage(Bitmap bmp, int color)
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                SolidBrush bt = new SolidBrush(RalteTec2Color(color));
                // Fills the bottom 3/16 of the icon at full width; for a 16 by 16 image that is y
                // 13 (16*13/16) and height 3 (16*3/16).
                g.FillRectangle(bt, new Rectangle(0, bmp.Height * 13 / 16, bmp.Width, bmp.Height * 3 / 16));
                bt.Dispose();
                g.Dispose();
            }
            return bmp;
        }

        /// <summary>
        /// MapGIS的颜色到System.Drawing.Color的转换
        /// </summary>
        /// <param name="color">MapGIS的颜色号</param>
        /// <returns></returns>
        private System.Drawing.Color RalteTec2Color(int color)
        {
            // Black is returned if the library set, the library, its color library or the numbered
            // color is missing.
            System.Drawing.Color ret = System.Drawing.Color.Black;
            SystemLibrarys syslibs = SystemLibrarys.GetSystemLibrarys();
            if (syslibs != null)
            {
                SystemLibrary syslib = syslibs.GetSystemLibrary(_Guid);
                if (syslib != null)
                {
                    ColorLibrary clr = syslib.GetColorLibrary();
                    if (clr != null)
                    {
                        RalteTec.GeoMap.Color mcolor = clr.GetColorByNo(color);
                        if (mcolor != null)
                        {
                            // Uses the library's red, green and blue with full opacity.
                            ret = System.Drawing.Color.FromArgb(mcolor.R, mcolor.G, mcolor.B);
                        }
                    }
                }
            }
            return ret;
        }
        #endregion

        #region IDropDown 成员

        public bool ShowCloseButton
        {
            get { return true; }
        }

        public bool ShowSizeGrip
        {
            get { return true; }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_TextColor; }
        }
        #endregion

        /// <summary>
        /// 全局刷新
        /// </summary>
        /// <param name="clr">颜色</param>
        public static void RefreshInfo(int clr)
        {
            if (app != null)
            {
                Guid guid = CommMethods.GetGraphicsDataSystemLibGuid(app);
                List<GDTextEditor> _blist = new List<GDTextEditor>();
                foreach (GDTextEditor dropdown in _list)
                {
                    // Instances whose control is missing or disposed are gathered and removed
                    // after the loop, because changing a List while enumerating it with foreach
                    // throws.
                    if (dropdown != null && dropdown.DropDownControl != null && !dropdown.DropDownControl.IsDisposed && !dropdown.DropDownControl.Disposing)
                    {
                        dropdown.UpdateInfo(guid, clr);
                    }
                    else
                        _blist.Add(dropdown);
                }

                foreach (GDTextEditor b in _blist)
                {
                    _list.Remove(b);
                }
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="guid">图库与系统库的GUID</param>
        /// <param name="clr">颜色</param>
        public void UpdateInfo(Guid guid, int clr)
        {
            // Stored before the null check, so a color pushed before OnCreate is shown once the
            // control is built.
            color = clr;
            if (control == null)
            {
                return;
            }
            // Reloads the picker's library only when the GUID changed; otherwise only the
            // selection and icon update.
            if (_Guid != guid)
            {
                _Guid = guid;
                ResetColor();
            }
            ((ColorScrollableControl)control).SelectColorNumber = color;
            Bitmap newBitmap = new Bitmap(Bitmap);
            newBitmap = ProcessImage(newBitmap, color);
            app.PluginContainer.SetPluginImage(this, newBitmap);
        }

        /// <summary>
        /// 重置颜色
        /// </summary>
        private void ResetColor()
        {
            if (app != null)
            {
                ColorScrollableControl scc = (ColorScrollableControl)control;
                // The current selection is saved before Init and restored after it, so switching
                // library keeps the same color number selected.
                int colornum = scc.SelectColorNumber;
                scc.Init(CommMethods.GetColorLib(_Guid), null);
                scc.SelectColorNumber = colornum;
            }
        }

        /// <summary>
        /// Static registry of every constructed instance; entries leave on their own plugin unload
        /// or when RefreshInfo finds their control disposed.
        /// </summary>
        private static List<GDTextEditor> _list = new List<GDTextEditor>();//插件列表
    }
}
