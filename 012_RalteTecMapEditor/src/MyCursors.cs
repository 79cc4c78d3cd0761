/*
 * Shared map-editor cursors, each built from a resource byte array the first time its property is
 * read and kept in a static field. Every later read returns the same Cursor instance, so callers
 * share one object per cursor kind and should not dispose it. The class cannot be instantiated;
 * all access goes through the static properties.
 */
using System.Windows.Forms;
using System.IO;

namespace RalteTec.MapEditor
{
    //编辑对象时，光标设置
    /// <summary>
    /// MyCursors 的摘要说明。
    /// </summary>
    public sealed class MyCursors
    {
        /// <summary>
        /// The private constructor leaves the static properties as the only way in, so at most one
        /// Cursor per kind is created through this class.
        /// </summary>
        private MyCursors() //将构造函数的可访问性设为private，以防止组件被实例化导致创建不必要的媒体光标副本
        { ;}

        //通用的光标
        private static Cursor arrow;
        /// <summary>
        /// Every property here follows the same pattern: if the field is null, a Cursor is created
        /// from the resource bytes and stored, and that stored object is returned from then on.
        /// </summary>
        public static Cursor Arrow
        {
            get
            {
                if (arrow == null)
                {
                    // The resource bytes are wrapped in a MemoryStream because the Cursor
                    // constructor used here reads cursor data from a stream.
                    arrow = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_Arrow));
                }
                return arrow;
            }
        }

        //光标为十字
        private static Cursor moveDot;
        public static Cursor MoveDot
        {
            get
            {
                if (moveDot == null)
                {
                    moveDot = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_CursorN));
                }
                return moveDot;
            }
        }


        //编辑拓扑的光标
        private static Cursor topoEdit;
        public static Cursor TopoEdit
        {
            get
            {
                if (topoEdit == null)
                {
                    topoEdit = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_TopoEdit));
                }
                return topoEdit;
            }
        }

        /// <summary>
        /// Backing field for Cross, which loads the Cur_CursorC resource; it has no comment of its
        /// own, unlike the other fields.
        /// </summary>
        private static Cursor cross;
        public static Cursor Cross
        {
            get
            {
                if (cross == null)
                {
                    cross = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_CursorC));
                }
                return cross;
            }
        }

        //光标为“T”
        private static Cursor moveItem;
        public static Cursor MoveItem
        {
            get
            {
                if (moveItem == null)
                {
                    moveItem = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_CursorA));
                }
                return moveItem;
            }
        }
        //刀形
        private static Cursor brush;
        public static Cursor Brush
        {
            get
            {
                if (brush == null)
                {
                    brush = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_CursorB));
                }
                return brush;
            }
        }
        //注记编辑光标
        private static Cursor annTextOperate;
        public static Cursor AnnTextOperate
        {
            get
            {
                if (annTextOperate == null)
                {
                    annTextOperate = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_AnnMove));
                }
                return annTextOperate;
            }
        }
        //指南针（旋转角度）
        private static Cursor rotate;
        public static Cursor Rotate
        {
            get
            {
                if (rotate == null)
                {
                    rotate = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_HandMove));
                }
                return rotate;
            }
        }
        //光标为放大镜，并有加号
        private static Cursor mapZoomIn;
        public static Cursor MapZoomIn
        {
            get
            {
                if (mapZoomIn == null)
                {
                    mapZoomIn = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_MapZoomIn));
                }
                return mapZoomIn;
            }
        }
        //光标为放大镜，并有减号
        private static Cursor mapZoomOut;
        public static Cursor MapZoomOut
        {
            get
            {
                if (mapZoomOut == null)
                {
                    mapZoomOut = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_MapZoomOut));
                }
                return mapZoomOut;
            }
        }
        //光标为手
        private static Cursor mapMove1;
        public static Cursor MapMove1
        {
            get
            {
                if (mapMove1 == null)
                {
                    mapMove1 = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_MapMove1));
                }
                return mapMove1;
            }
        }
        //鼠标按下后的光标（手撑开了，表示正在移动）
        private static Cursor mapMove2;
        /// <summary>
        /// Shown while dragging, as the partner of MapMove1; the two are separate cached objects
        /// built from different resources.
        /// </summary>
        public static Cursor MapMove2
        {
            get
            {
                if (mapMove2 == null)
                {
                    mapMove2 = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_MapMove2));
                }
                return mapMove2;
            }
        }

        //光标为向下的箭头
        private static Cursor mapMove3;
        /// <summary>
        /// Loads Cur_Cur00001 on first use; like the others, it stays cached for the life of the
        /// process.
        /// </summary>
        public static Cursor MapMove3
        {
            get
            {
                if (mapMove3 == null)
                {
                    mapMove3 = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_Cur00001));
                }
                return mapMove3;
            }
        }


    }
}
