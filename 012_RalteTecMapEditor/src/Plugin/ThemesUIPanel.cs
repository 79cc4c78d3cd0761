/*
 * Hosts a 2D theme editor and a 3D theme editor in one panel, each built lazily on first use and
 * docked to fill it. Each Display method hides the other editor before filling and showing its
 * own, and SaveUIInfo saves only the visible one.
 */
using System.Windows.Forms;
using RalteTec.WorkSpaceEngine;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.Scene3D;

namespace RalteTec.MapEditor.Plugin
{
    public class ThemesUIPanel : Panel
    {
        /// <summary>
        /// Both stay null until the matching Display method first runs, so callers such as
        /// ThemesView check them for null before use.
        /// </summary>
        public ThemesUI ui;
        public Themes3DUI ui3D;

        /// <summary>
        /// The 2D editor is checked first and the method returns after saving it, so if both were
        /// visible only the 2D one would be saved.
        /// </summary>
        public void SaveUIInfo()
        {
            if (ui != null && ui.Visible)
            {
                ui.SaveUIInfo();
                return;
            }

            if (ui3D != null && ui3D.Visible)
            {
                ui3D.SaveUIInfo();
            }
        }

        /// <summary>
        /// 显示图层样式信息
        /// </summary>
        public void DisplayThemeInfo(IApplication app, MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            if (ui3D != null)
            {
                ui3D.Visible = false;
            }

            if (ui == null)
            {
                ui = new ThemesUI(app);
                ui.Dock = DockStyle.Fill;
                this.Controls.Add(ui);
            }

            ui.DisplayThemeInfo(layer, theme, themeInfoIndex);
            ui.Visible = true;
        }

        /// <summary>
        /// 显示三维图层样式信息
        /// </summary>
        public void DisplayTheme3DInfo(IApplication app, Vector3DLayer layer3D, Theme3D theme3D, int themeInfoIndex)
        {
            if (ui != null)
            {
                ui.Visible = false;
            }

            if (ui3D == null)
            {
                ui3D = new Themes3DUI(app);
                ui3D.Dock = DockStyle.Fill;
                this.Controls.Add(ui3D);
            }

            ui3D.DisplayTheme3DInfo(layer3D, theme3D, themeInfoIndex);
            ui3D.Visible = true;
        }
    }
}
