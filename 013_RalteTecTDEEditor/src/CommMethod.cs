using System;
using System.Collections.Generic;
using System.Drawing;
using Color = System.Drawing.Color;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 三维编辑公共方法：场景、图层、选择集与结果要素类的常用操作
    /// </summary>
    class CommMethod
    {
        /// <summary>
        /// 获取场景控件中的第一个场景
        /// </summary>
        public static Scene GetScene(SceneControl ctrl)
        {
            Scene scene = null;
            if (ctrl != null)
            {
                int count = ctrl.GetSceneNum();
                for (int i = 0; i < count && scene == null; i++)
                {
                    scene = ctrl.GetScene(i);
                }
            }
            return scene;
        }

        /// <summary>
        /// 获取场景中指定类型、满足图层控制的图层
        /// </summary>
        public static List<G3DLayer> GetEditLayers(SceneControl ctrl, EditLayerType type, SelectLayerControl layerCtrl)
        {
            Scene scene = GetScene(ctrl);
            if (scene == null)
                return null;
            return scene.GetEditLayer(type, layerCtrl);
        }

        /// <summary>
        /// 获取当前活动图层：指定类型的可编辑图层中，状态为当前的图层优先，否则取第一个
        /// </summary>
        public static G3DLayer GetActiveLayer(SceneControl ctrl, EditLayerType type)
        {
            List<G3DLayer> layers = GetEditLayers(ctrl, type, SelectLayerControl.Editable);
            if (layers == null || layers.Count == 0)
                return null;
            foreach (G3DLayer layer in layers)
            {
                if (layer.State == LayerState.Active)
                    return layer;
            }
            return layers[0];
        }

        /// <summary>
        /// 选择集中要素的个数
        /// </summary>
        public static int GetSelectCount(Select3DSet selSet)
        {
            int count = 0;
            if (selSet != null)
            {
                foreach (Select3DSetItem item in selSet.Get())
                {
                    if (item != null && item.IDList != null)
                        count += item.IDList.Count;
                }
            }
            return count;
        }

        /// <summary>
        /// 选择集只保留模型图层的要素；editableOnly为真时只保留可编辑的模型图层
        /// </summary>
        public static void FilterSelectSetByModel(Select3DSet selSet, bool editableOnly)
        {
            if (selSet == null)
                return;
            foreach (Select3DSetItem item in selSet.Get())
            {
                G3DLayer layer = item.Layer;
                bool keep = layer is ModelLayer;
                if (keep && editableOnly)
                    keep = layer.State == LayerState.Editable || layer.State == LayerState.Active;
                if (!keep)
                    selSet.Remove(layer);
            }
        }

        /// <summary>
        /// 选择集归为单个要素：多个要素时（允许时）由用户从列表中选一个，选择集随之只留这一个
        /// </summary>
        public static bool SingleSelect(Select3DSet selSet, SceneControl ctrl, bool allowChoose, out G3DLayer layer, out long oid)
        {
            layer = null;
            oid = -1;
            int count = GetSelectCount(selSet);
            if (count == 0)
                return false;
            if (count == 1)
            {
                foreach (Select3DSetItem item in selSet.Get())
                {
                    if (item.IDList != null && item.IDList.Count > 0)
                    {
                        layer = item.Layer;
                        oid = item.IDList[0];
                    }
                }
                return layer != null;
            }
            if (!allowChoose)
                return false;
            using (SingleSelectOidForm form = new SingleSelectOidForm(selSet, ctrl))
            {
                if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK || form.Layer == null || form.Oid < 0)
                    return false;
                layer = form.Layer;
                oid = form.Oid;
            }
            selSet.Clear();
            selSet.Append(layer, oid);
            return true;
        }

        /// <summary>
        /// 按URL创建结果要素类，字段、空间参考与源要素类相同；几何类型未指定时取源要素类的
        /// </summary>
        public static IBasCls CreateVectCLS(string url, SFeatureCls srcCls, out DataBase db, GeomType geomType = GeomType.Unknown)
        {
            db = null;
            if (string.IsNullOrEmpty(url) || srcCls == null)
                return null;
            int index = url.LastIndexOf('/');
            if (index <= 0 || index == url.Length - 1)
                return null;
            string name = url.Substring(index + 1);
            db = DataBase.OpenByURL(url);
            if (db == null)
                return null;
            if (db.XClsIsExist(XClsType.SFeatureCls, name) > 0)
                return null;
            if (geomType == GeomType.Unknown)
                geomType = srcCls.GeomType;
            // A class named in a dataset (.../ds/dataset/sfcls/name) is made in that dataset.
            int ds = url.IndexOf("/ds/", StringComparison.OrdinalIgnoreCase);
            int dsID = ds > 0 ? db.XClsIsExist(XClsType.FeatureDataSet, url.Substring(ds + 4).Split('/')[0]) : 0;
            SFeatureCls cls = new SFeatureCls(db);
            if (cls.Create(name, geomType, dsID, srcCls.SrID, srcCls.Fields) <= 0)
                return null;
            return cls;
        }

        /// <summary>
        /// 按要素类的几何类型创建给定颜色的图形信息
        /// </summary>
        public static GeomInfo CreateInfo(SFeatureCls cls, Color color)
        {
            GeomInfo info = null;
            if (cls != null)
            {
                switch (cls.GeomType)
                {
                    case GeomType.Entity:
                        info = new EntityInfo();
                        break;
                    default:
                        info = new SurfaceInfo();
                        break;
                }
                ResetInfoColor(cls, info, color);
            }
            return info;
        }

        /// <summary>
        /// 重设图形信息的填充颜色
        /// </summary>
        public static void ResetInfoColor(SFeatureCls cls, GeomInfo info, Color color)
        {
            if (info is EntityInfo)
                (info as EntityInfo).FillColor = ColorNo(color);
            else if (info is SurfaceInfo)
                (info as SurfaceInfo).FillColor = ColorNo(color);
        }

        /// <summary>
        /// 更新要素的图形信息；有纹理时先重算纹理坐标，连同几何一起更新
        /// </summary>
        public static void UpdateInfoEx(IVectorCls vCls, long oid, GeomInfo info)
        {
            if (vCls == null || oid <= 0)
                return;
            int patID = info is SurfaceInfo ? (info as SurfaceInfo).PatID : (info is EntityInfo ? (info as EntityInfo).PatID : 0);
            IGeometry3D geom3D = vCls.GetGeometry(oid) as IGeometry3D;
            if (patID > 0 && geom3D != null)
            {
                bool recalc = false;
                List<GeoAnySurface> surfaces = new List<GeoAnySurface>();
                if (geom3D is GeoAnySurface)
                    surfaces.Add(geom3D as GeoAnySurface);
                else if (geom3D is GeoMultiSurface)
                    for (int i = 0; i < (geom3D as GeoMultiSurface).GetNum(); i++)
                        surfaces.Add((geom3D as GeoMultiSurface).Get(i));
                else if (geom3D is GeoAnyEntity)
                    for (int i = 0; i < (geom3D as GeoAnyEntity).GetSurfaceNum(); i++)
                        surfaces.Add((geom3D as GeoAnyEntity).GetSurface(i));
                foreach (GeoAnySurface surface in surfaces)
                {
                    if (surface != null && surface.HasTexturePosition() <= 0)
                    {
                        surface.CalcTextureCoor();
                        recalc = true;
                    }
                }
                if (recalc)
                {
                    Record att = vCls.GetAtt(oid);
                    vCls.Update(oid, geom3D, att, info);
                    return;
                }
            }
            vCls.UpdateInfo(oid, info);
        }

        /// <summary>
        /// 清除分析：结束当前工具，清除高亮显示，恢复场景浏览
        /// </summary>
        public static void ClearTool(SceneControl ctrl)
        {
            if (ctrl == null)
                return;
            ctrl.StopTool();
            ctrl.SetActiveTool(null);
            ctrl.StopCustomDisplay();
            ctrl.EnableInputTool(true);
            ctrl.Refresh();
        }

        /// <summary>
        /// 颜色对应的系统颜色号：取默认系统库颜色表中最接近的一种
        /// </summary>
        private static int ColorNo(Color color)
        {
            SystemLibrary lib = SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(Guid.Empty);
            return lib != null ? lib.GetColorLibrary().FindNearColorNoByRgb(color.R, color.G, color.B) : 1;
        }
    }
}
