/*
 * Builds the spatial-analysis group for the start page. It holds a clip drop-down of four commands
 * and a query drop-down of two, then two standalone commands at top level. Commands are referenced
 * by full type-name strings, and IItems returns a copy of the four top-level entries.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.WorkSpaceEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 空间分析Ribbon分组
    /// </summary>
    [RalteTec.PluginEngine.RibbonPageGroupExport(MenuGroupType.RibbonPageGroup, "")]
    public class RibbonPageGroupSpatialAnalysis : IRibbonPageGroup
    {
        private List<IItem> itemList;

        public RibbonPageGroupSpatialAnalysis()
        {
            List<IItem> itemListClip = new List<IItem>();
            // StdFrmClip and ProjectClip get an extra true argument. The trailing comma after the
            // last element is allowed in C# array initializers and adds no entry, so the list
            // still has four items.
            itemListClip.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.Item(typeof(MultiPolygonCls).ToString()), 
                new RalteTec.PluginEngine.Item(typeof(RegFileClip).ToString()),
                new RalteTec.PluginEngine.Item(typeof(StdFrmClip).ToString(),true),
                new RalteTec.PluginEngine.Item(typeof(ProjectClip).ToString(),true),
             });

            List<IItem> itemListSpaticalQry = new List<IItem>();
            itemListSpaticalQry.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.Item(typeof(SpatialQuery).ToString()),
                 new RalteTec.PluginEngine.Item(typeof(ExtractFeature).ToString())
             });

            itemList = new List<IItem>();

            // The clip SubItem uses MyBmpClipTools as its third argument and adds false and true.
            // The query SubItem reuses its first child's type, SpatialQuery, with the short form.
            // SpatialAnalyse and BufferAnalyse sit at top level, not inside a drop-down.
            itemList.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.SubItem(Resources.String_Cut,itemListClip.ToArray(),typeof(MyBmpClipTools).ToString(),false,true),
                new RalteTec.PluginEngine.SubItem(Resources.String_SpatialQuery, itemListSpaticalQry.ToArray(),typeof(SpatialQuery).ToString()),
                new RalteTec.PluginEngine.Item(typeof(SpatialAnalyse).ToString()),                
                new RalteTec.PluginEngine.Item(typeof(BufferAnalyse).ToString()) 
            });
        }

        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get { return ""; }
        }

        /// <summary>
        /// ToArray copies the list, so a caller that changes the result does not change itemList;
        /// null comes back only if itemList is unassigned.
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }
                return itemList.ToArray();
            }
        }

        public string Name
        {
            get { return ""; }
        }

        public string PageKey
        {
            get { return typeof(RibbonPageStart).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        public string Text
        {
            // The caption comes from String_SpatialAnalysis, while the two drop-downs use
            // String_Cut and String_SpatialQuery.
            get { return Resources.String_SpatialAnalysis; }
        }

        #endregion
    }
}
