/*
 * A command that starts the cell-extraction pick mode. OnClick builds a new PickModeUntilCell2
 * with PickSave and keeps it only in this command's field, separate from UnitCellModeSingle. The
 * state-changed handler enables the command when the active GTPoint3 layer, or the geologic object
 * class behind its G3D layer, has geo type 0xBF6 or 0xC2F. It disables the command otherwise.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DSectionEdit.Plugin.UI;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class UnitlSectionSave : RalteTec.PluginEngine.ICommand
    {     
       
        #region ICommand 成员
        //设定控件的图片
        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.SaveMode2;
            }
        }
      
        //功能控件显示的名称
        public string Caption
        {
            get
            {
                return "提取单元格";
            }
        }

        //该功能项在插件管理器的价差类型
        public string Category
        {
            get
            {
                return "剖面编辑";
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
                return "提取单元格";
            }
        }

        //控件名
        public string Name
        {
            get
            {
                return "提取单元格";
            }
        }

        //功能控技在鼠标移动在其上方时的提示信息
        public string Tooltip
        {
            get
            {
                return "提取单元格";
            }
        }

        //在control中的功能设定
        public void OnClick()
        {
            // Each click replaces the field with a new object; the constructor is the only call
            // made on it here.
            pickModeObj = null;
            pickModeObj = new PickModeUntilCell2(app,PickUntilOper.PickSave);       
        }

        //插件加载时的功能挂载
        #endregion

        #region IPlugin 成员

        public void OnCreate(IApplication hook)
        {

            app = hook;
             app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);   
        }

        #endregion
        PickModeUntilCell2 pickModeObj = null;
        private RalteTec.PluginEngine.IApplication app = null;
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Only an active layer whose class is of GTPoint3 geometry is considered; when there
            // is none, the command is disabled.
            RalteTec.Geologic.Map.GMSimpleLayer gmLayer = G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(app, RalteTec.GeoObjects.GeomType.GTPoint3);
            if (gmLayer == null)
            {
                app.PluginContainer.PluginEnable(this, false);
                return;
            }
            else
            {
                // Fast path: the layer itself already reports one of the two accepted geo types.
                if (gmLayer.m_geoType == 0xBF6 || gmLayer.m_geoType == 0xC2F)
                {
                    app.PluginContainer.PluginEnable(this, true);
                    return;
                }
            }
            //判断当前图层是否是三维图形库
            if (gmLayer != null)
            {
                if (gmLayer.m_g3dLayer != null)
                {
                    #region 找到实体模型的ID以判断其是否是地质体模型
                    // Otherwise the type is read from the data: open the feature class at the G3D
                    // layer URL, then open the geologic object class by its ID in the same
                    // database.
                    RalteTec.Geologic.Model.ObjCls.GeoObjCls geoDb = new RalteTec.Geologic.Model.ObjCls.GeoObjCls();
                    string geoDbURL = gmLayer.m_g3dLayer.URL;
                    RalteTec.GeoDataBase.SFeatureCls selectCls = new RalteTec.GeoDataBase.SFeatureCls();
                    // A failed open skips the type check and leads to disable.
                    if (selectCls.Open(geoDbURL))
                    {
                        geoDb.ConnectGDB(selectCls.GDataBase);
                        geoDb.Open(selectCls.ClsID);
                        // The object class is closed and disposed right after its type is read.
                        int objType = geoDb.GetGeoType();
                        geoDb.Close();
                        geoDb.Dispose();
                        //构件属于地质剖面构建
                        if (objType == 0xBF6 || objType == 0xC2F)
                        {
                            // Match: the feature class is released before the command is enabled.
                            selectCls.Close();
                            selectCls.Dispose();
                            selectCls = null;
                            //启用工具修改编辑框中的数据
                            app.PluginContainer.PluginEnable(this, true);
                            return;
                        }
                        // No match: the class is closed and disposed, and control falls through to
                        // disable.
                        selectCls.Close();
                        selectCls.Dispose();
                    }

                    #endregion
                }
            }
            //关闭
            app.PluginContainer.PluginEnable(this, false);
        }
        }
}
