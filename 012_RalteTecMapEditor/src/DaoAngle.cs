/*
 * Holds two process-wide static settings, read and written through internal properties: an on/off
 * flag that starts as false and a radius that starts at 10.
 */
namespace RalteTec.MapEditor
{
    /// <summary>
    /// 导角设置
    /// </summary>
    class DaoAngle
    {
        private static bool isDaoAngle = false;
        private static double daoAngleRadius = 10;

        internal static bool IsDaoAngle
        {
            get { return DaoAngle.isDaoAngle; }
            set { DaoAngle.isDaoAngle = value; }
        }

        internal static double DaoAngleRadius
        {
            get { return DaoAngle.daoAngleRadius; }
            set { DaoAngle.daoAngleRadius = value; }
        }
    }
}
