/*
 * Supplies three custom mouse cursors built from embedded resource bytes. On first access, each
 * property creates its Cursor from a MemoryStream over the resource and stores it in a static
 * field; every later access returns that same instance.
 */
using System.Windows.Forms;
using System.IO;
using RalteTec.Edit3DTools.Properties;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;


namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 编辑工具使用的Cursor
    /// </summary>
    public sealed class G3DCursors
    {
        private static Cursor CatchDot;
        private static Cursor addDot;
        private static Cursor canMove;
        /// <summary>
        /// DarkGoldenrod
        /// </summary>
        public static Cursor CatchedDot
        {
            get 
            {
                // The null check gives one-time construction; later reads do not touch the
                // resource again.
                if (CatchDot == null)
                {
                    CatchDot = new Cursor(new MemoryStream(RalteTec.Edit3DTools.Properties.Resources.CatchDot2));
                }
                
                return CatchDot; 
            }
        }

        /// <summary>
        /// 加点，蓝色加号
        /// </summary>
        public static Cursor AddDot
        {
            get
            {
                if (addDot == null)
                {
                    addDot = new Cursor(new MemoryStream(RalteTec.Edit3DTools.Properties.Resources.CursorAddDot));
                }
                return addDot;
            }
        }

        /// <summary>
        /// 平滑移动
        /// </summary>
        public static Cursor CanMove
        {
            get
            {
                if (canMove == null)
                {
                    canMove = new Cursor(new MemoryStream(RalteTec.Edit3DTools.Properties.Resources.doMove));
                }
                return canMove;
            }
        }
    }

}
