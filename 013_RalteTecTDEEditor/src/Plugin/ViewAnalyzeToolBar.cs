/*
 * Builds the fixed list of entries for the 3D visual-analysis toolbar and exposes it to the plugin
 * engine. The constructor names every tool by its type's full name via Type.ToString. It groups
 * four pairs of related tools into SubItem dropdowns and appends them after the single analysis
 * items in display order. IItems hands out a copy of that list, and AttachContentsViewKey names
 * the view the toolbar attaches to.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 可视分析3D工具栏
    /// </summary>
    public class ViewAnalyzeToolBar : IToolBar
    {
        #region 私有变量
        /// <summary>
        /// 功能区项集合
        /// </summary>
        private List<IItem> itemList = null;
        #endregion 私有变量

        /// <summary>
        /// 构造
        /// </summary>
        public ViewAnalyzeToolBar()
        {
            // Each pair's first type name is passed again as the third SubItem argument below, so
            // that type must stay a member of the array built here.
            List<IItem> bombToolList = new List<IItem>();
            bombToolList.AddRange(new IItem[]
            {
                new Item(typeof(BombToolAnalyze).ToString()),
                new Item(typeof(BombToolReSet).ToString())
            });

            List<IItem> smoothCommandList = new List<IItem>();
            smoothCommandList.AddRange(new IItem[]
            {
                new Item(typeof(SmoothCommand).ToString()),
                new Item(typeof(SmoothByPickModel).ToString())
            });

            List<IItem> subdivisionCommandList = new List<IItem>();
            subdivisionCommandList.AddRange(new IItem[]
            {
                new Item(typeof(SubdivisionCommand).ToString()),
                new Item(typeof(SubdivisionByPickModel).ToString())
            });

            List<IItem> simplifyCommandList = new List<IItem>();
            simplifyCommandList.AddRange(new IItem[]
            {
                new Item(typeof(SimplifyCommand).ToString()),
                new Item(typeof(SimplifyByPickModel).ToString())
            });

            // The array order is the order handed to the engine through IItems; some entries take
            // a second true argument, which is passed to Item as given.
            itemList = new List<IItem>();
            itemList.AddRange(new IItem[]
            {
                
                new Item(typeof(FloodAnalyze).ToString()),
                new Item(typeof(GradeAnalyze).ToString(), true),
                new Item(typeof(SlopeDirectionAnalyze).ToString()),
                new Item(typeof(GavageCal).ToString()),
                new Item(typeof(SingleDotInfoQuery).ToString()),
                new Item(typeof(IsEyeableOfTwoDots).ToString()),
                new Item(typeof(EyeableRangeAnalyze).ToString()),
                new Item(typeof(DynamicViewShedAnalyze).ToString()),
                new Item(typeof(TerrainSectionAnalyze).ToString()),
                new Item(typeof(TerrainSurdistanceCal).ToString()),
                new Item(typeof(AreaMeasureAnalyze).ToString()),
                new Item(typeof(SunLightAnalyze).ToString(), true),

                new SubItem("", bombToolList.ToArray(),typeof(BombToolAnalyze).ToString()),
                new SubItem("", smoothCommandList.ToArray(),typeof(SmoothCommand).ToString(),true),
                new SubItem("", subdivisionCommandList.ToArray(),typeof(SubdivisionCommand).ToString()),
                new SubItem("", simplifyCommandList.ToArray(),typeof(SimplifyCommand).ToString()),
                new Item(typeof(ClearAnalyzeTool).ToString(), true),
            });
        }

        #region IToolBar 成员
        public string Caption
        {
            get { return Properties.Resources.String_3DAnalyzeToolBar; }
        }

        public string Name
        {
            get { return "ViewAnalyzeToolBar"; }
        }

        /// <summary>
        /// 集成到工具栏下的工具集
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                // The constructor always assigns itemList, so after construction this branch is
                // not taken.
                if (itemList == null)
                {
                    return null;
                }
                // List.ToArray builds a new array on each call, so callers cannot alter the stored
                // list through it.
                return itemList.ToArray();
            }
        }

        //附加到3D场景显示视图
        public string AttachContentsViewKey
        {
            get
            {
                // Constant key matched against a contents view; changing it changes which view the
                // toolbar is attached to.
                return "RalteTec.WorkSpace.Plugin.SceneView";
            }
        }
        #endregion IToolBar 成员
    }
}
