/*
 * Runs a one-shot automatic "combine entities by attribute" operation as soon as the tool is
 * constructed. The constructor makes the tool active on the scene control and sets the status
 * caption. It then shows a modal parameter dialog, calls the union routine, and optionally adds or
 * refreshes the output on the map. Stop resets the caption and drops the held references.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalteTec.G3DEditTools.Plugin
{
    using RalteTec.Geologic.Map;
    using RalteTec.Geologic.Model;
    using RalteTec.Scene3D;
    using RalteTec.Edit3DTools;
    using RalteTec.G3DMappingBase;
    using RalteTec.PluginEngine;
    using ArealModel = RalteTec.Geologic.Model.ArealModel;

    public class AutoComEntity :BasTool
    {
        IApplication App = null;
        SceneControl Ctrl = null;
        IStatic OperStatic = null;

        //构造函数
        public AutoComEntity(IApplication hook)
        {
            App = hook;
            // The as-cast yields null when the control is not a SceneControl; the tool is then not
            // activated, but the operation below still runs.
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as RalteTec.Scene3D.SceneControl;

            if (Ctrl != null)
            {
                Ctrl.SetActiveTool(this);
                Start(); 
            }

            // OperStatic stays null when no status entry is registered under this key, so every
            // caption update is guarded.
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "自动合并体");
            }

            // The whole operation, including the dialog and message boxes, finishes before the
            // constructor returns.
            AutoComEnt();
        }

        void Close()
        {
            App = null;
            Ctrl = null;
        }

        ~AutoComEntity()
        {
            Close();
        }

        /// <summary>
        /// Declared with new, so this runs only when called through an AutoComEntity reference, not
        /// through the base type.
        /// </summary>
        public new void Dispose()
        {
            Close();
            base.Dispose();
        }

        public override void Start()
        { 
            base.Start();  
        }

        public override void Stop()
        {
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }

            base.Stop();
            Close(); 
        }

        //-1 "已没有合适的地质体能融合成功！"
        //0 缺参数
        //1 成功
        long AutoComEnt()
        {
            //输入对话框
            AutoCombineEntParam dlg = new AutoCombineEntParam();
            // Cancelling returns 0 without calling the union routine.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                dlg.Dispose();
                dlg = null;
                return 0;
            }
            List<String> url = null;
            string field = "";
            string outurl = "";
            bool isAdd = false;
            dlg.getData(out url, out field, out outurl, out isAdd);
            dlg.Dispose();
            dlg = null;

            long flag = 0;
            flag = ArealModel.GeoUnoinEntityModel.AutoUnionEntByAtt(url, field, outurl);
            url.Clear();
            url = null;
            // Any result below 1, zero included, is reported as failure and returns -1.
            if (flag < 1)
            {
                MessageBox.Show("按属性自动合并体失败！", "提示");
                return -1;
            }
            
            //地质体加到图面上
            if (isAdd)
            {
                // An existing layer for outurl is reloaded rather than added again; otherwise the
                // output is added as region data to the scene control.
                GMLayer layer = GMRunTime.GetGMLayerByURL(App, outurl);
                if (layer == null)
                {
                    GMRunTime.AddCommonData(App, outurl, (short)GLModelType.GLREGION, true, CtrlType.GMW_SCENECTRL);
                }
                else
                {
                    GMRunTime.UpdateModel(App, outurl);
                }
            }
            
            MessageBox.Show("按属性自动合并体成功！", "提示");
            return 1;
        }
    }
}
