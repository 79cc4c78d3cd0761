/*
 * Registers a set of host plugin commands in the same category, each returning fixed caption,
 * name, message and tooltip strings. Most `OnClick` handlers only open a form, and some pass it
 * the host application stored by `OnCreate`, so `OnCreate` must run first or the form receives
 * null. `Inter3DPmAdjust` and `PmToUnitCell` also subscribe to the host's state-change event,
 * which enables them only while the active 3D section layer is a unit-cell section. That is judged
 * by the layer type or by the geo type of the model class behind the layer. On click they repeat
 * the check, open the layer's feature class and an optional crack class, and run `UnitCell`
 * adjustment or cell generation behind a wait dialog.
 */
using System;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoMap;
using RalteTec.UI.Controls;
using RalteTec.G3DMapping.Com;


using System.Windows.Forms;
using RalteTec.G3DMappingBase;

namespace VelvoLor
{
    //三维数据导入与检查
    public class ZKImportTool : ICommand
    {
        /// <summary>
        /// Host application captured in `OnCreate`. It stays null until the host calls `OnCreate`.
        /// </summary>
        RalteTec.PluginEngine.IApplication App;
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return VelvoLor.Properties.Resources.ZKImport; }
        }

        public string Caption
        {
            get { return "钻孔导入"; }
        }

        public string Category
        {
            get { return "数据导入与检查"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "钻孔导入"; }
        }

        public string Name
        {
            get { return "钻孔导入"; }
        }

        public void OnClick()
        {
            
            // Each click builds a new form through the factory, handing it the stored host.
            G3DZKImport fmShow = G3DZKImport.CreateObject(App);
            fmShow.Show();
         }

        public string Tooltip
        {
            get { return "钻孔导入"; }
        }

        #endregion

        #region IPlugin 成员

        /// <summary>
        /// Stores the hook as given, including null.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            App = hook;
          
        }

        #endregion
    }

    //平面地质图导入
    public class DataImportTool : ICommand
    {
        /// <summary>
        /// Host reference passed to each new `G3DDataImport`. It is null before `OnCreate`.
        /// </summary>
        RalteTec.PluginEngine.IApplication app;
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return VelvoLor.Properties.Resources.RegLineImport; }
        }

        public string Caption
        {
            get { return "平面地质图导入"; }
        }

        public string Category
        {
            get { return "数据导入与检查"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "平面地质图导入"; }
        }

        public string Name
        {
            get { return "平面地质图导入"; }
        }

        public void OnClick()
        {
            // A new form instance is created per click, and the host is passed to its constructor.
            G3DDataImport fmShow = new G3DDataImport(app);
            fmShow.Show();
        }

        public string Tooltip
        {
            get { return "平面地质图导入"; }
        }

        #endregion

        #region IPlugin 成员

        /// <summary>
        /// After this method the field holds the hook, null or not.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            app = hook;
            if (hook != null)
            {
                app = hook;
            }

        }

        #endregion
    }

    public class PRBCheckTool : ICommand
    {
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return VelvoLor.Properties.Resources.PRBCheck; }
        }

        public string Caption
        {
            get { return "野外路线检查"; }
        }

        public string Category
        {
            get { return "数据导入与检查"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "野外路线检查"; }
        }

        public string Name
        {
            get { return "野外路线检查"; }
        }

        public void OnClick()
        {
            // This form is created without any host reference.
            G3DPRBCheck fmShow = new G3DPRBCheck();
            fmShow.Show();
        }

        public string Tooltip
        {
            get { return "野外路线检查"; }
        }

        #endregion
        /// <summary>
        /// Assigned only when `OnCreate` gets a non-null hook, so a null hook leaves the previous
        /// value in place.
        /// </summary>
        RalteTec.PluginEngine.IApplication hk;
        #region IPlugin 成员

        public void OnCreate(IApplication hook)
        {
            if(hook!=null)
            {
              hk = hook;
            }
        }

        #endregion
    }
    public class SectionCheckTool : ICommand
    {
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return VelvoLor.Properties.Resources.SectionCheck; }
        }

        public string Caption
        {
            get { return "交叉剖面检查"; }
        }

        public string Category
        {
            get { return "数据导入与检查"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "交叉剖面检查"; }
        }

        public string Name
        {
            get { return "交叉剖面检查"; }
        }

        public void OnClick()
        {
            G3DSectionCheckParam fmShow = new G3DSectionCheckParam();
            fmShow.Show();
        }

        public string Tooltip
        {
            get { return "交叉剖面检查"; }
        }

        #endregion

        #region IPlugin 成员

        /// <summary>
        /// Keeps no host reference, so this command depends on nothing passed by the host.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
        }

        #endregion
    }


    //剖面处理
    public class SectionImportTool : ICommand
    {
        RalteTec.PluginEngine.IApplication app;
        /// <summary>
        /// Wrapper around the main window handle, built in `OnCreate`.
        /// </summary>
        private RalteTec.PlugUtility.Win32Window window = null;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return VelvoLor.Properties.Resources.SectionImport; }
        }

        public string Caption
        {
            get { return "剖面导入"; }
        }

        public string Category
        {
            get { return "数据导入与检查"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "剖面导入"; }
        }

        public string Name
        {
            get { return "剖面导入"; }
        }

        public void OnClick()
        {

            // The form comes from a factory that takes the stored host.
            G3DSectionImport f = G3DSectionImport.CreateObject(app);
            f.Show();
        }

        public string Tooltip
        {
            get { return "剖面导入"; }
        }

        #endregion

        #region IPlugin 成员

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            app = hook;
            // A new wrapper is built on each `OnCreate` call from the handle `XHelp` returns at
            // that moment.
            window = new Win32Window(XHelp.GetMainWindowHandle());
        }





        #endregion
    }
    

	//剖面成图
    public class SectionParamTool : ICommand
    {

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            // No image is supplied for this command, unlike the other commands here.
            get { return null; }
        }

        public string Caption
        {
            get { return "剖面成图"; }
        }

        public string Category
        {
            get {  return "数据导入与检查"; }
        }

        public bool Checked
        {
            get  {  return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get {return  "剖面成图"; }
        }

        public string Name
        {
            get { return "剖面成图"; }
        }

        public void OnClick()
        {
        }

        public string Tooltip
        {
            get { return "剖面成图"; }
        }

        #endregion

        #region IPlugin 成员

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
        }

        #endregion
    }

    public class BHModelingTool : ICommand
    {
        /// <summary>
        /// Host reference handed to `G3DBHModeling.CreateObject`. It is null before `OnCreate`.
        /// </summary>
        RalteTec.PluginEngine.IApplication app;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return VelvoLor.Properties.Resources.BHModeing; }
        }

        public string Caption
        {
            get { return "钻孔模型生成"; }
        }

        public string Category
        {
            get { return "数据导入与检查"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "钻孔模型生成"; }
        }

        public string Name
        {
            get { return "钻孔模型生成"; }
        }

        public void OnClick()
        {
            // A form instance comes from the factory on each click.
            G3DBHModeling f = G3DBHModeling.CreateObject(app);
            f.Show();
        }

        public string Tooltip
        {
            get { return "钻孔模型生成"; }
        }
        #endregion

        #region IPlugin 成员

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            app = hook;
        }
        #endregion
    }
	
	//剖面平差处理
    public class Inter3DPmAdjust : ICommand
    {
        RalteTec.PluginEngine.IApplication app = null;
        /// <summary>
        /// Set by `OnClick` to the active section layer at click time. The state handler declares
        /// its own local of the same name, so this field only reflects the last click.
        /// </summary>
        RalteTec.Geologic.Map.GMSimpleLayer Activelayer = null;
        /// <summary>
        /// Created lazily on click and set back to null once the adjustment finishes, so each run
        /// gets a fresh dialog.
        /// </summary>
        private RalteTec.PlugUtility.XProgress.WaitDialog waitDialog = null;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return VelvoLor.Properties.Resources.SectionDeal; }
        }

        public string Caption
        {
            get { return "剖面平差处理"; }
        }

        public string Category
        {
            get { return "数据导入与检查"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "剖面平差处理"; }
        }

        public string Name
        {
            get { return "剖面平差处理"; }
        }

        /// <summary>
        /// Runs on every host state change and decides whether the command is enabled. With no
        /// active 3D section layer, the command is disabled. If the layer's own type is the
        /// unit-section type, it is enabled without touching data. Otherwise the class at the 3D
        /// layer's URL is opened, and the command is enabled only if the model geo type is
        /// `Section3d_unit`. Example: a plain section layer whose class reports `Section3d_unit` is
        /// enabled.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // A fresh lookup on each event, independent of the `Activelayer` field.
            RalteTec.Geologic.Map.GMSimpleLayer Activelayer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(app, GeomType.eGT3DSection);
            if (Activelayer == null)
            {
                app.PluginContainer.PluginEnable(this, false);
            }
            else if (Activelayer.m_geoType == (int)GMLayerType.Layer3DSectionUnit)
            {
                app.PluginContainer.PluginEnable(this, true);
            }
            else
            {
                if (Activelayer != null)
                {
                    if (Activelayer.m_g3dLayer != null)
                    {
                        RalteTec.Geologic.Model.ObjCls.GeoObjCls obj = new RalteTec.Geologic.Model.ObjCls.GeoObjCls();
                        string lyrURL = Activelayer.m_g3dLayer.URL;
                        RalteTec.GeoDataBase.SFeatureCls sFeatCls = new SFeatureCls();
                        // When the open fails, or the model type does not match, the class and
                        // its object class are closed and disposed before the command is disabled.
                        if (sFeatCls.Open(lyrURL))
                        {
                            obj.ConnectGDB(sFeatCls.GDataBase);
                            obj.Open(sFeatCls.ClsID);
                            // The geo type comes from the model object class opened on the same
                            // database and class ID.
                            int nGeotype = obj.GetGeoType();
                            if (nGeotype == (int)RalteTec.Geologic.Model.GeologicModelCommon.GeoModelDataType.Section3d_unit)
                            {
                                sFeatCls.Close();
                                sFeatCls.Dispose();
                                sFeatCls = null;

                                // Enables the command and returns, so the trailing disable below
                                // is skipped.
                                app.PluginContainer.PluginEnable(this, true);
                                return;
                            }
                            obj.Close();
                            sFeatCls.Close();
                        }
                        sFeatCls.Dispose();
                        obj.Dispose();
                    }
                }

                // Reached when the 3D layer is null, the class fails to open, or the geo type does
                // not match.
                app.PluginContainer.PluginEnable(this, false);
            }
        }

        /// <summary>
        /// Applies the same model-type test as the state handler, without changing enable state.
        /// Returns false for a null layer, a null 3D layer or a failed open, and returns true only
        /// when the class geo type equals `Section3d_unit`. Both objects are disposed on every path
        /// after the null checks. The method is `internal static` so `PmToUnitCell` can call it.
        /// </summary>
        internal static bool IsSectionUnitModel(RalteTec.Geologic.Map.GMSimpleLayer layer)
        {
            if (layer == null || layer.m_g3dLayer == null)
            {
                return false;
            }
            bool isUnit = false;
            RalteTec.Geologic.Model.ObjCls.GeoObjCls obj = new RalteTec.Geologic.Model.ObjCls.GeoObjCls();
            RalteTec.GeoDataBase.SFeatureCls sFeatCls = new SFeatureCls();
            if (sFeatCls.Open(layer.m_g3dLayer.URL))
            {
                obj.ConnectGDB(sFeatCls.GDataBase);
                obj.Open(sFeatCls.ClsID);
                isUnit = obj.GetGeoType() == (int)RalteTec.Geologic.Model.GeologicModelCommon.GeoModelDataType.Section3d_unit;
                obj.Close();
                sFeatCls.Close();
            }
            sFeatCls.Dispose();
            obj.Dispose();
            return isUnit;
        }

        public void OnClick()
        {

            if (app == null)
            {
                return;
            }
            // Looked up again at click time rather than trusting the enable state from the last
            // event.
            Activelayer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(app, GeomType.eGT3DSection);
            if (Activelayer == null)
            {
                MessageBox.Show("无当前编辑的剖面图层！", "剖面平差处理", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            // Same rule as the state handler: the layer type or the model type of its class.
            if (Activelayer.m_geoType != (int)GMLayerType.Layer3DSectionUnit && !IsSectionUnitModel(Activelayer))
            {
                MessageBox.Show("非单元格剖面图层！", "剖面平差处理", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            // A null URL ends the command without any message.
            if (Activelayer.m_layerURL == null)
            {
                return;
            }

            string strURL = Activelayer.m_layerURL;
            
            strURL = strURL.ToLower();
            if (!strURL.Contains("gdbp://"))
            {
                MessageBox.Show("数据URL非法！", "剖面平差处理", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            SFeatureCls pSFeatureCls = new SFeatureCls();

            // On open failure the class is disposed and no wait dialog is created.
            if (pSFeatureCls.Open(strURL) == false)
            {
                pSFeatureCls.Dispose();
                MessageBox.Show("数据打开失败！", "剖面平差处理", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
            {
                UnitCell pUnitCell = new UnitCell();
                if (waitDialog == null)
                {
                    // Created only if no dialog is left from earlier. It may still be null
                    // afterwards, so every later use is guarded.
                    waitDialog = XProgress.CreateWaitDialog();
                }
                if (waitDialog != null)
                {
                    // Step 1 of 2, shown before the long-running adjustment.
                    waitDialog.SetProgress("剖面平差处理", "进行中，请耐心等待...", 1, 2);
                }
                DataBase pGDataBase = pSFeatureCls.GDataBase;
                string pClsName = pSFeatureCls.URL;

                //存储裂隙剖面
                strURL = ComFunClass.GetCrackURL(pSFeatureCls);
                // The crack class is optional. If it fails to open, it is disposed and null is
                // passed on.
                SFeatureCls sFeatCls = new SFeatureCls();
                if (!sFeatCls.Open(strURL))
                {
                    sFeatCls.Dispose();
                    sFeatCls = null;
                }

                // Receives the section class and either the open crack class or null.
                long nValue = pUnitCell.AdjustSection(pSFeatureCls, sFeatCls);

                if (waitDialog != null)
                {
                    waitDialog.SetProgress("剖面平差处理", "剖面平差处理完", 2, 2);
                    // Closed and cleared so the next click creates a new dialog.
                    waitDialog.close();
                    waitDialog = null;
                }
                if (pSFeatureCls != null)
                {
                    // Classes are closed only after the adjustment, then the `UnitCell` is
                    // disposed.
                    pSFeatureCls.Close();
                }
                if (sFeatCls != null)
                {
                    sFeatCls.Close();
                }
                if (pUnitCell != null)
                {
                    pUnitCell.Dispose();
                }
            }
        }

        public string Tooltip
        {
            get { return "剖面平差处理"; }
        }

        #endregion

        #region IPlugin 成员

        /// <summary>
        /// With a null hook nothing subscribes, and `OnClick` returns at once.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            app = hook;
            if (app != null)
            {
                // Without this subscription the command keeps whatever enable state the host gives
                // it by default.
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        #endregion
    }
    //生成单元格
    public class PmToUnitCell : ICommand
    {
        /// <summary>
        /// Last cumulative position reported by the generation callback. It is reset to 0 on each
        /// click so a new run starts from zero.
        /// </summary>
        int lastPos = 0;
        /// <summary>
        /// Created lazily per run, closed and cleared when generation ends.
        /// </summary>
        private RalteTec.PlugUtility.XProgress.WaitDialog waitDialog = null;
        RalteTec.PluginEngine.IApplication app = null;
        RalteTec.Geologic.Map.GMSimpleLayer Activelayer = null;
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return VelvoLor.Properties.Resources.Untils; }
        }

        public string Caption
        {
            get { return "单元格生成"; }
        }

        public string Category
        {
            get { return "数据导入与检查"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "单元格生成"; }
        }

        public string Name
        {
            get { return "单元格生成"; }
        }

        public void OnClick()
        {


            if (app == null)
            {
                return;
            }
            Activelayer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(app, GeomType.eGT3DSection);
            if (Activelayer == null)
            {
                MessageBox.Show("无当前编辑的剖面图层！", "单元格生成", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            if (Activelayer.m_geoType != (int)GMLayerType.Layer3DSectionUnit && !Inter3DPmAdjust.IsSectionUnitModel(Activelayer))
            {
                MessageBox.Show("非单元格剖面图层！", "单元格生成", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;

            }
            if (Activelayer.m_layerURL == null)
            {
                return;
            }
            string strURL = Activelayer.m_layerURL;

            strURL = strURL.ToLower();
            if (!strURL.Contains("gdbp://"))
            {
                MessageBox.Show("数据URL非法！", "单元格生成", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            SFeatureCls pSFeatureCls = new SFeatureCls();
            if (pSFeatureCls.Open(strURL) == false)
            {
                pSFeatureCls.Dispose();
                MessageBox.Show("数据打开失败！", "单元格生成", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
            {
                // The reset must come before the callback is hooked, or the first step would be
                // computed against the previous run.
                lastPos = 0;
                // `Getmsg` is static on `UnitCell`, so it points to whichever instance assigned it
                // last. Here it is replaced with this instance's progress method.
                RalteTec.Geologic.Model.TraitModel.UnitCell.Getmsg = null;
                RalteTec.Geologic.Model.TraitModel.UnitCell.Getmsg = new RalteTec.Geologic.Model.TraitModel.UnitCell.GetMSG(ShowMakeCellInfo);

                UnitCell pUnitCell = new UnitCell();

                // Filled by `MakeUnitCell` through the `ref` arguments.
                int[] pCellID = null;
                int nCelllen = 0;

                if (waitDialog == null)
                {
                    waitDialog = XProgress.CreateWaitDialog();
                }
                if (waitDialog != null)
                {
                    waitDialog.SetProgress("单元格生成", "进行中，请耐心等待...", 1, 2);
                }
                DataBase pGDataBase = pSFeatureCls.GDataBase;
                string pClsName = "td.单元格剖面." + pSFeatureCls.ClsName;
                int pDsID = pSFeatureCls.DsID;

                //确保单元格类型注册成功
                RalteTec.Geologic.Model.ObjCls.BaseFunction.RegisterGeo(pGDataBase, pDsID, (int)GeomType.eGT3DSectionUnit, 0, 0);

                string pClsUrl = pSFeatureCls.URL;
                // The crack class is optional, and null is passed when it cannot be opened.
                string strURL1 = ComFunClass.GetCrackURL(pSFeatureCls);
                SFeatureCls pCrackCls = new SFeatureCls();
                if (!pCrackCls.Open(strURL1))
                {
                    pCrackCls.Dispose();
                    pCrackCls = null;
                }

                // A result of zero or below is treated as failure.
                long nValue = pUnitCell.MakeUnitCell(pSFeatureCls, pCrackCls, pDsID, ref pCellID, ref nCelllen);

                // On failure the message is shown while the wait dialog is still open, then the
                // dialog is closed and the classes and `UnitCell` are released.
                if (nValue <= 0)
                {
                    MessageBox.Show("单元格生成失败！", "单元格生成", MessageBoxButtons.OK, MessageBoxIcon.None);
                    if (waitDialog != null)
                    {
                        waitDialog.close();
                    }
                    waitDialog = null;
                    if (pUnitCell != null)
                    {
                        pUnitCell.Dispose();
                    }
                    if (pSFeatureCls != null)
                    {
                        pSFeatureCls.Close();
                    }
                    if (pCrackCls != null)
                    {
                        pCrackCls.Close();
                    }
                }
                else
                {
                    // On success the classes are closed before the new model is added to the map.
                    if (pSFeatureCls != null)
                    {
                        pSFeatureCls.Close();
                    }
                    if (pCrackCls != null)
                    {
                        pCrackCls.Close();
                    }
                    if (waitDialog != null)
                    {
                        // Shows step 2 of 2 before closing, then clears the dialog.
                        waitDialog.SetProgress("单元格生成", "添加到图层", 2, 2);
                        waitDialog.close();
                        waitDialog = null;
                    }
                    if (pGDataBase != null)
                    {
                        // Adds the model for the dataset ID of the source class to the host
                        // display.
                        RalteTec.G3DMappingBase.GMRunTime.AddModel(app, pDsID, false);
                    }
                    if (waitDialog != null)
                    {
                        waitDialog.SetProgress("单元格生成", "单元格生成完成", 2, 2);
                        waitDialog.close();
                        waitDialog = null;
                    }
                    if (pUnitCell != null)
                    {
                        pUnitCell.Dispose();
                        pUnitCell = null;
                    }
                }

            }
        }

        /// <summary>
        /// Subscription happens only for a non-null host, and `OnClick` returns early without one.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            app = hook;
            if (app != null)
            {
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Same enable rule as the `Inter3DPmAdjust` handler: disabled with no section layer,
        /// enabled for the unit-section layer type, otherwise decided by the model geo type.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            RalteTec.Geologic.Map.GMSimpleLayer Activelayer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(app, GeomType.eGT3DSection);
            if (Activelayer == null)
            {
                app.PluginContainer.PluginEnable(this, false);
            }
            else if (Activelayer.m_geoType == (int)GMLayerType.Layer3DSectionUnit)
            {
                app.PluginContainer.PluginEnable(this, true);
            }
            else
            {
                if (Activelayer != null)
                {
                    if (Activelayer.m_g3dLayer != null)
                    {
                        RalteTec.Geologic.Model.ObjCls.GeoObjCls obj = new RalteTec.Geologic.Model.ObjCls.GeoObjCls();
                        string lyrURL = Activelayer.m_g3dLayer.URL;
                        RalteTec.GeoDataBase.SFeatureCls sFeatCls = new SFeatureCls();
                        if (sFeatCls.Open(lyrURL))
                        {
                            obj.ConnectGDB(sFeatCls.GDataBase);
                            obj.Open(sFeatCls.ClsID);
                            int nGeotype = obj.GetGeoType();
                            if (nGeotype == (int)RalteTec.Geologic.Model.GeologicModelCommon.GeoModelDataType.Section3d_unit)
                            {
                                sFeatCls.Close();
                                sFeatCls.Dispose();
                                sFeatCls = null;

                                // Enabling returns early, skipping the trailing disable.
                                app.PluginContainer.PluginEnable(this, true);
                                return;
                            }
                            obj.Close();
                            sFeatCls.Close();
                        }
                        sFeatCls.Dispose();
                        obj.Dispose();
                    }
                }
                // Reached when the 3D layer is null, the open fails, or the type does not match.
                app.PluginContainer.PluginEnable(this, false);
            }
        }
        //显示生成过程信息的回调函数
        private void ShowMakeCellInfo(int pos, string msg)
        {
            if (waitDialog != null)
            {
                waitDialog.SetProgress("单元格处理", msg, pos - lastPos, 100);
                lastPos = pos;
                waitDialog.Show();
            }
        }

        public string Tooltip
        {
            get { return "单元格生成"; }
        }

        #endregion
    }
}
