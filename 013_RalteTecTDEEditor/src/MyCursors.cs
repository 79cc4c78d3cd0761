/*
 * Provides three custom cursors built from embedded resource bytes. Each one is created on first
 * access and kept in a static field. Later reads return the same Cursor instance.
 */
using System.Windows.Forms;
using System.IO;

namespace RalteTec.TDEEditor
{
    public sealed class MyCursors
    {
        #region 字段
        static Cursor pickup;
        static Cursor pickupDot;
        static Cursor inputLine;
        #endregion

        #region 属性
        /// <summary>
        /// 选择对象时的光标
        /// </summary>
        public static Cursor Pickup
        {
            get
            {
                if (pickup == null)
                {
                    // The MemoryStream wraps the resource bytes, and Cursor reads the cursor image
                    // from that stream.
                    pickup = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_Pickup));
                }
                return pickup;
            }
        }

        /// <summary>
        /// 选择对象时的光标
        /// </summary>
        public static Cursor PickupDot
        {
            get
            {
                if (pickupDot == null)
                {
                    pickupDot = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_PickupDot));
                }
                return pickupDot;
            }
        }

        /// <summary>
        /// 输入线时的光标
        /// </summary>
        public static Cursor InputLine
        {
            get
            {
                if (inputLine == null)
                {
                    // This cursor is set by CutByPipe when it becomes active.
                    inputLine = new Cursor(new MemoryStream(RalteTec.Desktop.Resources.Cur_Cur00004));
                }
                return inputLine;
            }
        }


        #endregion
    }
}
