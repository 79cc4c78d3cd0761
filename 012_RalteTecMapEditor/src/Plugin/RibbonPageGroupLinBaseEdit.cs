/*
 * Defines the line-editing group for the line-edit ribbon page named by PageKey. The constructor
 * builds five lists of commands, each referred to only by its type's full name from
 * typeof(...).ToString(). It wraps them as two button groups and three drop-down SubItems, and
 * IItems hands out a copy of that top-level list. Nothing changes after construction, so the
 * layout of an instance is fixed.
 */
using System.Collections.Generic;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 线编辑，RibbonGroup自定义工具箱
    /// </summary>
    public class RibbonPageGroupLinBaseEdit : IRibbonPageGroup
    {
        //成员列表
        private List<IItem> itemList = null;

        /// <summary>
        /// 类的构造函数 
        /// </summary>
        public RibbonPageGroupLinBaseEdit()
        {
            // First button group, 10 commands from ModifyLineParam to ChangeDirection. The second
            // argument is true on DeleteLine, AbstractLine and ChangeDirection and is omitted on
            // the others.
            List<IItem> itemLinLst = new List<IItem>();
            itemLinLst.AddRange(new IItem[] {
            new Item(typeof(ModifyLineParam).ToString()),
            new Item(typeof(ModifyLineAttribute).ToString()),
            new Item(typeof(DeleteLine).ToString(), true),
            new Item(typeof(MoveLine).ToString()),
            new Item(typeof(CopyLine).ToString()),
            new Item(typeof(AbstractLine).ToString(), true),
            new Item(typeof(SmoothLine).ToString()),
            new Item(typeof(ChangeLine).ToString()),
            new Item(typeof(RotateLine).ToString()),

            new Item(typeof(ChangeDirection).ToString(), true),
            });

            // Second button group, 11 commands from AddPointOnLine to LineToReg. The second
            // argument is true on ProlongOrShorten, BluntAngle, JoinLine and LineToReg.
            List<IItem> itemLinLst1 = new List<IItem>();
            itemLinLst1.AddRange(new IItem[] {
            new Item(typeof(AddPointOnLine).ToString()),
            new Item(typeof(DeletePointOnLine).ToString()),
            new Item(typeof(MovePointOnLine).ToString()),
            new Item(typeof(ProlongOrShorten).ToString(), true),
            new Item(typeof(NearLineDef).ToString()),
            new Item(typeof(NearLineAPnt).ToString()),
            new Item(typeof(BluntAngle).ToString(), true),
            new Item(typeof(BluntLineAngle).ToString()),
            new Item(typeof(JoinLine).ToString(), true),
            new Item(typeof(NodeConcent).ToString()),

            new Item(typeof(LineToReg).ToString(), true),
            });

            // The three commands listed under the String_CutLine sub-item.
            List<IItem> itemLinLst2 = new List<IItem>();
            itemLinLst2.AddRange(new IItem[] {
            new Item(typeof(CutLine).ToString()),
            new Item(typeof(CutLineAdv).ToString()),
            new Item(typeof(CutLineRatio).ToString())
            });

            // The three commands listed under the String_IntersectionCut sub-item.
            List<IItem> itemLinLst3 = new List<IItem>();
            itemLinLst3.AddRange(new IItem[] {
            new Item(typeof(CutIntsectLine).ToString()),
            new Item(typeof(CutIntsectLineRM).ToString()),
            new Item(typeof(CutIntsectLineAuto).ToString())
            });

            // The five commands listed under the String_TopoOperate sub-item.
            List<IItem> itemLinLst4 = new List<IItem>();
            itemLinLst4.AddRange(new IItem[] { 
            new Item(typeof(LineTopError).ToString()),
            new Item(typeof(ClearShortLine).ToString()),
            new Item(typeof(ClearOverlayLine).ToString()),
            new Item(typeof(CleatSelfCross).ToString()),
            new Item(typeof(ClearCutByMouse).ToString()),
            });

            //初始化列表
            itemList = new List<IItem>();
            // The two button groups use String_LineEdit with "1" and "2" appended, so their
            // captions differ. Each SubItem takes another type name as its third argument, and
            // only the first passes true as a fourth. ToArray fixes each child list at this point.
            itemList.AddRange(new IItem[] {
            new ButtonGroup(Properties.Resources.String_LineEdit + "1",itemLinLst.ToArray()),
            new ButtonGroup(Properties.Resources.String_LineEdit + "2",itemLinLst1.ToArray()),
            new SubItem(Properties.Resources.String_CutLine,itemLinLst2.ToArray(),typeof(CutLineSubItem).ToString(), true),
            new SubItem(Properties.Resources.String_IntersectionCut,itemLinLst3.ToArray(),typeof(MyBmpCutIntersect).ToString()),
            new SubItem(Properties.Resources.String_TopoOperate,itemLinLst4.ToArray(),typeof(MyBmpTopoProcess).ToString())
            });
        }
        #region IRibbonPageGroup 接口实现

        /// <summary>
        /// 点击命令
        /// </summary>
        public string ClickKey
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// ItemList条目
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                    return null;
                // A new array is returned on every call, so the host cannot alter itemList through
                // it.
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// 唯一标识
        /// </summary>
        public string Name
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 父标签标识
        /// </summary>
        public string PageKey
        {
            get
            {
                // The page is linked by its full type name string. All four line groups here
                // return this same key, so they share one page.
                return typeof(RibbonPageLinEdit).ToString();
            }
        }

        /// <summary>
        /// 是否显示显示选项组右下角的展开按钮，仅在非ClickKey定义时处理
        /// </summary>
        public bool ShowCaptionButton
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text
        {
            get
            {
                return Properties.Resources.String_EditLine;
            }
        }
        #endregion
    }
}
