/*
 * Builds the name of a standard map-sheet spatial reference from a scale and a central longitude.
 * It then looks that name up in the temporary database, and if no entry matches it adapts a copy
 * of a fixed template entry with the computed zone, central meridian and scale.
 */
using RalteTec.GeoMap;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoDataBase;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图框工具
    /// </summary>
    class FrameTool
    {
        /// <summary>
        /// 根据中心经度点和比例尺信息获取标准坐标信息
        /// </summary>
        /// <param name="lon">中心经度点</param>
        /// <param name="nScale">比例尺，如1:1万等</param>
        /// <returns>空间坐标系统对象</returns>
        public static SRefData GetStdSrs(double lon, int nScale)
        {
            // 组织标准坐标系的名称
            string srsname = "";

            // 极特别的情况 1:2.5万
            if (nScale == 25000)
            {// 1:2.5万
                // Handled on its own because the integer division below would turn 25000 into
                // "1:2万".
                srsname = "1:2.5万";
            }
            else if (nScale >= 10000)
            {// 大于1:1万时
                // Integer division drops the remainder, so 50000 gives "1:5万" and 15000 gives
                // "1:1万".
                srsname = "1:" + nScale / 10000 + "万";
            }
            else
            {
                //  小数值时
                srsname = "1:" + nScale;
            }

            srsname += "_西安80_";

            // 判断各种类型
            int nZone = 0;
            SRefZoneType nZoneType = SRefZoneType.SixZone;
            // Scales of 10000 or smaller use three-degree zones and the "带3" suffix, and larger
            // scales use six-degree zones, so 10000 itself gets the three-zone suffix.
            if (nScale <= 10000)
            {
                nZoneType = SRefZoneType.ThreeZone;
                nZone = FrmNoUtility.CalZoneByLon(lon, false);
                srsname += nZone + "带3";
            }
            else
            {
                nZoneType = SRefZoneType.SixZone;
                nZone = FrmNoUtility.CalZoneByLon(lon, true);
                srsname += nZone + "带";
            }

            srsname += "_北";

            // 尝试从标准数据库中获取
            SRefData result = new SRefData();
            // If the database cannot be opened, the new, unfilled SRefData is returned.
            DataBase stdGdb = DataBase.OpenTempDB();
            if (stdGdb != null)
            {
                int nID = stdGdb.SpatialRefMng.GetID(srsname);
                if (nID > 0)
                {
                    result = stdGdb.SpatialRefMng.Get(nID);
                }
                else
                {
                    // 先恢复默认的坐标系统，即创建时的坐标系统
                    nID = stdGdb.SpatialRefMng.GetID("1:1万_西安80_38带3_北");
                    // No entry matched the built name, so the template entry is fetched and its
                    // name, zone, zone type, central longitude and scale are overwritten in
                    // memory.
                    result = stdGdb.SpatialRefMng.Get(nID);

                    // 设置不同的特定信息
                    result.SRSName = srsname;
                    result.Zone = nZone;
                    result.ZoneType = nZoneType;

                    // 根据带号尝试查找中央子午线信息
                    result.Lon = FrmNoUtility.CalCenterByZone(nZone, nZoneType == SRefZoneType.SixZone);
                    result.Rate = nScale;
                }
            }

            return result;
        }
    }

}
