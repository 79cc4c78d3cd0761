/*
 * Toolbar description for 3D model creation, attached to the scene view. The constructor builds
 * the item list once: a single DataTrans3DCommand entry followed by four drop-down groups of
 * creation commands. Every entry is identified by the full type name of its command class, and
 * IItems hands out a copy of the list on each call.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 三维建模工具栏
    /// </summary>
    public class CreateModelToolBar : IToolBar
    {
        /// <summary>
        /// 子菜单列表
        /// </summary>
        private List<IItem> itemList;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CreateModelToolBar()
        { 
            #region 创建闭合自然片
            // Each of the four group arrays is a list of Items, one per command type, and only the
            // last entry of each array gets the extra true argument.
            IItem[] closeSurTypeItems = new IItem[]
            {
                new Item(typeof(CreateClosedSursByReg).ToString()),
                new Item(typeof(CreateHorizontalSursByReg).ToString()),
                new Item(typeof(CreateVerticalSursByReg).ToString()),
                new Item(typeof(CreateClosedEntitysByReg).ToString(),true)
            };
            #endregion

            #region 创建管道片
            IItem[] pipeSurTypeItems = new IItem[]
            {
                 new Item(typeof(CreatePipeSursByLine).ToString()),
                 new Item(typeof(CreateHorizontalSursByLine).ToString()),
                 new Item(typeof(CreateVerticalSursByLine).ToString()),
                 new Item(typeof(CreatePipeEntitysByLine).ToString(),true)
            };
            #endregion

            #region 拾取
            // The pick groups list their commands in a different order from the drawing groups,
            // and the line pick group has three entries rather than four.
            IItem[] picCloseSurTypeItems = new IItem[]
            {
                new Item(typeof(CreateClosedSursByPickReg).ToString()),
                new Item(typeof(CreateVerticalSursByPickReg).ToString()),
                new Item(typeof(CreateHorizontalSursByPickReg).ToString()),
                new Item(typeof(CreateClosedEntitysByPickReg).ToString(),true)
            };

            IItem[] picLineSurTypeItems = new IItem[]
            {
                 new Item(typeof(CreateVerticalSursByPickLine).ToString()),
                 new Item(typeof(CreateHorizontalSursByPickLine).ToString()),
                 new Item(typeof(CreatePipeEntitysByPickLine).ToString(),true)
            };
            #endregion

            itemList = new List<IItem>();
            // Top-level order is DataTrans3DCommand, then the four groups. Each SubItem gets an
            // empty first argument and, as its third argument, the type name of the first entry of
            // its own array. Only the first and third groups get the true flag.
            itemList.AddRange(new IItem[]
            {
                 new Item(typeof(DataTrans3DCommand).ToString()),
                 new SubItem("", closeSurTypeItems, typeof(CreateClosedSursByReg).ToString(),true),//划区域三维自然面
                 new SubItem("", pipeSurTypeItems, typeof(CreatePipeSursByLine).ToString()),//划线状数据,圆管数据  
                 new SubItem("", picCloseSurTypeItems, typeof(CreateClosedSursByPickReg).ToString(),true),//依据区状要素拾取创建三维片
                 new SubItem("", picLineSurTypeItems, typeof(CreateVerticalSursByPickLine).ToString())//依据线状要素拾取创建三维片
            });
        }
        #region IToolBar 接口
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string Caption
        {
            get
            {
                return Plugin.Properties.Resources.String_3DModelingToolBar;
            }
        }
        /// <summary>
        /// 菜单名称标识
        /// </summary>
        public string Name
        {
            get { return "CreateModelToolBar"; }
        }
        /// <summary>
        /// 菜单子菜单
        /// </summary>
        public RalteTec.PluginEngine.IItem[] IItems
        {
            get
            {
                // ToArray builds a new array on each read, so callers cannot change the stored
                // list through it.
                if (this.itemList == null)
                {
                    return null;
                }
                return this.itemList.ToArray();
            }
        }
        /// <summary>
        /// 菜单附加到的视图
        /// </summary>
        public string AttachContentsViewKey
        {
            // The toolbar is tied to its view by this fixed key string.
            get { return "RalteTec.WorkSpace.Plugin.SceneView"; }
        }
        #endregion
    }

}
