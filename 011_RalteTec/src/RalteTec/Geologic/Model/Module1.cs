using System;
using System.Security;
using std;

namespace RalteTec.Geologic.Model
{
    internal partial class Module1 : global::Module1
    {
        /// <summary>
        /// GeoDataInfoToStruc - 工区数据信息转换
        /// </summary>
        /// <param name="geoInfo">工区数据信息</param>
        /// <param name="geoStru">工区数据指针</param>
        internal static unsafe int GeoDataInfoToStruc(RalteTec.Geologic.Model.ArealModel.GeoDataInfo geoInfo, Geo_DataURL_Stru* geoStru)
        {
            // Each source location is converted to a narrow native string, copied into its fixed
            // field of the record, and only then handed to dtv. The copy must come first because
            // strncpy reads from that converted buffer.
            sbyte* p1274 = ManagedString2UnmanagedStringA(geoInfo.elevationDot.Url);
            // strncpy copies at most 255 bytes. A shorter source is padded with zeros up to that
            // count.
            strncpy(geoStru->Elev.Url, p1274, 255u);
            if (p1274 != null)
            {
                dtv(p1274);
            }
            // Only the elevation points and the contour lines carry an Index. The other eight
            // sources transfer their Url alone.
            geoStru->Elev.Index = geoInfo.elevationDot.Index;
            sbyte* p1278 = ManagedString2UnmanagedStringA(geoInfo.isoline.Url);
            strncpy(geoStru->IsoLine.Url, p1278, 255u);
            if (p1278 != null)
            {
                dtv(p1278);
            }
            geoStru->IsoLine.Index = geoInfo.isoline.Index;
            sbyte* p1280 = ManagedString2UnmanagedStringA(geoInfo.strAttitude.Url);
            strncpy(geoStru->Attitude.Url, p1280, 255u);
            if (p1280 != null)
            {
                dtv(p1280);
            }
            // The null check means dtv is called only when a converted buffer exists.
            sbyte* p1282 = ManagedString2UnmanagedStringA(geoInfo.strBoundary.Url);
            strncpy(geoStru->Bond.Url, p1282, 255u);
            if (p1282 != null)
            {
                dtv(p1282);
            }
            sbyte* p1284 = ManagedString2UnmanagedStringA(geoInfo.strRouting.Url);
            strncpy(geoStru->Route.Url, p1284, 255u);
            if (p1284 != null)
            {
                dtv(p1284);
            }
            sbyte* p1286 = ManagedString2UnmanagedStringA(geoInfo.strGPoint.Url);
            strncpy(geoStru->GPoint.Url, p1286, 255u);
            if (p1286 != null)
            {
                dtv(p1286);
            }
            sbyte* p1288 = ManagedString2UnmanagedStringA(geoInfo.strGeoLabel.Url);
            strncpy(geoStru->GLabel.Url, p1288, 255u);
            if (p1288 != null)
            {
                dtv(p1288);
            }
            sbyte* p1290 = ManagedString2UnmanagedStringA(geoInfo.strGeopoly.Url);
            strncpy(geoStru->GPoly.Url, p1290, 255u);
            if (p1290 != null)
            {
                dtv(p1290);
            }
            sbyte* p1292 = ManagedString2UnmanagedStringA(geoInfo.strGeoline.Url);
            strncpy(geoStru->GLine.Url, p1292, 255u);
            if (p1292 != null)
            {
                dtv(p1292);
            }
            sbyte* p1294 = ManagedString2UnmanagedStringA(geoInfo.strGeoBorder.Url);
            strncpy(geoStru->GBond.Url, p1294, 255u);
            if (p1294 != null)
            {
                dtv(p1294);
            }
            // This always returns 1, so callers cannot use the result to detect a conversion that
            // went wrong.
            return 1;
        }

        /// <summary>
        /// GeoDataStrucToInfo - 工区数据指针转换
        /// </summary>
        /// <param name="geoStru">工区数据指针</param>
        /// <param name="geoInfo">工区数据信息</param>
        internal static unsafe int GeoDataStrucToInfo(Geo_DataURL_Stru* geoStru, RalteTec.Geologic.Model.ArealModel.GeoDataInfo geoInfo)
        {
            // This mirrors GeoDataInfoToStruc field for field. A source added to one direction has
            // to be added to the other as well.
            geoInfo.elevationDot.Url = UnManagedString2ManagedStringA(geoStru->Elev.Url);
            geoInfo.elevationDot.Index = geoStru->Elev.Index;
            geoInfo.isoline.Url = UnManagedString2ManagedStringA(geoStru->IsoLine.Url);
            geoInfo.isoline.Index = geoStru->IsoLine.Index;
            // From here on only Url is read back, because the record holds no Index for these
            // sources. Any Index already on the managed object is left unchanged.
            geoInfo.strAttitude.Url = UnManagedString2ManagedStringA(geoStru->Attitude.Url);
            geoInfo.strBoundary.Url = UnManagedString2ManagedStringA(geoStru->Bond.Url);
            geoInfo.strRouting.Url = UnManagedString2ManagedStringA(geoStru->Route.Url);
            geoInfo.strGPoint.Url = UnManagedString2ManagedStringA(geoStru->GPoint.Url);
            geoInfo.strGeoLabel.Url = UnManagedString2ManagedStringA(geoStru->GLabel.Url);
            geoInfo.strGeopoly.Url = UnManagedString2ManagedStringA(geoStru->GPoly.Url);
            geoInfo.strGeoline.Url = UnManagedString2ManagedStringA(geoStru->GLine.Url);
            geoInfo.strGeoBorder.Url = UnManagedString2ManagedStringA(geoStru->GBond.Url);
            // This always returns 1, as the reverse conversion does.
            return 1;
        }
    }
}
