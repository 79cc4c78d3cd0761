/*
 * Toolbar description for cutting models, attached under the same view key as the creation
 * toolbar. Its constructor fills the list with six single commands and one drop-down group holding
 * CutSfclsByDrawSurfaceCmd and CutSfclsBySelect.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 模型切割工具栏
    /// </summary>
    public class CutModelToolBar : IToolBar
    {
        /// <summary>
        /// 子菜单列表
        /// </summary>
        private List<IItem> itemList;

        public CutModelToolBar()
        {
            #region 布尔运算切割
            IItem[] cutTypeItems = new IItem[]
            {
                new Item(typeof(CutSfclsByDrawSurfaceCmd).ToString()),
                new Item(typeof(CutSfclsBySelect).ToString())
            };
            #endregion

            itemList = new List<IItem>();
            // The true flag goes to CutSfclsByXYZ and to the group. The group's third argument
            // repeats the type name of its first entry.
            itemList.AddRange(new IItem[]
            {
                new Item(typeof(TopoCheckSfcls).ToString()),
                new Item(typeof(CutSfclsByXYZ).ToString(),true),
                new Item(typeof(CutSfclsByAB).ToString()),
                new Item(typeof(CutSfclsByCylinder).ToString()), 
                new Item(typeof(CutEntityByDrawEntity).ToString()),
                new Item(typeof(CutEntityByPipe).ToString()),
                new SubItem("", cutTypeItems, typeof(CutSfclsByDrawSurfaceCmd).ToString(),true)   //布尔运算切割
            });
        }
        #region IToolBar 成员
        /// <summary>
        /// caption*
        /// </summary>
        public string Caption
        {
            get
            {
                return Plugin.Properties.Resources.String_CutModelToolBar;
            }
        }

        /// <summary>
        /// 名称*
        /// </summary>
        public string Name
        {
            get { return "CutModelToolBar"; }
        }

        /// <summary>
        /// 子菜单*
        /// </summary>
        public RalteTec.PluginEngine.IItem[] IItems
        {
            get
            {
                if (this.itemList == null)
                {
                    return null;
                }
                // A new array is built on every read, so changes made by callers do not reach
                // itemList.
                return this.itemList.ToArray();
            }
        }

        /// <summary>
        /// 要attach到哪个ContentsView上*
        /// </summary>
        public string AttachContentsViewKey
        {
            // Same fixed key as CreateModelToolBar, so both toolbars attach to the same view.
            get { return "RalteTec.WorkSpace.Plugin.SceneView"; }
        }
        #endregion
    }
}
