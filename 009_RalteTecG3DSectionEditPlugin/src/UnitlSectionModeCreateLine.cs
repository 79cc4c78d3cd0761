/*
 * First modelling step: builds stratum helper lines. OnClick shows the section edit toolbar,
 * discards any existing shared pick-mode object and creates a fresh one with PickMode. If that
 * object reports no created line, it clears it again. Closing the application hides the toolbar.
 * The state handler disables the command for a missing GTPoint3 layer or a non-matching geo type.
 * It clears the shared object when this command's object reports no line, and otherwise enables
 * the command.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DSectionEdit.Plugin.UI;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class UnitlSectionModeCreateLine : RalteTec.PluginEngine.ICommand
    {     
       
        #region ICommand 成员
        //设定控件的图片
        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.CreateLine;
            }
        }
      
        //功能控件显示的名称
        public string Caption
        {
            get
            {
                return "构建地层辅助线";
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
                return "构建地层辅助线";
            }
        }

        //控件名
        public string Name
        {
            get
            {
                return "构建地层辅助线";
            }
        }

        //功能控技在鼠标移动在其上方时的提示信息
        public string Tooltip
        {
            get
            {
                return "构建地层辅助线";
            }
        }

        //在control中的功能设定
        public void OnClick()
        {
            #region 设置Section工具栏为显示状态
            // The toolbar is looked up by the type-name string of SectionEditToolBar; when it is
            // not registered, the show step is skipped.
            if (app != null)
            {
                IToolBar toolbar = null;
                app.PluginContainer.ToolBars.TryGetValue(typeof(SectionEditToolBar).ToString(),out toolbar);
                if (toolbar != null)
                {
                    app.PluginContainer.PluginVisible(toolbar, true);
                }
            }
            #endregion
            // Clearing first matters because GetSingletion ignores its arguments when an object
            // already exists. Without this, a stale object would be reused instead of a new
            // PickMode one bound to this app.
            UnitCellModeSingle.Clear();
            pickModeObj = null;
            pickModeObj = UnitCellModeSingle.GetSingletion(app,PickUntilOper.PickMode);
            // When the new object has no line yet, the shared slot is emptied. The surface and
            // entity commands then see null and stay disabled.
            if (!pickModeObj.hasCreateLine)
            {
                UnitCellModeSingle.Clear();
            }
            // Re-runs every command's enable logic against the new shared state.
            app.StateManager.OnStateChanged(null, null);
        }

        //插件加载时的功能挂载
        #endregion

        #region IPlugin 成员

        public void OnCreate(IApplication hook)
        {

            app = hook;
             app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
             app.ApplicationClosingEvent+=new ApplicationClosingHandler(app_ApplicationClosingEvent);
   
        }

        /// <summary>
        /// Hides the section edit toolbar when the host closes; a missing toolbar is ignored.
        /// </summary>
        void app_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            if (app != null)
            {
                IToolBar toolbar = null;
                app.PluginContainer.ToolBars.TryGetValue(typeof(SectionEditToolBar).ToString(), out toolbar);
                if (toolbar != null)
                {
                    app.PluginContainer.PluginVisible(toolbar, false);
                }
            }
        }

        #endregion
        PickModeUntilCell2 pickModeObj = null;
        private RalteTec.PluginEngine.IApplication app = null;
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Unlike the sibling commands, there is no fast path on the layer's own geo type; only
            // the type read from the opened class counts.
            RalteTec.Geologic.Map.GMSimpleLayer gmLayer = G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(app, RalteTec.GeoObjects.GeomType.GTPoint3);
            if (gmLayer == null)
            {
                app.PluginContainer.PluginEnable(this, false);
                return;
            }
            //判断当前图层是否是三维图形库
            if (gmLayer != null)
            {
                if (gmLayer.m_g3dLayer != null)
                {
                    #region 找到实体模型的ID以判断其是否是地质体模型
                    RalteTec.Geologic.Model.ObjCls.GeoObjCls geoDb = new RalteTec.Geologic.Model.ObjCls.GeoObjCls();
                    string geoDbURL = gmLayer.m_g3dLayer.URL;
                    RalteTec.GeoDataBase.SFeatureCls selectCls = new RalteTec.GeoDataBase.SFeatureCls();
                    // If m_g3dLayer is null or Open fails, the type check is skipped and control
                    // goes straight to the pick-mode checks below.
                    if (selectCls.Open(geoDbURL))
                    {
                        geoDb.ConnectGDB(selectCls.GDataBase);
                        geoDb.Open(selectCls.ClsID);
                        int objType = geoDb.GetGeoType();
                        //说是一个地质剖面模型库
                        if (objType == 0xBF6 || objType == 0xC2F)
                        {
                             // Match: the command is enabled, but the handler goes on to the
                             // pick-mode checks.
                             selectCls.Close();
                             selectCls.Dispose();
                             selectCls = null;
                             //启用工具修改编辑框中的数据
                             app.PluginContainer.PluginEnable(this, true);
                        }
                        else
                        {
                            // No match: the class is released, the command is disabled and the
                            // handler returns.
                            selectCls.Close();
                            selectCls.Dispose();
                            selectCls = null;
                            app.PluginContainer.PluginEnable(this, false);
                            return;
                        }
                    }

                    #endregion
                }
            }
            //当pickModeObj不为null时
            if (pickModeObj != null)
            {
                // When this command's object reports no line, the shared object is cleared and the
                // handler returns, leaving the enabled state as set earlier.
                if (!pickModeObj.HasCreateLine())
                {
                    UnitCellModeSingle.Clear();   
                    return;
                }
            }
            // Both branches enable, so reaching this point always leaves the command enabled.
            if (UnitCellModeSingle.getObj() == null)
            {
                //启用工具修改编辑框中的数据
                app.PluginContainer.PluginEnable(this, true);
            }
            else
            {
                app.PluginContainer.PluginEnable(this, true);
            }
        }
        }
}
