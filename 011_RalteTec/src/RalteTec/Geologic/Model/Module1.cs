/*
 * Converts the work-area data record between its managed form and the unmanaged Geo_DataURL_Stru
 * layout, one field at a time. GeoDataInfoToStruc writes ten managed URLs into the struct's
 * character fields through temporary ANSI buffers. GeoDataStrucToInfo reads the same ten fields
 * back into new managed strings. Only the elevation and isoline entries carry an Index across, in
 * either direction, and both methods return 1 on every path.
 */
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
            // Each URL goes through the same three steps: convert the managed string to a
            // temporary ANSI buffer, copy it into the struct field, then pass the buffer to dtv
            // when it is not null.
            sbyte* pElevUrl = ManagedString2UnmanagedStringA(geoInfo.elevationDot.Url);
            // strncpy copies at most 255 bytes, so a path longer than that is cut to its first 255
            // bytes in the struct field.
            strncpy(geoStru->Elev.Url, pElevUrl, 255u);
            if (pElevUrl != null)
            {
                dtv(pElevUrl);
            }
            // Elevation and isoline are the only entries whose Index is written; the other eight
            // entries transfer the Url alone.
            geoStru->Elev.Index = geoInfo.elevationDot.Index;
            sbyte* pIsoLineUrl = ManagedString2UnmanagedStringA(geoInfo.isoline.Url);
            strncpy(geoStru->IsoLine.Url, pIsoLineUrl, 255u);
            if (pIsoLineUrl != null)
            {
                dtv(pIsoLineUrl);
            }
            geoStru->IsoLine.Index = geoInfo.isoline.Index;
            sbyte* pAttitudeUrl = ManagedString2UnmanagedStringA(geoInfo.strAttitude.Url);
            strncpy(geoStru->Attitude.Url, pAttitudeUrl, 255u);
            if (pAttitudeUrl != null)
            {
                dtv(pAttitudeUrl);
            }
            sbyte* pBoundaryUrl = ManagedString2UnmanagedStringA(geoInfo.strBoundary.Url);
            strncpy(geoStru->Bond.Url, pBoundaryUrl, 255u);
            if (pBoundaryUrl != null)
            {
                dtv(pBoundaryUrl);
            }
            sbyte* pRoutingUrl = ManagedString2UnmanagedStringA(geoInfo.strRouting.Url);
            strncpy(geoStru->Route.Url, pRoutingUrl, 255u);
            if (pRoutingUrl != null)
            {
                dtv(pRoutingUrl);
            }
            sbyte* pGPointUrl = ManagedString2UnmanagedStringA(geoInfo.strGPoint.Url);
            strncpy(geoStru->GPoint.Url, pGPointUrl, 255u);
            if (pGPointUrl != null)
            {
                dtv(pGPointUrl);
            }
            sbyte* pGeoLabelUrl = ManagedString2UnmanagedStringA(geoInfo.strGeoLabel.Url);
            strncpy(geoStru->GLabel.Url, pGeoLabelUrl, 255u);
            if (pGeoLabelUrl != null)
            {
                dtv(pGeoLabelUrl);
            }
            sbyte* pGeoPolyUrl = ManagedString2UnmanagedStringA(geoInfo.strGeopoly.Url);
            strncpy(geoStru->GPoly.Url, pGeoPolyUrl, 255u);
            if (pGeoPolyUrl != null)
            {
                dtv(pGeoPolyUrl);
            }
            sbyte* pGeoLineUrl = ManagedString2UnmanagedStringA(geoInfo.strGeoline.Url);
            strncpy(geoStru->GLine.Url, pGeoLineUrl, 255u);
            if (pGeoLineUrl != null)
            {
                dtv(pGeoLineUrl);
            }
            sbyte* pGeoBorderUrl = ManagedString2UnmanagedStringA(geoInfo.strGeoBorder.Url);
            strncpy(geoStru->GBond.Url, pGeoBorderUrl, 255u);
            if (pGeoBorderUrl != null)
            {
                dtv(pGeoBorderUrl);
            }
            // The result is 1 on every path, so callers cannot learn of a failed copy from the
            // return value.
            return 1;
        }

        /// <summary>
        /// GeoDataStrucToInfo - 工区数据指针转换
        /// </summary>
        /// <param name="geoStru">工区数据指针</param>
        /// <param name="geoInfo">工区数据信息</param>
        internal static unsafe int GeoDataStrucToInfo(Geo_DataURL_Stru* geoStru, RalteTec.Geologic.Model.ArealModel.GeoDataInfo geoInfo)
        {
            // Each managed Url is rebuilt straight from the struct's character field, so this
            // direction creates no temporary buffers that need releasing.
            geoInfo.elevationDot.Url = UnManagedString2ManagedStringA(geoStru->Elev.Url);
            geoInfo.elevationDot.Index = geoStru->Elev.Index;
            geoInfo.isoline.Url = UnManagedString2ManagedStringA(geoStru->IsoLine.Url);
            geoInfo.isoline.Index = geoStru->IsoLine.Index;
            geoInfo.strAttitude.Url = UnManagedString2ManagedStringA(geoStru->Attitude.Url);
            // From here on only Urls are read back, matching the eight entries whose Index the
            // forward conversion leaves untouched.
            geoInfo.strBoundary.Url = UnManagedString2ManagedStringA(geoStru->Bond.Url);
            geoInfo.strRouting.Url = UnManagedString2ManagedStringA(geoStru->Route.Url);
            geoInfo.strGPoint.Url = UnManagedString2ManagedStringA(geoStru->GPoint.Url);
            geoInfo.strGeoLabel.Url = UnManagedString2ManagedStringA(geoStru->GLabel.Url);
            geoInfo.strGeopoly.Url = UnManagedString2ManagedStringA(geoStru->GPoly.Url);
            geoInfo.strGeoline.Url = UnManagedString2ManagedStringA(geoStru->GLine.Url);
            geoInfo.strGeoBorder.Url = UnManagedString2ManagedStringA(geoStru->GBond.Url);
            return 1;
        }
    }
}
