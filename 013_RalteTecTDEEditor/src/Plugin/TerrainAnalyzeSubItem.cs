/*
 * Describes a grouped menu entry for terrain analysis. Caption, message and tooltip share one
 * resource string, and the icon is Png_TerrainAnalyze_32 in ribbon mode and Png_TerrainAnalyze_16
 * otherwise.
 */
using RalteTec.PluginEngine;

namespace RalteTec.TDEEditor.Plugin
{
    public class TerrainAnalyzeSubItem : ISubItem
    {
        #region ISubItem 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                if (RalteTec.PluginEngine.Application.IsRibbon)
                    return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_TerrainAnalyze_32;
                else
                    return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_TerrainAnalyze_16;
            }
        }

        public string Caption
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_TerrainAnalyze; }
        }

        public string Message
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_TerrainAnalyze; }
        }

        public string Name
        {
            // ToString is not overridden here, so the name is the default object result, the full
            // type name RalteTec.TDEEditor.Plugin.TerrainAnalyzeSubItem.
            get { return ToString(); }
        }

        public string Tooltip
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_TerrainAnalyze; }
        }

        public bool Group
        {
            get { return true; }
        }

        #endregion
    }
}
