/*
 * Owns one temporary feature class, named by Name and of geometry type Type, in the temporary
 * geodatabase from DataBase.OpenTempDB, plus a model layer that shows it in the scene control.
 * CreateTempCls must run before CreateTempLayer, which returns null while no class exists. The
 * layer step reuses a same-named layer in any scene or appends a new one. Release runs the other
 * way: ReleaseTempCls empties, closes and removes the class and frees the temporary database,
 * ReleaseTempLayer takes the layer out of its scene, and the finalizer calls both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.Scene3D;
using RalteTec.Geologic.Map;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// [创建/释放]临时图层与临时类管理
    /// </summary>
    public class TempClsLayerMng
    {
        ///属性
        private SceneControl Ctrl;
        private string Name;
        private GeomType Type;
        private ModelLayer MdlLayer;
        private SFeatureCls TempCls;
        /// <summary>
        /// 构造函数
        /// </summary>
        public TempClsLayerMng(SceneControl ctrl, string name, GeomType geoType)
        {
            Ctrl = ctrl;
            Name = name;
            Type = geoType;
            MdlLayer = null;
            TempCls = null;
        }
        /// <summary>
        /// 析构函数
        /// </summary>
        ~TempClsLayerMng()
        {
            ReleaseTempCls();
            ReleaseTempLayer();
        }
        /// <summary>
        /// 释放临时空间临时类
        /// </summary>
        public void ReleaseTempCls()
        {
            // With no class created, nothing is done, so repeated calls do nothing after the
            // first.
            if (TempCls == null)
            {
                return;
            }

            DataBase dataBase = null;
            int nClsID = 0;
            // The database and class ID are read before the class is cleared, closed and disposed,
            // because both are needed afterwards to delete the class from the database.
            dataBase = TempCls.GDataBase;
            nClsID = TempCls.ClsID;
            TempCls.Clear();
            TempCls.Close();
            TempCls.Dispose();
            TempCls = null;
            // Removal only runs when a database was found and the ID is 1 or more, matching the
            // existence test in CreateTempCls, where an ID below 1 means no class.
            if (dataBase != null && nClsID >= 1)
            {
                SFeatureCls.Remove(dataBase, nClsID);    //彻底删除
                DataBase.FreeTempDB(dataBase);
                dataBase = null;
            }
        }

        /// <summary>
        /// 释放临时空间临时图层
        /// </summary>
        public void ReleaseTempLayer()
        {
            if (null == MdlLayer)
            {
                return;
            }
            int nScenceNum = Ctrl.GetSceneNum();
            int nLayerIndex = 0;
            Scene scence = null;
            // Searches every scene for the one that holds MdlLayer and stops at the first match.
            for (int num = 0; num < nScenceNum; num++)
            {
                scence = Ctrl.GetScene(num);
                if (scence == null)
                {
                    continue;
                }
                nLayerIndex = scence.IndexOf(MdlLayer);
                // The scene is told about the removal by the layer's render index, read while the
                // layer is still in the scene, and only then is the layer removed.
                if (nLayerIndex > -1)
                {
                    //通知刷新图形

                    Ctrl.UpdateScene(scence, MdlLayer.GetLayerRenderIndex(), LayerOperType.ERemove);
                    scence.Remove(MdlLayer);
                    break;
                }
            }
            // The reference is dropped even when no scene held the layer.
            MdlLayer = null;
        }
        /// <summary>
        ///  创建临时类 
        /// </summary>
        public SFeatureCls CreateTempCls()
        {
            DataBase TmpDB = RalteTec.GeoDataBase.DataBase.OpenTempDB();
            // On failure a message box asks the user to check the system temp directory, and null
            // is returned with no class created.
            if (null == TmpDB)
            {
                System.Windows.Forms.MessageBox.Show("获取临时地理数据库失败，请检查系统临时目录是否存在！", "提示");
                return null;
            }
            // The class object is built once and reused; later calls create or reopen a class
            // through this same object.
            if (TempCls == null)
            {
                TempCls = new SFeatureCls(TmpDB);
            }
            int nClsID = 0, nType = 0, nWay = 1;
            // A result below 1 means no feature class with this name exists yet.
            nClsID = TmpDB.XClsIsExist(XClsType.eFClsType, Name);
            if (nClsID < 1)
            {
                //不存在
                Fields fields = new Fields();

                // The new class is created with an empty field set.
                TempCls.Create(Name, Type, nType, nWay, fields);
                fields.Dispose();
                fields = null;
            }
            else //存在，直接打开
            {
                // An already open class is reopened only when it differs from the class found by
                // name.
                if (true == TempCls.HasOpen())
                {
                    if (TempCls.ClsID != nClsID)
                    {
                        //已打开，ID不匹配则重新打开
                        TempCls.Close();
                        TempCls.Open(nClsID, 1);

                    }
                }
                else
                {
                    TempCls.Open(nClsID, 1);
                }
            }

            return TempCls;
        }
        /// <summary>
        /// 创建临时图层
        /// </summary>
        public ModelLayer CreateTempLayer(Dot3D scale)
        {
            // CreateTempCls must have succeeded first.
            if (null == TempCls)
            {
                return null;
            }
            // Cleared up front so that a failed search leaves no stale layer reference.
            MdlLayer = null;
            int nLayerIndex = 0;
            int nScenceNum = Ctrl.GetSceneNum();
            Scene scence = null;
            Scene lastScene = null;
            G3DLayer layer = null;
            for (int num = 0; num < nScenceNum; num++)
            {
                scence = Ctrl.GetScene(num);
                if (scence == null)
                {
                    continue;
                }
                lastScene = scence;
                for (nLayerIndex = 0; nLayerIndex < scence.LayerCount; nLayerIndex++)
                {
                    layer = scence.GetLayer(nLayerIndex);
                    // The first layer whose name matches Name ignoring case is reused: it is
                    // rescaled if a scale is given, pointed at the temporary class and refreshed
                    // in its scene, and the search ends there.
                    if (string.Compare(layer.Name, Name, true) == 0)
                    {
                        MdlLayer = layer as ModelLayer;
                        if (null != scale)
                        {
                            MdlLayer.SetScale(scale);
                        }
                        layer.AttachData(TempCls);
                        Ctrl.UpdateScene(scence, layer.GetLayerRenderIndex(), LayerOperType.EDataChange);
                        return MdlLayer;
                    }
                }
            }
            scence = lastScene;
            if (scence == null)
            {
                return null;
            }
            MdlLayer = new ModelLayer();
            if (null != scale)
            {
                MdlLayer.SetScale(scale);
            }
            MdlLayer.Name = Name;
            MdlLayer.AttachData(TempCls);
            // The new layer is appended to the last non-null scene reached by the loop. If the
            // control has no such scene, no layer is created.
            scence.Append(MdlLayer);
            // The scene is notified of the new layer by its render index, after the layer has been
            // appended.
            Ctrl.UpdateScene(scence, MdlLayer.GetLayerRenderIndex(), LayerOperType.EAdd);
            return MdlLayer;
        }
    };
}
