/*
 * Imports field-route data as a plugin command. A click shows the PutInData dialog; on OK it opens
 * the chosen database and converts it to HDF while a wait dialog reports progress. It then copies
 * the resulting layer URLs into a Geo_DataURL passed to BaseGmInfo.SetDataSourceParam and adds
 * each URL through GMRunTime.AddModel. The GeoProgress callback runs progress_ProgressMsg, which
 * shares the interval and dlgWait fields with OnClick, so both are set before the conversion
 * starts. OnCreate supplies the application hook that AddModel receives.
 */
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using System;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.PlugUtility;

namespace VelvoLor
{
    public class CommandPutInData : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        //库插件对应的application对象
        private IApplication hk=null;
        /// <summary>
        /// progress and dlgWait are fields rather than locals because the progress callback reads
        /// dlgWait outside OnClick.
        /// </summary>
        private GeoProgress progress;
        private XProgress.WaitDialog dlgWait;
        /// <summary>
        /// Holds the last cumulative progress value the callback received, so each later value can
        /// be turned into a step.
        /// </summary>
        private int interval;
        public System.Drawing.Bitmap Bitmap { get => VelvoLor.Properties.Resources.PLRData_import; }
        public string Caption { get => "野外路线导入"; }
        public string Category { get => "数据导入与检查"; }
        public bool Checked { get => false; }
        public bool Enabled { get => true; }
        public string Message { get => "野外路线导入"; }
        public string Name { get => "野外路线导入"; }
        public string Tooltip { get => "野外路线导入"; }

        /// <summary>
        /// 点击事件，导入数据，将数据保存到HDF中，并将数据加载到所选文件中
        /// </summary>
        public void OnClick()
        {
            PutInData UC = PutInData.GetForm();
            DialogResult result = UC.ShowDialog();
            // Any result other than OK does nothing, so no database is opened.
            if (result == DialogResult.OK)
            {
                // The flag stays set for the whole import and is cleared just before the form is
                // closed.
                UC.isRuning = true;
                //数据源连接，库中数据的路径，及类型（模型库与文件库载入类型为UNKNOWN）
                DataBase db = DataBase.OpenByURL(UC.DBpath);
                //初始化辅助类
                progress = new GeoProgress();
                progress.ProgressMsg += new GeoProgress.ProgressHandler(progress_ProgressMsg);

                // Reset for each import so the first callback reports its full value instead of a
                // step measured from the previous run.
                interval = 0;

                //创建显示进度条
                dlgWait = XProgress.CreateWaitDialog();

                // geoInfo is passed by ref, so the conversion can change it; every URL copy below
                // reads it afterwards and must stay after this call.
                GeoDataWare.DataSourceToHDF(db, ref UC.geoInfo,progress.GetCallBackFuncPointer());

                //关闭进度条
                XProgress.CloseWaitDialog(ref dlgWait);

                // Each field is filled from one geoInfo entry; only the isoline and
                // elevation-point sources also carry a field index.
                Geo_DataURL dataSource = new Geo_DataURL();  //实例化数据源地址信息                            
                //等值线数据源
                dataSource.geoDem.isoline.strUrl = UC.geoInfo.isoline.Url;
                //等值线字段下标
                dataSource.geoDem.isoline.nFieldIndex = UC.geoInfo.isoline.Index;
                //高程点数据源
                dataSource.geoDem.elevationDot.strUrl = UC.geoInfo.elevationDot.Url;
                //高程点字段下标
                dataSource.geoDem.elevationDot.nFieldIndex = UC.geoInfo.elevationDot.Index;
                //多源空间数据
                dataSource.geoActualMaterial.strGeoLabel = UC.geoInfo.strGeoLabel.Url;
                dataSource.geoActualMaterial.strGeoline = UC.geoInfo.strGeoline.Url;
                dataSource.geoActualMaterial.strGeopoly = UC.geoInfo.strGeopoly.Url;
                //范围线数据源
                dataSource.geoMappingBorder.strGeoBorder = UC.geoInfo.strGeoBorder.Url;
                //野外路线数据源
                dataSource.geoOutsideLine.strAttitude = UC.geoInfo.strAttitude.Url;
                dataSource.geoOutsideLine.strBoundary = UC.geoInfo.strBoundary.Url;
                dataSource.geoOutsideLine.strGPoint = UC.geoInfo.strGPoint.Url;
                dataSource.geoOutsideLine.strRouting= UC.geoInfo.strRouting.Url;
               

                //调用方法保存地址信息到XML
                BaseGmInfo.SetDataSourceParam(dataSource);

                // The same ten URLs recorded above are added one by one, each with false.
                GMRunTime.AddModel(hk, UC.geoInfo.isoline.Url, false);
                GMRunTime.AddModel(hk, UC.geoInfo.elevationDot.Url, false);
                GMRunTime.AddModel(hk, UC.geoInfo.strAttitude.Url, false);
                GMRunTime.AddModel(hk, UC.geoInfo.strBoundary.Url, false);
                GMRunTime.AddModel(hk, UC.geoInfo.strGeoBorder.Url, false);
                GMRunTime.AddModel(hk, UC.geoInfo.strGeoLabel.Url, false);
                GMRunTime.AddModel(hk, UC.geoInfo.strGeoline.Url, false);
                GMRunTime.AddModel(hk, UC.geoInfo.strGeopoly.Url, false);
                GMRunTime.AddModel(hk, UC.geoInfo.strGPoint.Url, false);
                GMRunTime.AddModel(hk,UC.geoInfo.strRouting.Url, false);
               

                // The database is closed and disposed only after every layer has been added.
                if (db != null)
                {
                    db.Close();
                    db.Dispose();
                }

                UC.isRuning = false;
                UC.Close();
                UC.Dispose();
                UC = null;
            }

        }
        /// <summary>
        /// 创建命令时被调用
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            // A null hook leaves hk as it was.
            if (hook != null)
            {
                this.hk = hook;
            }
        }
        /// <summary>
        /// 处理状态改变的事件的基本功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"> 说明参数改变的状态 </param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }
        /// <summary>
        /// 进度显示服务函数
        /// </summary>
        private void progress_ProgressMsg(int CurValue, int MaxValue, string strMsg)
        {
            // Sends the step since the last callback rather than the cumulative value: callbacks
            // of 10 and then 25 send 10 and then 15, while MaxValue is passed unchanged.
            XProgress.SetProgress(dlgWait, "三维地质填图数据源导入", strMsg, CurValue - interval, MaxValue, false);
            interval = CurValue;
        }
    }
}
