/*
 * Remembers, for each geometry type (line, surface, entity), the last feature class the user
 * worked on as the active layer. A tool can then fall back to it when the map runtime reports no
 * active layer of that type. One shared instance is built through CreateSingleton and hooks the
 * edit tree's delete-layer event; deleting a layer there drops the cached class whose lower-cased
 * URL matches. GetActiveLayer both reads and refreshes the cache: a valid live active layer
 * overwrites the remembered class and URL for its type, while the fallback looks the remembered
 * URL back up through GMRunTime.
 */
using System;
using System.Linq;

using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
using RalteTec.Geologic.Map;

using RalteTec.G3DAnalysis;
using RalteTec.G3DMappingBase;
using static RalteTec.G3DMappingBase.XtraEditTreeControl;
using RalteTec.Edit3D;
namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 地质体操作图层与临时图层管理类
    /// </summary>
    public class ActiveLayerMng
    {
        /// <summary>
        /// Only the first call builds the instance; later calls return that same instance and
        /// ignore their ctrl argument.
        /// </summary>
        public static ActiveLayerMng CreateSingleton(RalteTec.Scene3D.SceneControl ctrl)
        {
            if (null == Singleton)
            {
                Singleton = new ActiveLayerMng(ctrl);
            }
            return Singleton;
        }
        /// <summary>
        ///  构造函数
        /// </summary>
        private ActiveLayerMng(RalteTec.Scene3D.SceneControl ctrl)
        {
            GeoLinCls = null;
            GeoSurCls = null;
            GeoEnyCls = null;
            // The delegate is kept in a field so that the same delegate instance can later be
            // removed from the static tree event in the finalizer.
            TreeDelHand = new IDeleteLayerHandle(XtraEditTreeControl_IDeleteLayerEvent);
            XtraEditTreeControl.IDeleteLayerEvent += TreeDelHand;
            Ctrl = ctrl;
        }
        /// <summary>
        /// 析构函数
        /// </summary>
        ~ActiveLayerMng()
        {
            GeoLinCls = null;
            GeoSurCls = null;
            GeoEnyCls = null;
            // Detaching from the static event is only possible because the delegate was stored in
            // TreeDelHand when the instance was built.
            if (null != TreeDelHand)
            {
                XtraEditTreeControl.IDeleteLayerEvent -= TreeDelHand;
            }
        }
         
        ///属性
        private static ActiveLayerMng Singleton = null;
        public SceneControl Ctrl;
        public SFeatureCls GeoLinCls, GeoSurCls, GeoEnyCls;
        /// <summary>
        /// Lower-cased URLs of the cached classes, each written together with its class field in
        /// GetActiveLayer; an empty value means nothing was cached for that type.
        /// </summary>
        private string LinURL = "", SurURL = "", EntURL = "";
        IDeleteLayerHandle TreeDelHand = null;
        /// <summary>
        /// Returns 0 when the two URLs match ignoring case, after the stored URL's "/fds/" segment
        /// is mapped to "/ds/". A length mismatch short-circuits to -1, and any other nonzero value
        /// is a string.Compare ordering result, so callers must test only for 0.
        /// </summary>
        private int IsUrlEqual(string url, string sfclsUrl)
        {
            if (sfclsUrl.Contains("/fds/"))
            {
                sfclsUrl = sfclsUrl.Replace("/fds/","/ds/");
            }
            
            int len1 = url.Length;
            int len2 = sfclsUrl.Length;
            if (len1 != len2)
            {
                return -1;
            }
            int nRet = string.Compare(url, sfclsUrl,true);
            return nRet;
        }
        /// <summary>
        ///  {XtraEditTreeControl}删除图层消息响应
        /// </summary>
        private void XtraEditTreeControl_IDeleteLayerEvent(string url)
        {
            if (null == url)
            {
                return;
            }
            string array_url = "";
            // Lower-casing and the "/fds/" to "/ds/" rewrite put the deleted URL in the same form
            // IsUrlEqual gives the stored one; for example "X/FDS/a" and a stored "x/fds/a" both
            // become "x/ds/a".
            url = url.ToLower();
            if (url.Contains("/fds/"))
            {
                array_url = url.Replace("/fds/", "/ds/");
            }
            else
            {
                array_url = url;
            }
            // The else-if chain clears at most one cached class, checking line, then surface, then
            // entity.
            if (0 == IsUrlEqual(array_url, LinURL))
            {
               GeoLinCls = null;
            }
            else if (0 == IsUrlEqual(array_url,SurURL))
            {
               GeoSurCls = null;
            }
            else if (0 == IsUrlEqual(array_url, EntURL))
            {
               GeoEnyCls = null;
            }
        }
        public GMSimpleLayer GetActiveLayer(RalteTec.PluginEngine.IApplication hook, GeomType geoType, bool CanUseLast = true)
        {
            GMSimpleLayer layer = GMRunTime.GetActiveLayerByClsGeoType(hook, geoType);
            if (null == layer || null == layer.m_g3dLayer)
            {
                // Fallback path: with CanUseLast set, the remembered URL for this geometry type is
                // resolved back to a layer through the runtime; the cache itself is not changed
                // here.
                if (CanUseLast)
                {
                    string url = "";
                    switch (geoType)
                    {
                        case GeomType.eGeoLine:
                            {
                                if (null != GeoLinCls)
                                {
                                    url = LinURL;
                                }
                            }
                            break;
                        case GeomType.eGeoSurface:
                            {
                                if (null != GeoSurCls)
                                {
                                    url = SurURL;
                                }
                            }
                            break;
                        case GeomType.eGeoEntity:
                            {
                                if (null != GeoEnyCls)
                                {
                                    url = EntURL;
                                }
                            }
                            break;
                    }
                    // url stays empty when the cached class for the type was cleared or never set,
                    // or when geoType is none of the three handled types; in those cases no lookup
                    // is done.
                    if (url.Length > 0)
                    {
                        GMLayer lay = GMRunTime.GetGMLayerByURL(hook, url);
                        if (null != lay && lay is GMSimpleLayer)
                        {
                            layer = lay as GMSimpleLayer;
                        }
                    }
                    return layer;
                }
                else
                {
                    return null;
                }
            }
            // A live layer with an empty URL, with no data, or with data that is not an
            // SFeatureCls yields null and leaves the cache untouched.
            if (layer.m_g3dLayer.URL == "")
            {
                 return null;
            }
            IBasCls cls = layer.m_g3dLayer.GetData();
            if (null == cls)
            {
                 return null;
            }
            SFeatureCls featureCls = cls as SFeatureCls;
            if (null == featureCls)
            {
                 return null;
            }
            // Only a fully valid active layer refreshes the cache, so later fallbacks return the
            // last layer that passed these checks.
            switch (geoType)
            {
                case GeomType.eGeoLine:
                    {
                        GeoLinCls = featureCls;
                        LinURL = GeoLinCls.URL.ToLower();
                    }
                    break;
                case GeomType.eGeoSurface:
                    {
                        GeoSurCls = featureCls;
                        SurURL = GeoSurCls.URL.ToLower();
                    }
                    break;
                case GeomType.eGeoEntity:
                    {
                        GeoEnyCls = featureCls;
                        EntURL = GeoEnyCls.URL.ToLower();
                    }
                    break;
            }
            return layer;
        }
    };
}
