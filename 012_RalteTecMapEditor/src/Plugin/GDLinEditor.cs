/*
 * Provides a toolbar drop-down that picks a line color by number from a system color library and
 * applies it to the line geometry info held by DataEditManager. OnCreate builds the picker and
 * hooks application, view and state events. Those events enable the tool only while a map view
 * with a map control is active, and then resync the picker through UpdateInfo. A pick stores the
 * number, tints the icon and writes it into LinInfo.OutClr. The static app, color and _list fields
 * are shared by all instances, and RefreshInfo uses _list to push one color into every instance
 * whose control is still alive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.Desktop.UI.Controls;
using Color = System.Drawing.Color;

namespace RalteTec.MapEditor.Plugin
{
    public class GDLinEditor : IDropDown, IPlugin
    {
        #region IDropDown 成员

        private Bitmap bmp;
        public GDLinEditor()
        {
            // Copied into a new bitmap so this instance owns its base icon; every tint works on a
            // further copy, so colored strips never build up on it.
            bmp = new Bitmap(Properties.Resources.Png_LinEdit_16);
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
        /// Static, so every GDLinEditor shares one selected number; picks and UpdateInfo write it,
        /// and OnCreate reads it when a picker is built.
        /// </summary>
        private static int color;
        /// <summary>
        /// Library whose colors the picker and RalteTec2Color use; it starts as the default library
        /// and changes only in UpdateInfo.
        /// </summary>
        private Guid _Guid;
        private Control control;
        /// <summary>
        /// Each OnCreate overwrites this shared host reference; RefreshInfo does nothing while it
        /// is still null.
        /// </summary>
        private static IApplication app;
        /// <summary>
        /// Instances are added by the constructor and removed on their own unload or when
        /// RefreshInfo finds their control gone.
        /// </summary>
        private static List<GDLinEditor> _list = new List<GDLinEditor>();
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
            get { return Properties.Resources.String_LinesColor; }
        }

        public string Name
        {
            get { return "LinEditor"; }
        }

        /// <summary>
        /// Reapplies the color already stored in the current line info; the picker's selection is
        /// not read here.
        /// </summary>
        public void OnClick()
        {
            DataEditManager gdm = DataEditManager.GetDataEditManager(app);
            gdm.RefreshGeomColor(gdm.GetGeomInfo(GeomType.enumGTLin));
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // A picker is built only when none exists or the old one is disposed or disposing, so
            // a live picker and its selection are kept across calls.
            if (control == null || (control != null && (control.IsDisposed || control.Disposing)))
            {
                ColorScrollableControl csc = new ColorScrollableControl();
                csc.Size = new Size(200, 200);
                // Starts with no color library; UpdateInfo loads one through ResetColor once the
                // active library guid differs from _Guid.
                csc.Init(null, null);
                csc.ColorChangedOnClick += new ColorChangedHandler(csc_ColorChangedOnClick);
                control = csc;
                csc.SelectColorNumber = color;
            }
            app = hook;
            app.ApplicationLoadedEvent += new ApplicationLoadedHandler(hook_ApplicationLoadedEvent);
            app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            app.PluginContainer.PluginUnLoadedEvent += new PluginUnLoadedHandler(PluginContainer_PluginUnLoadedEvent);
        }

        void PluginContainer_PluginUnLoadedEvent(IPlugin plugin)
        {
            // Every instance receives the event for any plugin, so only this instance's own unload
            // removes it.
            if (this == plugin)
                _list.Remove(this);
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool flg = false;
            // Any other kind of view, a map view without a map control, or no active view disables
            // the tool.
            if (app.ActiveContentsView is IMapContentsView && (app.ActiveContentsView as IMapContentsView).MapControl != null)
            {
                flg = true;
            }
            app.PluginContainer.PluginEnable(this, flg);

            // A live picker is resynced with the current shared color against the active graphics
            // data's library.
            if (flg && control != null && !control.IsDisposed && !control.Disposing)
            {
                UpdateInfo(CommMethods.GetGraphicsDataSystemLibGuid(app), color);
            }
        }

        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // The sender and args are never read by the handler, so null is passed.
            StateManager_StateChangedEvent(null, null);
        }

        private void hook_ApplicationLoadedEvent()
        {
            StateManager_StateChangedEvent(null, null);
        }

        private void csc_ColorChangedOnClick()
        {
            // The shared color is updated first, then the drop-down closes, the icon is retinted
            // and the line info is updated.
            color = (control as ColorScrollableControl).SelectColorNumber;
            app.PluginContainer.CloseUpDropDownControl(this);
            Bitmap bmp = new Bitmap(Bitmap);
            bmp = ProcessImage(bmp, color);
            app.PluginContainer.SetPluginImage(this, bmp);
            DataEditManager gdm = DataEditManager.GetDataEditManager(app);
            // If the current info is not a LinInfo, nothing is written, though the icon and shared
            // color have already changed.
            LinInfo li = gdm.GetGeomInfo(GeomType.enumGTLin) as LinInfo;
            if (li != null)
            {
                // Only the first entry is replaced, and the array is assigned back through the
                // setter before the refresh; an empty array would make clrs[0] throw.
                int[] clrs = li.OutClr;
                clrs[0] = color;
                li.OutClr = clrs;
                gdm.RefreshGeomColor(li);
            }
        }

        private Bitmap ProcessImage(Bitmap bmp, int color)
        {
            using (Graphics bmpGraphics = Graphics.FromImage(bmp))
            {
                SolidBrush sb = new SolidBrush(RalteTec2Color(color));
                // Paints the bottom strip as a swatch; for a 16-pixel icon, integer math gives y =
                // 16*13/16 = 13 and height 16*3/16 = 3, so rows 13 to 15.
                bmpGraphics.FillRectangle(sb, new Rectangle(0, bmp.Height * 13 / 16, bmp.Width, bmp.Height * 3 / 16));
                sb.Dispose();
                bmpGraphics.Dispose();
            }
            return bmp;
        }
        private Color RalteTec2Color(int color)
        {
            // Black is returned when the library set, the library for _Guid, its color table or
            // the numbered color is missing; FromArgb with three values gives an opaque color.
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
            get { return Properties.Resources.String_LinesColor; }
        }

        /// <summary>
        /// Before any OnCreate has set app, this does nothing.
        /// </summary>
        public static void RefreshInfo(int clr)
        {
            if (app != null)
            {
                Guid guid = CommMethods.GetGraphicsDataSystemLibGuid(app);
                List<GDLinEditor> t = new List<GDLinEditor>();
                foreach (GDLinEditor gp in _list)
                {
                    if (gp != null && gp.DropDownControl != null && !gp.DropDownControl.IsDisposed && !gp.DropDownControl.Disposing)
                    {
                        gp.UpdateInfo(guid, clr);
                    }
                    else
                        t.Add(gp);
                }
                // Dead entries are removed after the loop because changing _list while enumerating
                // it would throw.
                foreach (GDLinEditor gp in t)
                {
                    _list.Remove(gp);
                }
            }
        }

        public void UpdateInfo(Guid guid, int clr)
        {
            // Stored even without a control, so a picker built later in OnCreate starts on this
            // number.
            color = clr;
            if (control == null)
                return;
            // The picker's library is reloaded only when the guid changes, for example after
            // switching to graphics data that uses another system library.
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
                // The selected number is saved before Init and restored after it, so the same
                // number is kept against the new library's colors.
                int sc = csc.SelectColorNumber;
                csc.Init(CommMethods.GetColorLib(_Guid), null);
                csc.SelectColorNumber = sc;
            }
        }
        #endregion
    }
}
