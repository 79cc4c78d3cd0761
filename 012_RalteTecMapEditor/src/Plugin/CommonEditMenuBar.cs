/*
 * Builds the general Edit menu bar for the plugin engine. The constructor gathers command entries
 * into seven groups and wraps each group in a submenu. It mixes those submenus with single
 * commands into 22 top-level entries stored in itemList. The IMenuBar members then expose that
 * list, the caption and the name. Every command is handed to Item as its full type name string,
 * not as an instance. The "(&X)" suffixes on captions mark the letter used as the access key.
 */
using System;
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using RalteTec.WorkSpaceEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 实现 菜单栏插件接口（IMenuBar）
    /// </summary>
    public class CommonEditMenuBar : IMenuBar
    {
        #region 菜单插件构建
        /// <summary>
        /// Filled once in the constructor; the order of entries here is the order that GetItem
        /// indexes.
        /// </summary>
        private List<IItem> itemList;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonEditMenuBar()
        {
            //选择要素
            List<IItem> iteml = new List<IItem>();
            // The four selection commands for the select-element submenu.
            iteml.AddRange(new IItem[]{
                new RalteTec.PluginEngine.Item(typeof(Select0).ToString()),
                new RalteTec.PluginEngine.Item(typeof(Select1).ToString()),
                new RalteTec.PluginEngine.Item(typeof(Select2).ToString()),
                new RalteTec.PluginEngine.Item(typeof(Select3).ToString())
            });

            // The two mirroring commands for the mirror submenu.
            List<IItem> itemBar = new List<IItem>();
            itemBar.AddRange(new IItem[]{
                new RalteTec.PluginEngine.Item(typeof(OriginMiirror).ToString()),
                new RalteTec.PluginEngine.Item(typeof(SymmetryMirror).ToString())
            });

            // Clip commands. Two of them pass true as the second argument to Item, the same
            // overload used for several top-level entries.
            List<IItem> itemBar1 = new List<IItem>();
            itemBar1.AddRange(new IItem[]{

                new RalteTec.PluginEngine.Item(typeof(MultiPolygonCls).ToString()),
                new RalteTec.PluginEngine.Item(typeof(RegFileClip).ToString()),
                new RalteTec.PluginEngine.Item(typeof(StdFrmClip).ToString(),true),
                new RalteTec.PluginEngine.Item(typeof(ProjectClip).ToString(),true)
                
            });

            // Map conversion driven by the mouse and by the keyboard.
            List<IItem> itemBar2 = new List<IItem>();
            itemBar2.AddRange(new IItem[]{

                new RalteTec.PluginEngine.Item(typeof(MouseMapCov).ToString()),
                new RalteTec.PluginEngine.Item(typeof(KeybordMapCov).ToString())
                
            });

            // The four measuring commands for the measure-tools submenu.
            List<IItem> itemBar3 = new List<IItem>();
            itemBar3.AddRange(new IItem[]{

                new RalteTec.PluginEngine.Item(typeof(DisMeasure).ToString()),
                new RalteTec.PluginEngine.Item(typeof(MeasureAngle).ToString()),
                new RalteTec.PluginEngine.Item(typeof(MeasureArea).ToString()),
                new RalteTec.PluginEngine.Item(typeof(MeasureElement).ToString())
                
            });

            // Advanced tools. The trailing comma after the last entry is allowed in a C# array
            // initializer.
            List<IItem> itemBar4 = new List<IItem>();
            itemBar4.AddRange(new IItem[]{

                new RalteTec.PluginEngine.Item(typeof(Combinate).ToString()),
                new RalteTec.PluginEngine.Item(typeof(Decompose).ToString()),
                new RalteTec.PluginEngine.Item(typeof(Common6).ToString()),
                new RalteTec.PluginEngine.Item(typeof(JoinEdgeCmd).ToString()),
            });
            List<IItem> itembar5 = new List<IItem>();

            // The format brush and its option entry.
            itembar5.AddRange(new IItem[]{
            new RalteTec.PluginEngine.Item(typeof(FormatBrush).ToString()),
                new RalteTec.PluginEngine.Item(typeof(FormatBrushOption).ToString())});


            #region 构建子菜单
            // 开始构建菜单，使显示样式为文件夹
            itemList = new List<IItem>();
            // The top level opens with the select submenu, followed by single commands and
            // submenus in menu order. The format brush and clip submenus use the four-argument
            // SubItem with an empty string and true. The format brush caption carries no
            // access-key suffix.
            itemList.AddRange(new IItem[]{
                new RalteTec.PluginEngine.SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectElement + "(&S)",iteml.ToArray()),
                new RalteTec.PluginEngine.Item(typeof(ParamModify).ToString(),true),
                new RalteTec.PluginEngine.Item(typeof(AttributeModify).ToString()),//修改属性
                new RalteTec.PluginEngine.Item(typeof(CmdViewFieldValue).ToString()),//查看属性
                new RalteTec.PluginEngine.Item(typeof(Delete).ToString(),true),//删除
                new RalteTec.PluginEngine.Item(typeof(Move).ToString(),true),//移动要素
                new RalteTec.PluginEngine.Item(typeof(SequenCopy).ToString()),//连续复制
                new RalteTec.PluginEngine.Item(typeof(ArrayCopy).ToString()),//阵列复制
                new RalteTec.PluginEngine.SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_ElementMirror + "(&R)",itemBar.ToArray()),//镜像
                new RalteTec.PluginEngine.Item(typeof(Cut).ToString(),true),//剪切
                new RalteTec.PluginEngine.Item(typeof(Copy).ToString()),//复制
                new RalteTec.PluginEngine.Item(typeof(Paste).ToString()),//粘贴
             new RalteTec.PluginEngine.SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_FormatBrush, itembar5.ToArray(),"",true),
                new RalteTec.PluginEngine.SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_Cut + "(&C)",itemBar1.ToArray(),"",true),//剪切
                new RalteTec.PluginEngine.SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_MapConvert + "(&H)",itemBar2.ToArray()),//地图转换
                new RalteTec.PluginEngine.Item(typeof(Merge).ToString(),true),//合并
                new RalteTec.PluginEngine.Item(typeof(SpatialQuery).ToString()),//空间查询
                new RalteTec.PluginEngine.Item(typeof(ExtractFeature).ToString()),//要素提取
                new RalteTec.PluginEngine.Item(typeof(BufferAnalyse).ToString()),//缓冲区分析
                new RalteTec.PluginEngine.Item(typeof(SpatialAnalyse).ToString()),//空间分析
                 new RalteTec.PluginEngine.SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_MeasureTools  + "(&M)",itemBar3.ToArray()),//测量工具,
                    new RalteTec.PluginEngine.SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_AdvancedTools  + "(&A)",itemBar4.ToArray()),


                
            });
            #endregion
            #endregion
        }


        #region IMenuBar 成员

        /// <summary>
        /// 获取插件关联的停靠窗口支持的视图类型的全名(如文档窗口关联地图视图和场景视图，则返回
        /// "RalteTec.Desktop.BaseClass.MapView,RalteTec.Desktop.SceneClass.SceneView";
        /// 可以为视图指定唯一的键(视图类名.Key),也可以同时指定多个视图类型
        /// 如在插件配置文件中配置了此属性则优先读取配置文件中的此属性，没有配置时才使用此属性
        /// </summary>
        public string AttachContentsViewKey
        {
            get
            {
                // Returns null, so this property supplies no view type.
                return null;
            }
        }
        /// <summary>
        /// 菜单栏标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The resource caption plus "&G", which makes G the access key.
                return RalteTec.MapEditor.Plugin.Properties.Resources.String_CommonEdit + "(&G)";//编辑
            }
        }

        /// <summary>
        /// 获取插件名称。
        /// </summary>
        public string Name
        {
            get
            {
                // ToString is not overridden in this class, so the name is its full type name,
                // RalteTec.MapEditor.Plugin.CommonEditMenuBar.
                return this.ToString();
            }
        }

        /// <summary>
        /// 插件
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }
                // ToArray returns a new array on each call, so callers cannot reorder itemList
                // through it.
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// 返回菜单指定位置的对象。
        /// </summary>
        /// <param name="pos" type="int">
        /// <para>
        /// 指定的位置。(从0开始)
        /// </para>
        /// </param>
        /// <returns>
        /// 查找得到的IItem对象。
        /// </returns>
        public IItem GetItem(int pos)
        {
            //pos是IItem对象在数组中的标识

            if (itemList == null || itemList.Count <= pos)
            {
                // A position at or past the count returns null instead of throwing.
                return null;
            }
            return itemList[pos];
        }
        #endregion
    }
}
