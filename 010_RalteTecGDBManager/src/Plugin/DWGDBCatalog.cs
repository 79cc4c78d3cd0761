/*
 * Hosts the GDB catalog control as a dock window that is created at startup and docked left.
 * OnCreate builds the catalog and subscribes to the application's load and closing events. Until
 * that happens the catalog is null, so activation, refresh and destroy calls do nothing. On load,
 * the saved login settings are read into static ConnectDataSource state, and on closing they are
 * written back, so they persist between runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GDBManager.Plugin.General;
using System.Configuration;

namespace RalteTec.GDBManager.Plugin
{
    public class DWGDBCatalog : IDockWindow, IPlugin
    {
        /// <summary>
        /// GDB数据编目类
        /// </summary>
        private GDBCatalog catalog = null;
        internal GDBCatalog Catalog
        {
            get { return catalog; }
        }

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RalteTecCatalog_16; }
        }

        public string Caption
        {
            get { return "GDBCatalog"; }
        }

        /// <summary>
        /// The catalog itself is the hosted control, so this is null before OnCreate runs.
        /// </summary>
        public Control ChildHWND
        {
            get { return catalog; }
        }

        public DockingStyle DefaultDock
        {
            get { return DockingStyle.DockLeft; }
        }

        public bool InitCreate
        {
            get { return true; }
        }

        public string Name
        {
            // ToString is not overridden here, so this yields the namespace-qualified type name.
            get { return this.ToString(); }
        }

        public void OnActive(bool isActive)
        {
            //如何数据库编目停靠且显示，则需要刷新数据库编目
            if (isActive && catalog != null)
                catalog.RefreshDataServerNodes();
        }

        public void OnCreate(IApplication hook)
        {
            IApplication app = hook;//--接收从地图平台IFramework传递的接口实现类
            // With a null hook nothing is subscribed and the catalog stays null.
            if (app != null)
            {
                app.ApplicationLoadedEvent += new ApplicationLoadedHandler(app_ApplicationLoadedEvent);
                app.ApplicationClosingEvent += new ApplicationClosingHandler(app_ApplicationClosingEvent);
                //---加载编目
                catalog = new GDBCatalog(app);
            }
        }

        /// <summary>
        /// 销毁时，先断开再关闭窗口
        /// </summary>
        public void OnDestroy()
        {
            if (catalog != null)
            {
                catalog.DisConnectAndClose();
            }
        }

        /// <summary>
        /// 刷新数据源及相关节点
        /// </summary>
        /// <param name="delSvcs"></param>
        /// <param name="addSvcNames"></param>
        public void RefreshDataServers(List<SvcInfo> delSvcs,List<string> addSvcNames)
        {
            // Forwards the services to remove and the names to add to the catalog.
            if (catalog != null)
                catalog.RefreshDataServers(delSvcs,addSvcNames);
        }

        /// <summary>
        /// 软件启动后
        /// </summary>
        void app_ApplicationLoadedEvent()
        {
            string saveInfo = ConfigurationManager.AppSettings["SaveDataSorceLoginfo"];
            // True only when the setting exists and equals "true" ignoring case, so a missing or
            // other value gives false.
            ConnectDataSource.RememberPswd = (saveInfo != null && saveInfo.ToLower() == "true");
            // Null when the key is absent from the settings.
            ConnectDataSource.ServerLoginfo = ConfigurationManager.AppSettings["DataSourceLoginInfo"];
        }

        /// <summary>
        /// 软件关闭前
        /// </summary>
        /// <param name="args"></param>
        void app_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            // bool.ToString writes "True" or "False", which the case-insensitive check on load
            // accepts.
            GlobalFunctions.SetAppSetting("SaveDataSorceLoginfo", ConnectDataSource.RememberPswd.ToString());
            GlobalFunctions.SetAppSetting("DataSourceLoginInfo", ConnectDataSource.ServerLoginfo);
        }
    }
}
