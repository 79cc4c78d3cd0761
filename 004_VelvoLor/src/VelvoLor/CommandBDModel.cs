/*
 * Runs the field route model build as a plugin command. A BaseDataModel dialog supplies the
 * database path and build settings, GeoDataWare.BulidBaseMdl creates the models while reporting
 * progress into a wait dialog, and the results are then loaded into the 3D view. Loading needs the
 * host application handed in through OnCreate before OnClick; without it the models are built but
 * not added.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTecPluginModelingFun;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.Geologic.Map;
using RalteTec.PlugUtility;
using static RalteTec.PlugUtility.XProgress;
namespace VelvoLor
{
    public class CommandBDModel : ICommand, IPlugin
    {
        /// <summary>
        /// Null until OnCreate receives a non-null hook; a later null hook leaves the earlier one
        /// in place.
        /// </summary>
        private IApplication hk = null;
        private GeoProgress progress = null;
        private WaitDialog dlgWait = null;
        // 定义进度条间隔值
        private int interval = 0;
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Properties.Resources.BDMode; }
        }

        public string Caption
        {
            get { return "野外路线模型生成"; }
        }

        public string Category
        {
            get { return "数据导入与检查";}
        }

        public bool Checked
        {
            get { return false;}
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "野外路线模型生成"; }
        }

        public string Name
        {
            get { return "野外路线模型生成"; }
        }

        public string Tooltip
        {
            get { return "野外路线模型生成"; }
        }

        public void OnClick()
        {
            BaseDataModel model = new BaseDataModel();
            if (model.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataBase db = DataBase.OpenByURL(model.DBpath);
                //记录生成模型的路径，目的为了加载到3D窗口
                List<int> modelPath = new List<int>();
                //初始化进度条的值
                interval = 0;
                // interval was reset to 0 just above, so the first report of this run is measured
                // from zero rather than from a previous run's last value.
                progress = new GeoProgress();
                progress.ProgressMsg += new GeoProgress.ProgressHandler(progress_ProgressMsg);
                dlgWait = XProgress.CreateWaitDialog();
                 // BulidBaseMdl fills modelPath through ref; each entry is later passed to
                 // AddModel after the six fixed layers.
                 RalteTec.Geologic.Model.ArealModel.GeoDataWare.BulidBaseMdl(db, model.geoInfo, model.selBool, model.demInfo, 
                     model.fieldLinInfo, ref modelPath, progress.GetCallBackFuncPointer());
                if (hk != null)
                {
                    RalteTec.G3DMappingBase.GMRunTime.AddModel(hk, model.geoInfo.strAttitude.Url, false);
                    RalteTec.G3DMappingBase.GMRunTime.AddModel(hk, model.geoInfo.strBoundary.Url, false);
                    RalteTec.G3DMappingBase.GMRunTime.AddModel(hk, model.geoInfo.strGeoBorder.Url, false);
                    RalteTec.G3DMappingBase.GMRunTime.AddModel(hk, model.geoInfo.strGeopoly.Url, false);
                    RalteTec.G3DMappingBase.GMRunTime.AddModel(hk, model.geoInfo.strGPoint.Url, false);
                    RalteTec.G3DMappingBase.GMRunTime.AddModel(hk, model.geoInfo.strRouting.Url, false);
                    for (int i = 0; i < modelPath.Count; i++)
                    {
                        RalteTec.G3DMappingBase.GMRunTime.AddModel(hk, modelPath[i], false);
                    }
                }
                // The database is disposed only after the models have been added, and the wait
                // dialog is closed after that.
                db.Dispose();
                if (dlgWait!=null)
                {
                    dlgWait.close();
                    dlgWait = null;
                }
            }
            // Reached on both OK and cancel.
            model.Close();
            model.Dispose();
        }
        private void progress_ProgressMsg(int CurValue, int MaxValue, string strMsg)
        {
            // Passes the rise since the previous report: with CurValue 30 and then 50 and MaxValue
            // 100, the calls receive 30 and then 20.
            XProgress.SetProgress(dlgWait, "野外路线模型生成", strMsg, CurValue - interval, MaxValue, false);
            interval = CurValue;
        }
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
            }
        }

        #endregion
    }
}
