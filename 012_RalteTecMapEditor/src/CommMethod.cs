/*
 * Writes new display info for one object of a vector class, and also refreshes the object's
 * texture mapping when that info carries a positive PatID. The info already stored for the object
 * is read first and passed to InverseTextureCoorMap, which gives the current index or a per-part
 * index list. Surfaces lacking texture positions then get CalcTextureCoor, and the index goes with
 * the new info to CalcTextureCoorMap. The geometry object read from the class is changed in place,
 * so if any coordinates were recalculated the whole record is written back; otherwise only the
 * info is.
 */
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;


namespace RalteTec.MapEditor
{
    class CommMethod
    {
        /// <summary>
        /// Does nothing when vCls is null or oid is zero or negative. Info that is neither
        /// SurfaceInfo nor EntityInfo, or whose PatID is zero or less, goes straight to UpdateInfo
        /// without touching geometry.
        /// </summary>
        public static void UpdateInfoEx(IVectorCls vCls, long oid, GeomInfo info)
        {
            if (vCls != null && oid > 0)
            {
                SurfaceInfo surInfo = info as SurfaceInfo;
                EntityInfo entInfo = info as EntityInfo;

                bool bSurVaild = info is SurfaceInfo
                                 && (info as SurfaceInfo).PatID > 0;
                bool bEntVaild = info is EntityInfo
                                 && (info as EntityInfo).PatID > 0;
                if (bSurVaild || bEntVaild)
                {
                    bool bRecalcTexture = false;
                    // The texture calls below change this geometry in place. If it is not an
                    // IGeometry3D, geom3D is null, no texture work happens and the flag stays
                    // false, so the info-only update follows.
                    IGeometry3D geom3D = vCls.GetGeometry(oid) as IGeometry3D;
                    // gInfo is the info stored for the object before the new one is written; it is
                    // what InverseTextureCoorMap receives, while the new info goes to
                    // CalcTextureCoorMap.
                    GeomInfo gInfo = vCls.GetInfo(oid);

                    if (geom3D != null)
                    {
                        if (info is SurfaceInfo)
                        {
                            SurfaceInfo sInfo = info as SurfaceInfo;
                            if (geom3D is GeoAnySurface)
                            {
                                int nIndex = 0;
                                (geom3D as GeoAnySurface).InverseTextureCoorMap(gInfo as SurfaceInfo, ref nIndex);
                                // A surface with no texture positions gets them computed here, and
                                // the flag records that the geometry now differs from the stored
                                // one.
                                if ((geom3D as GeoAnySurface).HasTexturePosition() <= 0)
                                {
                                    bRecalcTexture = true;
                                    (geom3D as GeoAnySurface).CalcTextureCoor();
                                }
                                // An index of -1 becomes 0 only after a recalculation: with nIndex
                                // -1 and no texture positions, CalcTextureCoor runs and nIndex
                                // turns to 0. If positions already existed, -1 is passed on
                                // unchanged.
                                if (bRecalcTexture && nIndex == -1)
                                {
                                    nIndex = 0;
                                }
                                (geom3D as GeoAnySurface).CalcTextureCoorMap(nIndex, sInfo);
                            }
                            else if (geom3D is GeoMultiSurface)
                            {
                                GeoMultiSurface multiSurface = (geom3D as GeoMultiSurface);
                                List<int> indexList = new List<int>();
                                multiSurface.InverseTextureCoorMap(gInfo as SurfaceInfo, ref indexList);
                                // Every member surface is checked, and a single one lacking
                                // positions sets the flag for the whole multi-surface. Then every
                                // -1 in indexList becomes 0, so [2, -1, -1] turns into [2, 0, 0].
                                int nCount = multiSurface.GetNum();
                                for (int i = 0; i < nCount; ++i)
                                {
                                    GeoAnySurface geoAnySurface = multiSurface.Get(i);
                                    if (geoAnySurface.HasTexturePosition() <= 0)
                                    {
                                        bRecalcTexture = true;
                                        geoAnySurface.CalcTextureCoor();
                                    }
                                }
                                if (bRecalcTexture)
                                {
                                    for (int i = 0; i < indexList.Count; ++i)
                                        if (indexList[i] == -1)
                                            indexList[i] = 0;
                                }
                                (geom3D as GeoMultiSurface).CalcTextureCoorMap(indexList, sInfo);
                            }
                        }
                        else if (info is EntityInfo)
                        {
                            EntityInfo eInfo = info as EntityInfo;
                            if (geom3D is GeoAnyEntity)
                            {
                                GeoAnyEntity geoAnyEnt = (geom3D as GeoAnyEntity);
                                List<int> indexList = new List<int>();
                                geoAnyEnt.InverseTextureCoorMap(gInfo as EntityInfo, ref indexList);

                                // The same check-and-replace pattern, applied over the surfaces of
                                // a single entity.
                                int nSurface = geoAnyEnt.GetSurfaceNum();
                                for (int i = 0; i < nSurface; ++i)
                                {
                                    GeoAnySurface surface = geoAnyEnt.GetSurface(i);
                                    if (surface.HasTexturePosition() <= 0)
                                    {
                                        bRecalcTexture = true;
                                        surface.CalcTextureCoor();
                                    }
                                }
                                if (bRecalcTexture)
                                {
                                    for (int k = 0; k < indexList.Count; ++k)
                                        if (indexList[k] == -1)
                                            indexList[k] = 0;
                                }
                                geoAnyEnt.CalcTextureCoorMap(indexList, eInfo);
                            }
                            else if (geom3D is GeoMultiEntity)
                            {
                                GeoMultiEntity mulEntity = (geom3D as GeoMultiEntity);
                                List<int> indexList = new List<int>();
                                mulEntity.InverseTextureCoorMap(gInfo as EntityInfo, ref indexList);

                                int nMulCount = mulEntity.GetNum();
                                for (int i = 0; i < nMulCount; ++i)
                                {
                                    GeoAnyEntity geoAnyEnt = mulEntity.Get(i);
                                    // Null members are skipped; the surfaces of every other member
                                    // entity are checked for texture positions.
                                    if (geoAnyEnt != null)
                                    {
                                        int nSurcount = geoAnyEnt.GetSurfaceNum();
                                        for (int j = 0; j < nSurcount; ++j)
                                        {
                                            GeoAnySurface surface = geoAnyEnt.GetSurface(j);
                                            if (surface.HasTexturePosition() <= 0)
                                            {
                                                bRecalcTexture = true;
                                                surface.CalcTextureCoor();
                                            }
                                        }
                                    }

                                }
                                if (bRecalcTexture)
                                {
                                    for (int k = 0; k < indexList.Count; ++k)
                                        if (indexList[k] == -1)
                                            indexList[k] = 0;
                                }
                                mulEntity.CalcTextureCoorMap(indexList, eInfo);
                            }

                        }

                    }
                    // After a recalculation the modified geometry is saved together with the
                    // attributes re-read from the class and the new info, so the computed
                    // positions persist. The early return avoids a second, info-only write.
                    if (bRecalcTexture)
                    {
                        Record att = vCls.GetAtt(oid);
                        vCls.Update(oid, geom3D as IGeometry, att, info);
                        return;
                    }
                    vCls.UpdateInfo(oid, info);
                }
                else
                {
                    vCls.UpdateInfo(oid, info);
                }
            }
        }
    }

}
