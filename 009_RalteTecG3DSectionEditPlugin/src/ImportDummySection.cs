/*
 * Commits a dummy section held in the shared DummySectionData into the 3D section model and then
 * removes the temporary data used to build it. OnClick reads the section URL and 3D section line
 * from that shared object and finds the data set that holds the section. That data set must
 * contain exactly one line/region file pair, which becomes the import parameters. After importing
 * into the class behind Section3DLayer, it appends a clip line, removes the helper layer and
 * temporary classes, clears the 2D section state, refreshes the scene and deletes the temporary
 * section library. The state-changed handler enables the command only while the shared object has
 * both a section URL and a 3D layer, and OnClick ends by raising that event so every command
 * re-evaluates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DSectionEdit.Plugin.UI;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.G3DMapping.Com;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Scene3D;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public partial class ImportDummySection : RalteTec.PluginEngine.ICommand
    {
        #region ICommand 成员
        /// <summary>
        /// Host application. Only OnCreate sets it, and only for a non-null hook; OnClick and the
        /// state handler dereference it without checking, so they rely on OnCreate having run.
        /// </summary>
        private RalteTec.PluginEngine.IApplication App;       

        #region ICommand 成员
        //设定控件的图片
        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.SectionImport;
            }
        }
      
        //功能控件显示的名称
        public string Caption
        {
            get
            {
                return "提交虚拟剖面";
            }
        }

        //该功能项在插件管理器的价差类型
        public string Category
        {
            get
            {
                return "联动编辑";
            }
        }

        //该功能项在插件管理器的是否被选中
        public bool Checked
        {
            get
            {
                return false;
            }
        }

        //该功能项在插件管理器的是否可以启用
        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        //功能控件在状态栏中的提示信息
        public string Message
        {
            get
            {
                return "提交虚拟剖面";
            }
        }

        //控件名
        public string Name
        {
            get
            {
                return "提交虚拟剖面";
            }
        }

        //功能控技在鼠标移动在其上方时的提示信息
        public string Tooltip
        {
            get
            {
                return "提交虚拟剖面";
            }
        }
        #region 
        //在control中的功能设定
        public void OnClick()
        {
            // The same shared instance the state handler reads, so state cleared here is what
            // decides whether this command stays enabled.
            DummySectionData dummySectionData = DummySectionData.CreateSingtion();

            #region  获取用于生成辅助线的原始数据
            string dummySectionURL = "";
            RalteTec.GeoObjects.Geometry.Dots3D dtmSectionLineZ = null;
            // With no shared data, both values keep their initial values and the URL test below
            // ends the command.
            if (dummySectionData != null)
            {
                dummySectionURL = dummySectionData.GetSectionURL();
                dtmSectionLineZ = dummySectionData.GetSectionLine();
            }

            #endregion  获取用于生成辅助线的原始数据

            if (dummySectionURL == "")
            {
                return;
            }
         
                RalteTec.GeoDataBase.SFeatureCls sFeatureCls_g3dDb = new RalteTec.GeoDataBase.SFeatureCls();
                string dsURL = "";

                #region  找到剖面图对应的lib、ds和layer的名称
                // The section class is opened only to learn its database URL and data set name,
                // and it is closed once dsURL is built. For example, a database URL of X and a
                // data set named D give X/ds/D.
                if (sFeatureCls_g3dDb.Open(dummySectionURL))
                {
                    RalteTec.GeoDataBase.DataBase gdb = sFeatureCls_g3dDb.GDataBase;
                    if (gdb == null)
                        return;
                    string gdbURL = gdb.URL;
                    int dsID = sFeatureCls_g3dDb.DsID;
                    string dsNAME = gdb.GetXclsName(RalteTec.GeoDataBase.XClsType.DataSet, dsID);
                    dsURL = gdbURL + "/ds/" + dsNAME;

                    sFeatureCls_g3dDb.Close();
                }
                else
                {
                    return;
                }
                #endregion

                List<string> namesFiles = new List<string>();
                List<string> namesDS = new List<string>();
                List<string> namesRegs = new List<string>();
                // Fills the three lists by ref with the file, data set and region names found
                // under dsURL.
                RalteTec.G3DMapping.Com.ComFunClass.AutoSerachFileFromDS(dsURL, ref namesFiles, ref namesDS, ref namesRegs);
                // Import goes on only when exactly one line file and one region file were found.
                // For example, counts of 1 and 1 pass, while 2 and 2 or 1 and 0 return with
                // nothing changed.
                if (namesFiles.Count != namesRegs.Count || namesFiles.Count != 1)
                {
                    return;
                }


                #region 准备剖面库导入参数
                SectImpotParam imParam = new SectImpotParam();
                // The import reads from the sfcls folder of the same data set, using the single
                // region name and line name found above.
                imParam.strPubPath = dsURL + "/sfcls/";
                imParam.strRegName = namesRegs[0];
                imParam.strLinName = namesFiles[0];
                #endregion


                #region 提交实际的剖面模型
                // A missing 3D layer, or one without a G3D layer, ends the command before anything
                // is written. The earlier section class is already closed at that point.
                GMSimpleLayer section3DLayer = dummySectionData.Section3DLayer;
                if (section3DLayer == null)
                    return;
                if (section3DLayer.m_g3dLayer == null)
                    return;

                string section3DURL = section3DLayer.m_g3dLayer.URL;
                RalteTec.GeoDataBase.SFeatureCls sFeatureCls_g3dSection3D = new RalteTec.GeoDataBase.SFeatureCls();

                int index = 0;
                if ((sFeatureCls_g3dSection3D.Open(section3DURL)))
                {
                    // Imports the line/region pair into the opened 3D section class under the
                    // shared map ID, passing the literal 2 as given. A result below 1 counts as
                    // failure: the class is closed and nothing else is touched.
                    int nFlagSta = RalteTec.G3DMapping.Com.ComFunClass.ImportSection(sFeatureCls_g3dSection3D,
                                                                                   imParam, dummySectionData.mapID,2);

                    if (nFlagSta < 1)
                    {
                        sFeatureCls_g3dSection3D.Close();
                        return;
                    }

                    //生成破碎带
                    Auto_AppendCrackLine(sFeatureCls_g3dSection3D, dtmSectionLineZ);

                    //删除地层体辅助线图层

                    RemoveMapControlLayer();
                        //在DS目录下搜索
                    RemoveData(sFeatureCls_g3dSection3D.GDataBase);
                    //关闭数据
                    App.PluginContainer.PluginEnable(this, false);
                    // The shared 2D section state is cleared only after a successful import,
                    // crack-line append, helper-layer removal, temporary-class removal and
                    // self-disable.
                    dummySectionData.Section2dLine.Clear();
                    dummySectionData.Section2dURL = "";
                }
                else
                {
                    return;
                }
                // Closes the class on the success path; the failure paths above either closed it
                // already or never opened it.
                sFeatureCls_g3dSection3D.Close();

                #region 刷新地质剖面图层显示
                // The scene display is updated only if the host returns a SceneControl and it has
                // a scene at index 0.
                SceneControl sceneControl = G3DMappingBase.GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
                if (sceneControl != null)
                {
                    Scene scene = sceneControl.GetScene(0);
                    if (scene != null)
                    {

                        // The section layer's render index tells UpdateScene which entry to drop
                        // from scene 0 with LayerRemove.
                        index = section3DLayer.m_g3dLayer.GetLayerRenderIndex();
                        sceneControl.UpdateScene(scene, index, LayerOperType.LayerRemove);
                    }
                }
                #endregion 刷新地质剖面图层显示

                #region 删除临时建立的剖面库

                // This block runs whenever temSectionURL is not null, and it ends by setting that
                // field to an empty string.
                if (dummySectionData.temSectionURL != null)
                {
                    // The model is first dropped from the application. The class is then opened
                    // only to read its database and class ID, and the ID is removed from that
                    // database after the class is closed and disposed.
                    G3DMappingBase.GMRunTime.DeleteModel(App, dummySectionData.temSectionURL);
                    RalteTec.GeoDataBase.SFeatureCls sFeatureCls_t3dSec3D = new RalteTec.GeoDataBase.SFeatureCls();
                    int clsID = 0;
                    RalteTec.GeoDataBase.DataBase db = null;
                    if ((sFeatureCls_t3dSec3D.Open(dummySectionData.temSectionURL)))
                    {
                        db = sFeatureCls_t3dSec3D.GDataBase;
                        clsID = sFeatureCls_t3dSec3D.ClsID;
                    }

                    // Close runs whether or not the Open above succeeded.
                    bool rs = sFeatureCls_t3dSec3D.Close();
                    sFeatureCls_t3dSec3D.Dispose();
                    sFeatureCls_t3dSec3D = null;
                    // If the open above failed, db stays null and nothing is removed.
                    if (db != null)
                        rs = RalteTec.GeoDataBase.SFeatureCls.Remove(db, clsID);
                    dummySectionData.temSectionURL = "";
                }
                #endregion

                #endregion 提交实际的剖面模型
                // Raising a state change with null arguments makes every subscribed command
                // re-check its enabled state, including this one against the now-cleared shared
                // data.
                App.StateManager.OnStateChanged(null, null);
            }
           
        
        //临时数据
        void RemoveData(RalteTec.GeoDataBase.DataBase gdb)
        {
            // Removes temporary classes from the database of the 3D section class in a fixed
            // order. First it removes the class found by the given name. Then it removes every
            // Section2D3D class in the data set found by the second name, and finally that data
            // set itself.
            if (gdb == null)
            {
                return;
            }
            
            // The ID returned by FindID goes straight to Remove without being checked.
            int crackClsID = ComFunClass.FindID(gdb, "虚拟_临时剖面3");
            SFeatureCls.Remove(gdb,crackClsID);

            int dsID = ComFunClass.GetDSID(gdb, "虚拟剖面");
            // A data set ID of 0 or below stops here, after only the first removal.
            if (dsID <= 0)
                return;
            List<int> clsIDs = gdb.GetXclses(XClsType.Section2D3D, dsID);
            int i;
            bool[] IsVisibles = new bool[4];
            for (i = 0; i < clsIDs.Count; i++)
            {
                SFeatureCls.Remove(gdb, clsIDs[i]);
            }
            // The data set is removed only after each of its Section2D3D classes has been removed
            // in the loop above.
            gdb.RemoveFds(dsID);
        }
        #endregion
        #endregion
        #region IPlugin 成员
        //插件加载时的功能挂载
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // A null hook leaves App unset and subscribes no handler.
            if (null == hook) return;
            App = hook;
            App.StateManager.StateChangedEvent+=new StateChangedHandler(StateManager_StateChangedEvent);
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DummySectionData dummySectionData = DummySectionData.CreateSingtion();
            // Enabled only when the shared data has a non-empty section URL and a non-null 3D
            // layer; either missing disables the command.
            if (dummySectionData.GetSectionURL() == "" || dummySectionData.Section3DLayer == null)
            {
                App.PluginContainer.PluginEnable(this, false);
            }
            else
                App.PluginContainer.PluginEnable(this, true);


        }

        #endregion
        #endregion
        #region 生成破碎带

        /// <summary>
        /// Opens the crack class that GetCrackURL derives from the given section class and appends
        /// the section line, flattened to XY, as a new line object. It then clips the arcs of that
        /// class in XY. If the class fails to open, nothing happens. The line must be non-null; an
        /// empty one yields an empty appended line.
        /// </summary>
        public void Auto_AppendCrackLine(SFeatureCls section3d, Dots3D line)
        {                   
            string section3dURL = section3d.URL;
            string crackURL = "";
            crackURL = ComFunClass.GetCrackURL(section3d);
            RalteTec.GeoDataBase.SFeatureCls crackCls = new RalteTec.GeoDataBase.SFeatureCls();
            if (crackCls != null)
            {
                if (crackCls.Open(crackURL))
                {

                    #region 找到用于生成破碎带的引用面
                    Dots refRing = new Dots();
                    // Z is dropped and only X and Y of each point are copied. For example, (10,
                    // 20, 5) becomes (10, 20).
                    for (int i = 0; i < line.Count; i++)
                    {
                        Dot pt = new Dot(line.GetItem(i).X, line.GetItem(i).Y);
                        refRing.Append(pt);
                    }
                    GeoVarLine varLine = new GeoVarLine(refRing);
                    // Appended with null attribute and info arguments; nObjID is the ID of the new
                    // object.
                    long nObjID = crackCls.Append(varLine, null, null);
                    SpatialAnalysis spAna = new SpatialAnalysis();
                    // Points within 0.001 coordinate units are treated as coincident during the
                    // clip.
                    spAna.Tolerance = 0.00100;
                    spAna.SetClipArcMode(RalteTec.Analysis.SpatialAnalysis.ClipLineMode.ClipArcXY);
                    // Arcs are clipped in XY, and the reference mode combines the ClipNoXY and
                    // ClipNoZ flags.
                    spAna.SetClipType(RalteTec.Analysis.SpatialAnalysis.ClipRefMode.ClipNoXY | RalteTec.Analysis.SpatialAnalysis.ClipRefMode.ClipNoZ);
                    ObjectIDs retOutObjIDsA = null;
                    ObjectIDs retOutObjIDsB = null;
                    ObjectIDs inClsObjIDs = new ObjectIDs();
                    ObjectID objIDOne = new ObjectID();

                    objIDOne.Int64Val = nObjID;
                    inClsObjIDs.Append(objIDOne);
                    bool rs = spAna.ClipArcEx(crackCls, null, out retOutObjIDsA, out retOutObjIDsB);
                    spAna.Dispose();
                    spAna = null;

                    #endregion

                    // The crack class is closed only when it was opened.
                    crackCls.Close();
                }

            }
        }

        #endregion
    }
}
