/*
 * Helpers for a geological 3D map document. GMRTInner walks the document's groups and their simple
 * and complex layers to collect layer URLs or look one up. It also fills a layer's URL, view type
 * and data type from a database class opened by ID, and keeps a static list of URLs marked as
 * loaded. Its URL comparisons upper-case both sides, so matching ignores case. CtrlCommand reads
 * and writes one view-state string in an XML file under the GIS environment's system folder, and
 * EventContents exposes static events raised through its static methods for command state changes
 * and for document creation, opening and closing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.UI.Controls;
using RalteTec.Geologic.Model;


namespace RalteTec.G3DMappingBase
{
    #region Class GMRTInner
    /// <summary>
    /// Stateless lookups plus two shared static lists: m_AllUrlList, filled by GetAllUrlList with
    /// upper-cased URLs, and m_LoadedUrlList, maintained by AddLoadedUrl and DelLoadedUrl and
    /// queried by IsUrlLoaded.
    /// </summary>
    internal class GMRTInner
    {
        /// <summary> 
        /// 获取文件中所有的URL列表
        /// </summary>
        public static void GetAllUrlList(GMDocument gmwDocument)
        {
            // gmwDocument不能为空，否则崩溃
            if (null == gmwDocument)
            {
                // A null document leaves m_AllUrlList unchanged.
                return;
            }

            GMGroups mapGroups = gmwDocument.GetMapGroups();
            if (null == mapGroups)
            {
                return;
            }

            // 遍历每个分组
            for (int j = 0; j < mapGroups.GroupCount; ++j)
            {
                // Groups are visited by index from 0 to GroupCount - 1; a null entry is skipped
                // rather than ending the walk.
                GMGroup mapGroup = mapGroups.GetGroup(j);
                if (null == mapGroup)
                {
                    continue;
                }

                // Each group's simple layers are collected before its complex layers; a complex
                // layer adds only its own URL, not the URLs of its sub-layers.
                GMSimpleLayer gmSimpleLayer = null;
                GMComplexLayer gmComplexLayer = null;

                // 获取所有图层
                for (int i = 0; i < mapGroup.GetSimpleLayerCount(); ++i)
                {
                    gmSimpleLayer = mapGroup.GetSimpleLayer(i);
                    if (null == gmSimpleLayer)
                    {
                        continue;
                    }

                    // URLs are appended upper-cased with no duplicate check, and the list is not
                    // cleared here, so calling this twice on the same document lists each URL
                    // twice; a caller wanting a fresh list clears m_AllUrlList first.
                    if (null != gmSimpleLayer.m_layerURL)
                        m_AllUrlList.Add(gmSimpleLayer.m_layerURL.ToUpper());

                }

                // 获取所有图层
                for (int i = 0; i < mapGroup.GetComplexLayerCount(); ++i)
                {
                    gmComplexLayer = mapGroup.GetComplexLayer(i);
                    if (null == gmComplexLayer)
                    {
                        continue;
                    }

                    if (null != gmComplexLayer.m_layerURL)
                        m_AllUrlList.Add(gmComplexLayer.m_layerURL.ToUpper());
                }
            }
        }
        //设置3维地图图层的基本属性
        public static void SetGMLayerOption(GMLayer gmLayer, DataBase gdb, int geoID, int geoType)
        {
            // A null layer, or one that is neither a GMSimpleLayer nor a GMComplexLayer, is left
            // untouched.
            if (null == gmLayer)
            {
                return;
            }

            if (gmLayer is GMSimpleLayer)
            {
                GMSimpleLayer simpleLayer = gmLayer as GMSimpleLayer;
                if (null == simpleLayer)
                {
                    return;
                }

                // The ID is stored before any open attempt, so it is set even when neither class
                // kind opens.
                simpleLayer.m_geoObjID = geoID;

                // The ID is tried first as a simple feature class and, only if that open fails, as
                // an annotation class; the same second argument 1 is passed to both opens.
                SFeatureCls featureCls = new SFeatureCls(gdb);
                bool reValue = featureCls.Open(geoID, 1);
                if (reValue == true)
                {
                    simpleLayer.m_layerURL = featureCls.URL;
                    // The view type is derived from geoType through GMRunTime, while the data type
                    // comes from the opened class's own geometry type.
                    simpleLayer.m_viewType = (short)GMRunTime.GetCtrlByGeoType(geoType);
                    simpleLayer.m_dataType = featureCls.GeomType;

                    featureCls.Close();
                }
                else
                {
                    // If the annotation class opens, the data type is fixed to
                    // GeomType.Annotation; if it does not open either, only m_geoObjID has changed
                    // on the layer.
                    AnnotationCls annoCls = new AnnotationCls(gdb);

                    reValue = annoCls.Open(geoID, 1);
                    if (reValue == true)
                    {
                        simpleLayer.m_layerURL = annoCls.URL;
                        simpleLayer.m_viewType = (short)GMRunTime.GetCtrlByGeoType(geoType);
                        simpleLayer.m_dataType = GeomType.Annotation;

                        annoCls.Close();
                    }
                    annoCls.Dispose();
                }
                // featureCls is disposed on both branches, after the annotation attempt when there
                // was one.
                featureCls.Dispose();
            }
            else if (gmLayer is GMComplexLayer)
            {
                GMComplexLayer complexLayer = gmLayer as GMComplexLayer;

                // 组合图层
                IXClsInfo xclsInfo = gdb.GetXclsInfo(XClsType.CompLayer, geoID);
                // For a complex layer the ID is looked up as a compound-layer class; when no info
                // is found the layer keeps its previous URL and ID.
                if (null == xclsInfo)
                {
                    return;
                }

                // The URL is the database URL followed by "/ds/" and the class name, the same form
                // GetURLByXclsID builds for compound layers.
                string url = gdb.URL;
                url += "/ds/";
                url += xclsInfo.Name;
                complexLayer.m_layerURL = url;
                complexLayer.m_geoObjID = geoID;
            }
        }

        /// <summary>
        /// Compares upper-cased copies of both strings, so "a/B" matches a stored "A/b"; the search
        /// is linear over m_LoadedUrlList and stops at the first match.
        /// </summary>
        public static bool IsUrlLoaded(string URL)
        {
            if (null == m_LoadedUrlList)
            {
                return false;
            }

            for (int i = 0; i < m_LoadedUrlList.Count; i++)
            {
                if (m_LoadedUrlList[i].ToUpper().Equals(URL.ToUpper()))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Holds URLs in the casing they were added with; AddLoadedUrl keeps at most one entry per
        /// case-insensitive URL.
        /// </summary>
        private static List<string> m_LoadedUrlList = new List<string>();
        /// <summary>
        /// Adds the URL only when IsUrlLoaded finds no case-insensitive match, so adding "X" and
        /// then "x" leaves a single entry, "X".
        /// </summary>
        public static void AddLoadedUrl(string URL)
        {
            if (null == m_LoadedUrlList)
            {
                return;
            }

            if (!IsUrlLoaded(URL))
                m_LoadedUrlList.Add(URL);
        }
        /// <summary>
        /// Removes only the first case-insensitive match and returns; because AddLoadedUrl prevents
        /// duplicates there is at most one. An absent URL leaves the list unchanged.
        /// </summary>
        public static void DelLoadedUrl(string URL)
        {
            if (null == m_LoadedUrlList)
            {
                return;
            }

            for (int i = 0; i < m_LoadedUrlList.Count; i++)
            {
                if (m_LoadedUrlList[i].ToUpper().Equals(URL.ToUpper()))
                {
                    m_LoadedUrlList.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Filled by GetAllUrlList with upper-cased URLs of top-level simple and complex layers; it
        /// may hold duplicates.
        /// </summary>
        public static List<string> m_AllUrlList = new List<string>();

        #region 判断几何图层是否在任意分组中存在

        /// <summary> 
        /// 由地质对象类型获取其根类型
        /// </summary>
        /// <param name="geoType">地质对象类型</param>
        /// <returns>根类型</returns>
        public static GMObjType ObjType2RootType(int geoType)
        {
            GMObjType objType = GMObjType.GMObjType_Undefine;
            // Keeps the last three digits and then clears the units digit: 3135 gives 135 then
            // 130, 2011 gives 11 then 10, and 150 stays 150.
            int param = geoType % 1000;
            param = (param / 10)*10;
            // The cast does not check that the result is a defined GMObjType member.
            objType = (GMObjType)param;
            return objType;
        }
        /// <summary> 
        /// 判断地质对象类型是否有效
        /// </summary>
        /// <param name="geoType">地质对象类型</param>
        /// <returns>有效的话，返回true；否则返回false</returns>
        public static bool IsValidObjType(int geoType)
        {
            bool rValue=false;
            switch (geoType)
            {
                // Accepts the multiples of ten from 0 to 150 and a fixed set of four-digit codes;
                // each listed four-digit code maps through ObjType2RootType to one of those
                // multiples of ten, e.g. 2154 to 150 and 3141 to 140. Any other value, even one
                // with the same root, returns false.
                case 0: case 10: case 20: case 30: case 40: case 50: case 60: case 70:
                case 80: case 90: case 100: case 110: case 120: case 130: case 140: case 150:
                case 2011: case 2012: case 2013: case 2021: case 2022: case 2031: case 2032:
                case 2041: case 2051: case 2052: case 2062: case 2063: case 2064: case 2065:
                case 2071: case 2141: case 2151: case 2152: case 2153: case 2154:
                case 3011: case 3012: case 3013: case 3021: case 3022: case 3031:
                case 3041: case 3051: case 3052: case 3061: case 3062: case 3071: case 3081:
                case 3091: case 3101: case 3111: case 3121: case 3132: case 3133: case 3134:
                case 3135: case 3136: case 3141:
                    rValue=true;
                    break;
                default:
                    break;
            }
            return rValue;
        }

        /// <summary> 
        /// 判断当所在的分组中是否包含图层
        /// </summary>
        /// <param name="gmwDocument">文档</param>
        /// <param name="layerURL">图层URL</param>
        /// <returns>存在的话，返回true；否则返回false</returns>
        public static bool GMSimpleLayerExist(GMDocument gmwDocument, string layerURL)
        {
            // Only top-level simple layers are searched; sub-layers held inside complex layers are
            // checked by GMComplexLayerSubExist.
            if (null == gmwDocument)
            {
                return false;
            }

            GMGroups mapGroups = gmwDocument.GetMapGroups();
            if (null == mapGroups)
            {
                return false;
            }

            // 遍历每个分组
            for (int j = 0; j < mapGroups.GroupCount; ++j)
            {
                GMGroup mapGroup = mapGroups.GetGroup(j);
                if (null == mapGroup)
                {
                    continue;
                }

                GMSimpleLayer gmSimpleLayer = null;

                // 获取所有图层
                for (int i = 0; i < mapGroup.GetSimpleLayerCount(); ++i)
                {
                    gmSimpleLayer = mapGroup.GetSimpleLayer(i);
                    if (null == gmSimpleLayer)
                    {
                        continue;
                    }

                    // Layers without a URL cannot match and are skipped before the
                    // case-insensitive comparison.
                    if (null == gmSimpleLayer.m_layerURL)
                        continue;

                    // Returns at the first match across all groups, so a URL shared by several
                    // layers still yields just true.
                    if (gmSimpleLayer.m_layerURL.ToUpper().Equals(layerURL.ToUpper()))
                        return true;

                }
            }
            return false;
        }

        /// <summary> 
        /// 判断当所在的分组中是否包含图层
        /// </summary>
        /// <param name="gmwDocument">文档</param>
        /// <param name="layerURL">图层URL</param>
        /// <returns>存在的话，返回true；否则返回false</returns>
        public static bool GMComplexLayerExist(GMDocument gmwDocument, string layerURL)
        {
            // A null URL is rejected up front here and returns false.
            if (null == gmwDocument || null == layerURL)
            {
                return false;
            }

            GMGroups mapGroups = gmwDocument.GetMapGroups();
            if (null == mapGroups)
            {
                return false;
            }

            // 遍历每个分组
            for (int j = 0; j < mapGroups.GroupCount; ++j)
            {
                GMGroup mapGroup = mapGroups.GetGroup(j);
                if (null == mapGroup)
                {
                    continue;
                }

                // Only each complex layer's own URL is compared, not the URLs of its sub-layers.
                GMComplexLayer gmComplexLayer = null;

                // 获取所有图层
                for (int i = 0; i < mapGroup.GetComplexLayerCount(); ++i)
                {
                    gmComplexLayer = mapGroup.GetComplexLayer(i);
                    if (null == gmComplexLayer)
                    {
                        continue;
                    }

                    if (null == gmComplexLayer.m_layerURL)
                        continue;

                    if (gmComplexLayer.m_layerURL.ToUpper().Equals(layerURL.ToUpper()))
                        return true;

                }
            }

            return false;
        }

        /// <summary> 
        /// 判断当所在的分组中的组合图层是否包含子图层
        /// </summary>
        /// <param name="gmwDocument">文档</param>
        /// <param name="layerURL">图层URL</param>
        /// <returns>存在的话，返回true；否则返回false</returns>
        public static bool GMComplexLayerSubExist(GMDocument gmwDocument, string layerURL)
        {
            // Searches the simple sub-layers held inside each complex layer; top-level simple
            // layers and the complex layers' own URLs are not compared.
            if (null == gmwDocument || null == layerURL)
            {
                return false;
            }

            GMGroups mapGroups = gmwDocument.GetMapGroups();
            if (null == mapGroups)
            {
                return false;
            }

            // 遍历每个分组
            for (int j = 0; j < mapGroups.GroupCount; ++j)
            {
                GMGroup mapGroup = mapGroups.GetGroup(j);
                if (null == mapGroup)
                {
                    continue;
                }

                GMComplexLayer gmComplexLayer = null;

                // 获取所有图层
                for (int i = 0; i < mapGroup.GetComplexLayerCount(); ++i)
                {
                    gmComplexLayer = mapGroup.GetComplexLayer(i);
                    if (null == gmComplexLayer)
                    {
                        continue;
                    }
                    // Sub-layers are read by index from 0 up to GetCount() of each complex layer;
                    // null ones are skipped.
                    for (int k = 0; k < gmComplexLayer.GetCount(); k++)
                    {
                        GMSimpleLayer subLayer = gmComplexLayer.GetLayer(k);
                        if (null == subLayer)
                        {
                            continue;
                        }

                        // Sub-layers with no URL are skipped.
                        if (null == subLayer.m_layerURL)
                            continue;

                        if (subLayer.m_layerURL.ToUpper().Equals(layerURL.ToUpper()))
                            return true;

                    }
                }
            }

            return false;
        }
        #endregion

        /// <summary> 
        /// 通过ID获取URL
        /// </summary>
        /// <param name="gdb">数据库</param>
        /// <param name="xclsID">类ID</param>
        /// <returns>类的URL，找不到时返回null</returns>
        public static string GetURLByXclsID(RalteTec.GeoDataBase.DataBase gdb,int xclsID)
        {
            // Stays null when gdb is null, xclsID is zero or negative, or the ID matches none of
            // the class kinds tried below.
            string url=null;
            IXClsInfo xclsInfo=null;
            if (null != gdb && xclsID > 0)
            {
                // Class kinds are tried in a fixed order: compound layer, simple feature class,
                // annotation class, object class. The first hit decides the URL, so an ID known to
                // several kinds resolves to the earliest of them.
                xclsInfo = gdb.GetXclsInfo(XClsType.CompLayer, xclsID);
                // A compound-layer hit also needs a non-zero DsID; otherwise the lookup moves on
                // to the simple feature class check.
                if (null != xclsInfo && xclsInfo.DsID != 0)
                {
                    // 组合图层
                    url = gdb.URL;
                    url += "/ds/";
                    url += xclsInfo.Name;
                }
                else
                {
                    xclsInfo = gdb.GetXclsInfo(XClsType.SFeatCls, xclsID);
                    if (null != xclsInfo && xclsInfo.ID != 0)
                    {
                        // Each non-compound kind opens the class only long enough to read its URL,
                        // then closes and disposes it.
                        SFeatureCls featureCls = new SFeatureCls(gdb);
                        featureCls.Open(xclsID, 1);
                        url = featureCls.URL;
                        featureCls.Close();
                        featureCls.Dispose();
                    }
                    else
                    {
                        xclsInfo = gdb.GetXclsInfo(XClsType.Annotation, xclsID);
                        if (null != xclsInfo && xclsInfo.ID != 0)
                        {
                            AnnotationCls annoCls = new AnnotationCls(gdb);
                            annoCls.Open(xclsID, 1);
                            url = annoCls.URL;
                            annoCls.Close();
                            annoCls.Dispose();
                        }
                        else
                        {
                            xclsInfo = gdb.GetXclsInfo(XClsType.OCls, xclsID);
                            if (null != xclsInfo && xclsInfo.ID != 0)
                            {
                                ObjectCls objCls = new ObjectCls(gdb);
                                objCls.Open(xclsID, 1);
                                url = objCls.URL;
                                objCls.Close();
                                objCls.Dispose();
                            }
                        }
                    }
                }
            }
            return url;
            
        }
    }
    #endregion
    /// <summary>
    /// 命令的控制模式
    /// </summary>
    public static class CtrlCommand
    {
       


        /// <summary>
        /// 获取视图状态
        /// </summary>
        /// <returns></returns>
        public static string GetViewState()
        {
            // Returns null when the GIS environment is missing, the file does not exist or cannot
            // be loaded, or no VIEWSTATE node with a child element is found.
            GisEnv gisEnv = EnvConfig.GisEnv;
            if (null == gisEnv)
                return null;

            string path = gisEnv.Sys;
            // The file sits in the environment's Sys folder; SetViewState builds the same path, so
            // both read and write the same stored value.
            path = path + "\\GeoMappingGlobeInfo.xml";

            if (!System.IO.File.Exists(path))
                return null;

            XmlDocument doc = new XmlDocument();

            if (null == doc)
                return null;

            // With no resolver set, loading does not fetch external resources referenced by the
            // file.
            doc.XmlResolver = null;

            try
            {
                doc.Load(path);
            }
            catch (Exception exc)
            {
                return null;
            }

            XmlElement xe2 = doc.DocumentElement;
            if (null == xe2)
                return null;

            XmlNodeList selColl = null;
            try
            {
                // Only direct children of the root element are examined; a VIEWSTATE element
                // deeper in the tree is not found.
                selColl = xe2.SelectNodes("./*");
            }
            catch (Exception e)
            {
                return null;
            }
            if (null == selColl)
                return null;

            foreach (XmlNode xn in selColl)
            {
                if (xn.Name != "VIEWSTATE")
                    continue;

                // The value lives in the value attribute of the VIEWSTATE node's first child, not
                // on VIEWSTATE itself.
                XmlElement xe = (XmlElement)xn.FirstChild;
                if (null == xe)
                    continue;

                
                // The first qualifying VIEWSTATE wins; if its child lacks the attribute,
                // XmlElement.GetAttribute returns an empty string rather than null.
                return xe.GetAttribute("value");              
            }
            return null;
        }

        /// <summary>
        /// 设置视图状态
        /// </summary>
        /// <param name="value"></param>
        public static void SetViewState(string value)
        {
            // Does nothing when the environment or file is missing or the file cannot be loaded;
            // neither the file nor the VIEWSTATE node is created here.
            GisEnv gisEnv = EnvConfig.GisEnv;
            if (null == gisEnv)
                return ;

            string path = gisEnv.Sys;
            path = path + "\\GeoMappingGlobeInfo.xml";

            if (!System.IO.File.Exists(path))
                return ;

            XmlDocument doc = new XmlDocument();
            if (null == doc)
                return ;

            doc.XmlResolver = null;

            try
            {
                doc.Load(path);
            }
            catch (Exception e)
            {
                return;
            }

            XmlElement xe2 = doc.DocumentElement;
            if (null == xe2)
                return;

            XmlNodeList selColl = null;
            try
            {
                selColl = xe2.SelectNodes("./*");
            }
            catch (Exception e)
            {
                return ;
            }
            if (null == selColl)
                return ;

            foreach (XmlNode xn in selColl)
            {
                if (xn.Name != "VIEWSTATE")
                    continue;

                XmlElement xe = (XmlElement)xn.FirstChild;
                if (null == xe)
                    continue;

                // Only the first VIEWSTATE node with a child element is updated, the same node
                // GetViewState reads.
                xe.SetAttribute("value", value);
                break;
            }
            try
            {
                // The whole document is written back even when no VIEWSTATE node was found; a
                // failed save is ignored, so the caller gets no sign that the value was not
                // stored.
                doc.Save(path);
            }
            catch (Exception exc)
            {
                
            }
        }

    }

	#region 工程相关的事件管理

	/// <summary>
	/// Static events let components react to command-state changes and to document creation,
	/// opening and closing without holding references to each other; handlers stay attached until
	/// they are removed.
	/// </summary>
	public class EventContents
	{
        #region 数据状态变化事件
        public delegate void IsICommandCheckedHandle(string currentState);
        public static event IsICommandCheckedHandle IsICommandCheckedEvent;

		/// <summary>
		/// Raises IsICommandCheckedEvent with the given state string; with no subscribers the call
		/// does nothing.
		/// </summary>
		public static void TriggerEvent(string str)
		{
            if (IsICommandCheckedEvent != null)
			{
                IsICommandCheckedEvent(str);
			}
		}
        #endregion

        #region 地质文档创建事件
        public delegate void GMPCreatedHandle(object obj);
        public static event GMPCreatedHandle GMPCreatedEvent;

        /// <summary>
        /// Raises GMPCreatedEvent with the object passed in; with no subscribers the call has no
        /// effect.
        /// </summary>
        public static void GMPCreated(object obj)
		{
            if (GMPCreatedEvent != null)
			{
                GMPCreatedEvent(obj);
			}
		}
        #endregion

        #region 地质文档打开事件
        public delegate void GMPOpenedHandle(object obj);
        public static event GMPOpenedHandle GMPOpenedEvent;

        /// <summary>
        /// Raises GMPOpenedEvent in the same way, passing the object on to every subscribed
        /// handler.
        /// </summary>
        public static void GMPOpened(object obj)
        {
            if (GMPOpenedEvent != null)
            {
                GMPOpenedEvent(obj);
            }
        }

        #endregion
        #region 地质文档关闭事件
        public delegate void GMPClosedHandle(object obj);
        public static event GMPClosedHandle GMPClosedEvent;

        /// <summary>
        /// Raises GMPClosedEvent with the given object; with no subscribers nothing happens.
        /// </summary>
        public static void GMPClosed(object obj)
        {
            if (GMPClosedEvent != null)
            {
                GMPClosedEvent(obj);
            }
        }

        #endregion
    }
	#endregion

}
