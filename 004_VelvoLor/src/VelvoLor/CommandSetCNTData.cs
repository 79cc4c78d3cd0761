/*
 * Builds a geological attitude model from a settings dialog and adds the result to the host
 * application. OnClick shows Set_CNT_Data and, on OK, passes the dialog's choices to
 * GeoCntMdlApp.GeoMappingStratumModel along with a GeoProgress callback pointer. Progress raised
 * through ProgressMsg is forwarded to a wait dialog as the change since the previous value, which
 * is tracked in interval. A result code of 1 or more registers the model through the hook kept by
 * OnCreate, and any other code shows a warning.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.PlugUtility;
using RalteTec.GeoDataBase;
namespace VelvoLor
{
    public class CommandSetCNTData : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        GeoProgress progress = null;
        XProgress.WaitDialog dlgWait = null;
        /// <summary>
        /// Holds the last CurValue that was reported, so each progress update passes only the
        /// change since the previous one.
        /// </summary>
        private int interval = 0;

        RalteTec.PluginEngine.IApplication hk = null;

        #region ICommand 成员

        /// <summary>
        /// 获取图标
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return VelvoLor.Properties.Resources.AttMode; }
        }
        /// <summary>
        /// 获取标题
        /// </summary>
        public String Caption
        {
            get { return "野外路线产状推断"; }
        }
        /// <summary>
        /// 获取类
        /// </summary>
        public String Category
        {
            get { return "数据导入与检查"; }
        }
        /// <summary>
        /// 获取命令是否处于被选中状态
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }
        /// <summary>
        /// 获取命令是否可用
        /// </summary>
        public bool Enabled
        {
            get { return true; }
        }
        /// <summary>
        /// 命令的功能
        /// </summary>
        public String Message
        {
            get { return "野外路线产状推断"; }
        }
        /// <summary>
        /// 命令的名称
        /// </summary>
        public String Name
        {
            get { return "野外路线产状推断"; }
        }
        /// <summary>
        /// 命令的提示信息
        /// </summary>
        public String Tooltip
        {
            get { return "野外路线产状推断"; }
        }

        /// <summary>
        /// 点击该按钮后执行该方法
        /// </summary>
        public void OnClick()
        {

            RalteTecPluginModelingFun.Set_CNT_Data frm = new RalteTecPluginModelingFun.Set_CNT_Data();
            if (frm.ShowDialog() == DialogResult.OK)
            {

                GeoMapDepth mapDep = frm.mapDep;
                GeoCndtInfo pCndInfo = frm.pCndInfo;

                GeoCntMdlApp GeoCntMdlApp = new GeoCntMdlApp();

                // Resetting here makes the first callback of each run count from zero, not from
                // where an earlier run stopped.
                interval = 0;
                progress = new GeoProgress();
                progress.ProgressMsg += new GeoProgress.ProgressHandler(progress_ProgressMsg);
                dlgWait = XProgress.CreateWaitDialog();
                XProgress.SetProgress(dlgWait, "产状模型推断", "进行中，请耐心等待...", 0, 2, false);
                // The callback pointer is how the modeling call raises progress_ProgressMsg while
                // it runs.
                int ResultCode = GeoCntMdlApp.GeoMappingStratumModel(frm.strMdlName, mapDep, frm.strReg, frm.strSur, frm.strLin, frm.strAtt, frm.strUrl, frm.strUrl, frm.strUrl, frm.strUrl, frm.pSecMapList, pCndInfo, progress.GetCallBackFuncPointer());
                // The wait dialog is closed on both outcomes, before the result code is checked.
                if (dlgWait != null)
                {
                    dlgWait.close();
                    dlgWait = null;
                }
                // A result of 0 or any negative value counts as failure.
                if (ResultCode >= 1)
                {
                    RalteTec.G3DMappingBase.GMRunTime.AddModel(hk, frm.strMdlName, false);


                }
                else
                {
                    MessageBox.Show("建模失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // The form is closed and disposed whether the dialog returned OK or not.
            frm.Close();
            frm.Dispose();
        }

        private void progress_ProgressMsg(int CurValue, int MaxValue, string strMsg)
        {
            // Example: callbacks with CurValue 3 and then 5 pass 3 and then 2, since interval
            // starts at 0 and then holds 3.
            XProgress.SetProgress(dlgWait, "产状模型推断", strMsg, CurValue - interval, MaxValue, false);
            interval = CurValue;
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // A null hook is ignored, so any hook stored earlier is kept.
            if (hook != null)
                hk = hook;
        }

        #endregion
    }
}
