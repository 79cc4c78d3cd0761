/*
 * Offers a "paste element" command whose enabled state is recomputed on every application state
 * change. It is enabled only when a model is picked, OperType.Type is at least 1, and at least one
 * picked model's geometry type has an active layer. A click, or a V key event delivered while the
 * command is enabled, constructs a CPasteObjCls with the stored application. OnCreate must run
 * with a non-null hook before anything else does work.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using static RalteTec.G3DMappingBase.XtraEditTreeControl;
using RalteTec.Edit3D.History;

using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Map;

using RalteTec.UI.Controls;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 拷贝模型插件
    /// </summary>
    public class CPaste_Obj_Cmd : ICommand
    {
        /// <summary>
        /// Stays null until OnCreate gets a non-null hook, so OnClick is a no-op before that.
        /// </summary>
        IApplication App;

        #region 重载基类属性 及 方法
        ///<summary>返回单击该命令对应的按钮时显示的图像</summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Png_PasteItem;
            }
        }
        ///<summary>返回菜单项的标题（Caption），即显示给用户看到的菜单项的描述文字。</summary>
        public string Caption
        {
            get
            {
                return "粘贴图元";
            }
        }
        ///<summary>参考 Category 属性描述</summary>
        public string Category
        {
            get
            {
                return "编辑工具";
            }
        }
        ///<summary>用来检查目标按钮应处的状态</summary>
        public bool Checked
        {
            get
            {
                return false;
            }
        }
        ///<summary>某些条件下会让菜单项变灰（而不可用），以免误操作</summary>
        public bool Enabled
        {
            get
            {
                return true;
            }
        }
        /// <summary>当方法出现问题后，返回给主程序的提示文字。</summary>
        public string Message
        {
            get
            {
                return "粘贴图元";
            }
        }
        /// <summary>菜单项的文本描述，即菜单项的名称。</summary>
        public string Name
        {
            get
            {
                return "粘贴图元";
            }
        }
        /// <summary>参考Tooltip属性描述</summary>
        public string Tooltip
        {
            get
            {
                return "粘贴图元";
            }
        }
        /// <summary>用户单击菜单项时，执行的功能代码</summary>
        public void OnClick()
        {
            if (null != App)
            {
                // The new object is not stored; only its construction is triggered here.
                new CPasteObjCls(App);
            }
        }
        ///<summary>用来保存插件的目标对象</summary>
        public void OnCreate(IApplication hook)
        {
            if (null != hook)
            {
                App = hook;
                // From here on, every state change re-evaluates whether this command is enabled.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion

        //状态
        public void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            //状态为拾取到模型时
            bool isEnable = CSelectObjsCls.IsPickMdl();
            // The layer lookup runs only when something is picked, so an empty pick skips it and
            // leaves the command disabled.
            if (isEnable)
            {
                //当编辑状态,
                if (OperType.Type < 1)
                {
                    // Any OperType.Type below 1 disables paste, whatever is picked.
                    isEnable = false;
                }
                else
                {
                    isEnable = HasActiveLayer();
                }
            }
            //设置当前插件
            App.PluginContainer.PluginEnable(this, isEnable);
            // Key presses arrive with a KeyEventArgs as the sender. Pressing V pastes only if the
            // checks above left the command enabled.
            if (isEnable && null != sender && sender is KeyEventArgs)
            {
                KeyEventArgs kvar = sender as KeyEventArgs;
                if (kvar.KeyCode == Keys.V)
                {
                    //执行粘贴
                    OnClick();
                }
            }
        }

        /// <summary>
        /// 拾取到图元时判断粘贴命令能否启用
        /// </summary>
        /// <returns></returns>
        public bool HasActiveLayer()
        {
            //得到选择的三维模型实例
            List<ModelInfo> mdlinfoList = new List<ModelInfo>();
            // Fills the list with the currently picked model instances.
            CSelectObjsCls.GetPickMdl(ref mdlinfoList);

            SceneControl sceneCtrl = (SceneControl)RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL);
            int pos = -1;
            bool ret = false;
            Scene pScene = null;
            G3DLayer layer = null;
            RalteTec.GeoDataBase.SFeatureCls feaCls = null;
            GeomType t = GeomType.Null;
            GMSimpleLayer activeLayer = null;
            List<GeomType> tlist = new List<GeomType>();
            // Models whose scene, layer or feature class cannot be resolved are skipped rather
            // than failing the check.
            foreach (ModelInfo item in mdlinfoList)
            {
                pScene = sceneCtrl.GetScene(item.SddEntity);
                if (null == pScene)
                {
                    continue;
                }
                layer = pScene.GetLayerEx((int)item.LayerIndex);
                if (null == layer)
                {
                    continue;
                }
                feaCls = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
                if (null == feaCls)
                {
                    continue;
                }
                t = feaCls.GeomType;

                // tlist holds geometry types already tried without finding an active layer, so
                // each type is queried at most once. For example, three picked surfaces with no
                // active surface layer cost a single GetActiveLayer call.
                pos = tlist.IndexOf(t);
                if (pos > -1)
                {
                    continue;
                }

                activeLayer = ActiveLayerMng.CreateSingleton(sceneCtrl).GetActiveLayer(App, t, true);
                if (null != activeLayer)
                {
                    ret = true;
                    // The first geometry type with an active layer is enough to enable paste, so
                    // the search stops.
                    break;
                }
                tlist.Add(t);
            }
            //gc
            mdlinfoList = null;
            tlist = null;

            // False when nothing resolvable was picked or no picked type has an active layer.
            return ret;
        }
    }
}
