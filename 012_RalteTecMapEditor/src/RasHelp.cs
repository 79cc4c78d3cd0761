/*
 * Finds the largest band count among a raster catalog's datasets, closing each non-null dataset
 * once its count is read.
 */
using System;

namespace RalteTec.MapEditor
{
    class RasHelp
    {

        /// <summary>
        /// 获取栅格类图层各数据集的最大波段数
        /// </summary>
        /// <param name="rc">栅格类</param>
        /// <returns>各数据集最大波段数</returns>
        public static int GetMaxBandNum(RalteTec.GeoDataBase.GeoRaster.RasterCatalog rc)
        {
            // A null catalog, an empty one, or one whose items all come back null returns 0.
            int result = 0;
            if (rc != null)
            {
                int num = rc.GetItemNum();
                // Items are read one-based, from 1 through num.
                for (int i = 1; i <= num; i++)
                {
                    RalteTec.GeoDataBase.GeoRaster.RasterDataSet ds = rc.GetItem(i);
                    if (ds != null)
                    {
                        result = System.Math.Max(result, ds.BandCount);
                        ds.Close();
                    }
                }
            }
            return result;
        }
    }
}
