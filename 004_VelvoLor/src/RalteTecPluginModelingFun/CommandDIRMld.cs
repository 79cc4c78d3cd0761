/*
 * Menu command that, when clicked, asks for parameters in a DIR_Model dialog. On OK it builds the
 * model by passing the dialog's strSur, mapDep and mldname to
 * GeoCntMdlApp.GeoMappingStratumEntity_Direct, with a wait dialog shown during the call. OnCreate
 * must run first to store the host application in hk, because the new model is added to that host
 * through GMRunTime.AddModel only when hk is set.
 */
using System.Windows;
using RalteTec.PluginEngine;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.PlugUtility;

namespace RalteTecPluginModelingFun
{
    /// <summary>
    /// 填图化模型对象类
    /// </summary>
    public class CommandDIRMld : ICommand, IPlugin
    {
        /// <summary>
        /// Host application handed over by OnCreate. It stays null until then, and in that case
        /// OnClick still builds the model but does not add it to the host.
        /// </summary>
        private IApplication hk;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                return "CommandDIRMld";
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get
            {
                return "直椎体建模";
            }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// 帮助信息
        /// </summary>
        public string Message
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// 类别属性
        /// </summary>
        public string Category
        {
            get
            {
                return "数据导入与检查";
            }
        }
        /// <summary>
        /// 位图属性
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// 菜单使能属性
        /// </summary>
        public bool Enabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 菜单选中情况属性
        /// </summary>
        public bool Checked
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 菜单单击触发事件
        /// </summary>
        public void OnClick()
        {
            //1.设置产状信息
            DIR_Model datFrm = new DIR_Model();
            // Any result other than OK skips modeling and goes straight to closing and disposing
            // the dialog.
            if (datFrm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //2.显示产状模型
                GeoCntMdlApp pCntMdlApp = new GeoCntMdlApp();
                XProgress.WaitDialog waitDialog = null;
                if (waitDialog == null)
                {
                    waitDialog = XProgress.CreateWaitDialog();
                }
                XProgress.SetProgress(waitDialog, "直推产状模型", "进行中，请耐心等待...", 1, 2, false);
                // The finally block disposes pCntMdlApp and closes the wait dialog whether or not
                // the modeling call throws. If it throws, the exception leaves OnClick, so
                // AddModel and the dialog cleanup below are not reached.
                try
                {
                    pCntMdlApp.GeoMappingStratumEntity_Direct(datFrm.strSur, datFrm.mapDep, datFrm.mldname);
                }
                finally
                {
                    pCntMdlApp.Dispose();
                    if (waitDialog != null)
                    {
                        waitDialog.close();
                        waitDialog = null;
                    }
                }
                // Runs after the wait dialog is closed and registers the model under the same name
                // the dialog passed to the modeling call.
                if (hk != null) GMRunTime.AddModel(hk, datFrm.mldname, false);
            }
            datFrm.Close();
            datFrm.Dispose();
        }
        /// <summary>
        /// OnCreate触发事件
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            this.hk = hook;
        }
    }
}
