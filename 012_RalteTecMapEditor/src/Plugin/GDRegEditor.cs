/*
 * Provides a toolbar drop-down that picks a region fill color by number and applies it to the
 * region geometry info held by DataEditManager. OnCreate builds the ColorScrollableControl and
 * subscribes to load, view and state events. The state handler enables the tool for a map view
 * with a map control, (re)attaches the unload handler and resyncs the picker through UpdateInfo. A
 * pick updates the shared static color, tints the icon's bottom strip and sets RegInfo.FillClr.
 * Static app, color and _list are shared across instances, and RefreshInfo pushes one color into
 * every registered instance whose control is alive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.Desktop.UI.Controls;
using Color = System.Drawing.Color;

namespace RalteTec.MapEditor.Plugin
{
    public class GDRegEditor : IDropDown, IPlugin
    {
        #region IDropDown 成员

        private Bitmap bmp;
        public GDRegEditor()
        {
            // The resource image serves as the base icon; every tint draws on a copy made from it.
            bmp = Desktop.Resources.Png_RegEdit_16;
            _list.Add(this);
            _Guid = CommMethods.GetDefaultLibGuid();
        }

        public Bitmap Bitmap
        {
            get { return bmp; }
        }

        public string Caption
        {
            get { return ""; }
        }

        public string Category
        {
            get { return Properties.Resources.String_DataEdit; }
        }

        /// <summary>
        /// Shared by every GDRegEditor; a new picker in OnCreate is given this number.
        /// </summary>
        private static int color;
        /// <summary>
        /// Library guid for the picker and color lookup; it starts as the default library and
        /// changes only in UpdateInfo.
        /// </summary>
        private Guid _Guid;
        private Control control;
        /// <summary>
        /// Each OnCreate overwrites this shared host; RefreshInfo does nothing while it is null.
        /// </summary>
        private static IApplication app;
        /// <summary>
        /// Filled by the constructor; RefreshInfo and the unload handler remove entries.
        /// </summary>
        private static List<GDRegEditor> _list = new List<GDRegEditor>();
        public Control DropDownControl
        {
            get { return control; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return Properties.Resources.String_FillColor; }
        }

        public string Name
        {
            get { return "RegEditor"; }
        }

        /// <summary>
        /// Re-applies the region info's current color without reading the picker.
        /// </summary>
        public void OnClick()
        {
            DataEditManager gdm = DataEditManager.GetDataEditManager(app);
           gdm.RefreshGeomColor(gdm.GetGeomInfo(GeomType.enumGTReg));
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // The picker is rebuilt only if absent, disposed or disposing, so its selection
            // survives repeated OnCreate calls.
            if (control == null || (control != null && (control.IsDisposed || control.Disposing)))
            {
                ColorScrollableControl csc = new ColorScrollableControl();
                csc.Size = new Size(200, 200);
                // Initialized without a library; ResetColor loads one once UpdateInfo sees a guid
                // other than _Guid.
                csc.Init(null, null);
                csc.ColorChangedOnClick += new ColorChangedHandler(csc_ColorChangedOnClick);
                csc.SelectColorNumber = color;
                control = csc;
            }
            app = hook;
            app.ApplicationLoadedEvent += new ApplicationLoadedHandler(hook_ApplicationLoadedEvent);
            app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            // The unload handler is not attached here; it is attached in the state handler, so it
            // works only after the first state, view or load event.
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool flg = false;
            // Any view other than a map contents view with a MapControl disables the tool.
            if (app.ActiveContentsView is IMapContentsView && (app.ActiveContentsView as IMapContentsView).MapControl != null)
            {
                flg = true;
            }
            app.PluginContainer.PluginEnable(this, flg);
            // The previous subscription is removed first, so the handler stays subscribed once.
            app.PluginContainer.PluginUnLoadedEvent -= new PluginUnLoadedHandler(PluginContainer_PluginUnLoadedEvent);
            app.PluginContainer.PluginUnLoadedEvent += new PluginUnLoadedHandler(PluginContainer_PluginUnLoadedEvent);
            // Resyncs only a live control with the active graphics data's library and the shared
            // color.
            if (flg && control != null && !control.IsDisposed && !control.Disposing)
            {
                UpdateInfo(CommMethods.GetGraphicsDataSystemLibGuid(app), color);
            }
        }

        private void PluginContainer_PluginUnLoadedEvent(IPlugin plugin)
        {
            // The event fires for every plugin; only this instance's own unload removes it from
            // _list.
            if (this == plugin)
                _list.Remove(this);
        }

        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // The handler never reads its arguments, so nulls are passed.
            StateManager_StateChangedEvent(null, null);
        }

        private void hook_ApplicationLoadedEvent()
        {
            StateManager_StateChangedEvent(null, null);
        }

        private void csc_ColorChangedOnClick()
        {
            // The shared color is set first, then the drop-down closes, the icon is retinted and
            // the fill color is applied.
            color = (control as ColorScrollableControl).SelectColorNumber;
            app.PluginContainer.CloseUpDropDownControl(this);
            // A copy of the base icon is tinted so the base image never accumulates strips.
            Bitmap bmp = new Bitmap(Bitmap);
            bmp = ProcessImage(bmp, color);
            app.PluginContainer.SetPluginImage(this, bmp);
            DataEditManager gdm = DataEditManager.GetDataEditManager(app);
            // If the current info is not a RegInfo, the fill is not changed, though the icon and
            // shared color already are.
            RegInfo ri = gdm.GetGeomInfo(GeomType.enumGTReg) as RegInfo;
            if (ri != null)
            {
                // The region takes a single fill number rather than an array of colors.
                ri.FillClr = color;
                gdm.RefreshGeomColor(ri);
            }
        }

        private Bitmap ProcessImage(Bitmap bmp, int color)
        {
            using (Graphics bmpGraphics = Graphics.FromImage(bmp))
            {
                SolidBrush sb = new SolidBrush(RalteTec2Color(color));
                // Swatch strip: for a 16-pixel-high icon, 16*13/16 = 13 and 16*3/16 = 3, so rows
                // 13 to 15 across the full width.
                bmpGraphics.FillRectangle(sb, new Rectangle(0, bmp.Height * 13 / 16, bmp.Width, bmp.Height * 3 / 16));
                sb.Dispose();
                bmpGraphics.Dispose();
            }
            return bmp;
        }
        private Color RalteTec2Color(int color)
        {
            // The color stays black if the library set, the library for _Guid, its color table or
            // the numbered entry is null; the result is opaque because only RGB is copied.
            Color c = Color.Black;
            GeoMap.SystemLibrarys syslibs = GeoMap.SystemLibrarys.GetSystemLibrarys();
            if (syslibs != null)
            {
                SystemLibrary syslib = syslibs.GetSystemLibrary(_Guid);
                if (syslib != null)
                {
                    ColorLibrary clrlib = syslib.GetColorLibrary();
                    if (clrlib != null)
                    {
                        RalteTec.GeoMap.Color c2 = clrlib.GetColorByNo(color);
                        if (c2 != null)
                        {
                            c = Color.FromArgb(c2.R, c2.G, c2.B);
                        }
                    }
                }
            }
            return c;
        }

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
            get { return Properties.Resources.String_FillColor; }
        }

        /// <summary>
        /// Applies one number to all live instances with the active library guid; this is a no-op
        /// before any OnCreate.
        /// </summary>
        public static void RefreshInfo(int clr)
        {
            if (app != null)
            {
                Guid guid = CommMethods.GetGraphicsDataSystemLibGuid(app);
                List<GDRegEditor> t = new List<GDRegEditor>();
                foreach (GDRegEditor gp in _list)
                {
                    if (gp != null && gp.DropDownControl != null && !gp.DropDownControl.IsDisposed && !gp.DropDownControl.Disposing)
                    {
                        gp.UpdateInfo(guid, clr);
                    }
                    else
                        t.Add(gp);
                }

                // Entries with dead controls are removed after the loop, since removing from _list
                // while it is being enumerated would throw.
                foreach (GDRegEditor gp in t)
                {
                    _list.Remove(gp);
                }
            }
        }

        public void UpdateInfo(Guid guid, int clr)
        {
            // Stored even when no control exists yet, so a picker built later starts on this
            // number.
            color = clr;
            if (control == null)
                return;
            // The library is reloaded only when the guid changes, for example when the active
            // graphics data uses another system library.
            if (_Guid != guid)
            {
                _Guid = guid;
                ResetColor();
            }
            (control as ColorScrollableControl).SelectColorNumber = color;
            Bitmap bmp = new Bitmap(Bitmap);
            bmp = ProcessImage(bmp, color);
            app.PluginContainer.SetPluginImage(this, bmp);
        }

        private void ResetColor()
        {
            if (app != null)
            {
                ColorScrollableControl csc = control as ColorScrollableControl;
                // The number is saved before Init and restored after it, so the selection is kept
                // against the new library's colors.
                int sc = csc.SelectColorNumber;
                csc.Init(CommMethods.GetColorLib(_Guid), null);
                csc.SelectColorNumber = sc;
            }
        }
        #endregion
    }
}
