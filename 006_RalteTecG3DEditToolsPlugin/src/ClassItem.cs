/*
 * Holds one class bin: a colour and a value range, defaulting to opaque white and a range from 0
 * to 0.
 */
namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 分级项：颜色及取值区间
    /// </summary>
    public class ClassItem
    {
        public System.Drawing.Color ItemColor;
        public double LeftValue;
        public double RightValue;

        public ClassItem()
        {
            ItemColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            LeftValue = 0d;
            RightValue = 0d;
        }
    }
}
