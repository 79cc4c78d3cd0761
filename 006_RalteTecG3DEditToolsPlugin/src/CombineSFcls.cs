/*
 * Runs a scene tool that, as soon as it is constructed, asks the user for source simple feature
 * classes and a target URL, appends the sources into the target through GeoAppendSFcls, and can
 * then show the target in the 3D scene control. The constructor makes the tool the scene control's
 * active tool, sets the operation status caption if that status item exists, and then runs
 * CombineMdl synchronously. CombineMdl calls AppendDataToCtrl only after a successful append. App
 * and Ctrl are the shared state; Close clears them, and Stop, Dispose and the finalizer all call
 * Close.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;

using RalteTec.G3DMappingBase;
using ArealModel = RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CombineSFcls : BasTool 
    {
        /// <summary>
        /// Host application, used by Stop and AppendDataToCtrl, so it has to stay set until Close
        /// runs.
        /// </summary>
        private IApplication App = null;
        private SceneControl Ctrl = null;

        /// <summary>
        /// Status-bar item found by type name; it can stay null, so every use of it is guarded.
        /// </summary>
        private IStatic OperStatic = null;
        //===========================================================
        public CombineSFcls(IApplication hook)
        {
            this.App = hook;
            // If no scene control is found, the tool is not activated, but the append dialog still
            // runs below.
            this.Ctrl = (SceneControl)RalteTec.G3DMappingBase.GMRunTime.GetMapControl(this.App,
                    RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL);
            //================
            if (this.Ctrl != null)
            {
                this.Ctrl.SetActiveTool(this);
                Start();

            }
            // The lookup key is the full type name of OperateStatic.
            this.App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.
                OperateStatic).ToString(), out this.OperStatic);

            if (OperStatic != null)
            {
                this.App.PluginContainer.SetStaticCaption(this.OperStatic, "简单要素类追加");
            }

            // The whole dialog and append workflow runs inside the constructor, so construction
            // returns only after the user finishes.
            CombineMdl();
        }
        //===========================================================
        private void Close()
        {
            this.App = null;
            this.Ctrl = null;
        }
        ~CombineSFcls()
        {
            Close();
        }
        #region Override From IDispose
        public void Dispose()
        {
            Close();
            base.Dispose();
        }
        #endregion
        //================================================
        #region Override From BasTool
        public override void Start()
        {
            base.Start();
        }

        public override void Stop()
        {
            if (this.OperStatic != null)
            {
                // The caption reset has to come before Close, because Close sets App to null.
                this.App.PluginContainer.SetStaticCaption(this.OperStatic, "无操作");
            };
            //===
            base.Stop();
            Close();
        }
        #endregion
        //=============================================
        //将生成的数据模型添加到视图窗口中
        private void AppendDataToCtrl(string strUrl)
        {
            // The default of 2 covers Line, Region and any geometry type not listed; Model and
            // LineZ use 3, and so does Aux when its geometry is 3D.
            short type = 2;
            SFeatureCls sfcls = new SFeatureCls();
            sfcls.Open(strUrl);
            switch (sfcls.GeomType)
            {
                case GeomType.Line:
                case GeomType.Region:
                    break;
                case GeomType.Model:
                    type=3;
                    break;
                case GeomType.LineZ:
                    type = 3;
                    break;
                case GeomType.Aux:
                    RalteTec.GeoDataBase.RecordSet rstmp = sfcls.SelectAllFeature();
                    // Only the first record is checked, and its dimension decides the type for the
                    // whole Aux class.
                    rstmp.MoveFirst();
                    if (rstmp.Geometry.Dimension == GeometryDimension.GD_3D)
                    {
                        type = 3;
                    }
                    rstmp.Dispose();
                    rstmp = null;
                    break;
            }
            // The feature class is closed before GMRunTime works with the same URL.
            sfcls.Close();
            sfcls.Dispose();
            sfcls = null;
            RalteTec.Geologic.Map.GMLayer gmlayer = RalteTec.G3DMappingBase.GMRunTime.GetGMLayerByURL(App, strUrl);
            // If a layer already shows this URL, it is refreshed instead of being added a second
            // time.
            if (gmlayer == null)
            {
                RalteTec.G3DMappingBase.GMRunTime.AddCommonData(App, strUrl, type, true, CtrlType.GMW_SCENECTRL, 1d, 1d, 1d);
            }
            else
            {
                RalteTec.G3DMappingBase.GMRunTime.UpdateModel(App, strUrl);
            }
        }
        //=============================================
        //简单要素类追加
        private long CombineMdl()
        {
            CombineSFclsParam param = new CombineSFclsParam();
            // On cancel the method returns 0 and reads or changes no data.
            if (param.ShowDialog() != DialogResult.OK)
            {
                param.Dispose();
                param = null;
                return 0;
            }
            bool isAddMainCtrl = false;
            string strMdlURL = "";
            List<string> denlist = null;
            param.getData(out denlist, out strMdlURL, out isAddMainCtrl);
            param.Dispose();
            param = null;

            long iSucess = 0;

            // Any result below 1 counts as failure.
            iSucess = ArealModel.GeoAppendSFcls.AppendSFclsToSFcls(denlist, strMdlURL);

            denlist.Clear();
            denlist = null;
            // Results are 0 for cancelled, -1 for failed and 1 for succeeded.
            if (iSucess < 1)
            {
                MessageBox.Show("简单要素类追加失败！", "提示");
                return -1;
            }
            // The scene is updated only when the dialog's flag is set; the success message is
            // shown either way.
            if (isAddMainCtrl)
            {
                AppendDataToCtrl(strMdlURL);
            }
            MessageBox.Show("简单要素类追加成功！", "提示");

            return 1;
        }
    }
}
