/*
 * Implements an interactive scene tool that deletes picked features of one geometry type (line,
 * surface or entity) from their feature classes. The constructor finds the scene control and sets
 * up a PickTool whose Picked event feeds Func_Del_Obj. It also hooks the control's double-click,
 * makes itself the active tool, starts, and then sets the operation caption. Func_Del_Obj reduces
 * the picked set to valid models whose layer data is an SFeatureCls of the tool's type. In
 * box-pick mode (toggled with X), or when only one item matches, it deletes all matches in one
 * history block; otherwise DeleteObjsForm lets the user pick one. Stop unhooks the double-click,
 * disposes the picker and resets the caption.
 */
using System;
using System.Collections.Generic;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Map;
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using System.Windows.Forms;
using RalteTec.Edit3DTools;

namespace RalteTec.G3DEditTools.Plugin
{
    public class DeleteObjCls : BasTool
    {
        private IApplication App;
        private SceneControl Ctrl;
        private PickTool PickTool;
        /// <summary>
        /// True while box-pick mode is on. It is toggled by the X key and also decides whether
        /// several matches are deleted directly or offered in the chooser form.
        /// </summary>
        private bool PickUp;
        /// <summary>
        /// Geometry type that a picked item's feature class must have for the item to be deleted.
        /// </summary>
        private GeomType Type;
        /// <summary>
        /// Entry looked up in the plugin container by the OperateStatic type name. When it is null,
        /// no caption is set in the constructor or in Stop.
        /// </summary>
        private IStatic OperStatic = null;

        /// <summary>
        /// Kept so Stop can detach exactly the handler that was attached. It is nulled after
        /// removal, so a repeated Stop does not unhook again.
        /// </summary>
        private MouseEventHandler MouseDoubleEvent = null;  

        public DeleteObjCls(IApplication hook, GeomType type)
        {
            App = hook;

            Ctrl = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);

            Type = type;

            // When no scene control is found, no picker, double-click handler or activation is set
            // up, and Start is not called.
            if (Ctrl != null)
            {
                //选取器
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);

                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                Ctrl.SetActiveTool(this);

                //启动
                this.Start();
            }


            //初始化框选
            PickUp = false;

            // The caption follows the geometry type: line, surface, entity, or a generic element
            // caption for any other type.
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
            if(OperStatic!=null)
            {
                string temp = "";
                switch(Type)
                {
                    case GeomType.geomLine:
                        temp = "删除线";
                        break;
                    case GeomType.geomSurface:
                        temp = "删除面";
                        break;
                    case GeomType.geomEntity:
                        temp = "删除体";
                        break;
                    default:
                        temp = "删除图元";
                        break;
                }
                App.PluginContainer.SetStaticCaption(OperStatic, temp);
            }
        }
        //结果集回调
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Failed picks are ignored; only a successful result set reaches the deletion logic.
            if (e.IsSuccess)
            {
                Func_Del_Obj(e.Sel3DSet);
            }
        }
        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Routes the control's double-click into the tool's own override, which hands it to
            // the picker as a mouse-up.
            this.OnMouseDbClick(sender, e);
        }
        public override void Start()
        {
            //选取器 启动
            PickTool.Start();
            
            //启动窗口命令
            base.Start(); 
        }
        /// <summary>
        /// Each resource is null-checked and cleared after release, so a second Stop skips what is
        /// already gone. Box picking is stopped before the picker itself is stopped and disposed.
        /// </summary>
        public override void Stop()
        {
            if(OperStatic!=null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }
            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            if (PickTool != null)
            {
                PickTool.StopPickUp();
                PickTool.Stop();
                PickTool.Dispose();
                PickTool = null;
            }
          
            base.Stop();
        }

        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Returns 0 once Stop has released the picker. Otherwise, in box-pick mode the event
            // goes to the picker, and outside it to the base tool.
            if (PickTool == null)
                return 0;

            //转入框选模式
            if (PickUp)
                return PickTool.OnMouseUp(sender, e);
            else
                return base.OnMouseUp(sender, e);
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Mouse-down returns 0 and never reaches the base tool.
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Key-down returns 1 without calling the base; keys are handled on key-up.
            return 1;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // X flips box-pick mode. Turning it on starts the picker's box pick with false, and
            // turning it off stops it; the key then still goes to the base handler.
            if (e.KeyCode == Keys.X)
            {
                PickUp = !PickUp;

                if (PickUp)
                    PickTool.StartPickUp(false);
                else
                    PickTool.StopPickUp();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the active tool and returns 0 without calling the base handler.
                Ctrl.SetActiveTool(null);
                return 0;
            }

            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is reset to the default on every move.
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // The double-click is passed to the picker as a mouse-up before the base handler runs.
            PickTool.OnMouseUp(sender, e);

            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// Example: 3 items are picked and 2 are surfaces in a surface tool. With box-pick off the
        /// chooser opens; with it on, both are deleted. With 1 match it is deleted directly, and
        /// with 0 the method returns without acting.
        /// </summary>
        public void Func_Del_Obj(Result3DSet set)
        {
            //找到待删除对象
            int i = 0;
            Result3DItem item = null;
            Scene scene = null;
            G3DLayer g3dLayer = null;
            SFeatureCls podFeaCls = null;



            List<Result3DItem> listTP = new List<Result3DItem>();

            for (i = 0; i < set.Num; i++)
            {
                item = set[i];

                // Invalid models are skipped before their scene and layer are looked up.
                if (!ToolAPI.IsValidModel(item.Info))
                    continue;

                scene = Ctrl.GetScene(item.Info.SddEntity);

                g3dLayer = scene.GetLayerEx((int)item.Info.LayerIndex);

                podFeaCls = g3dLayer.GetData() as SFeatureCls;

                // Items are dropped if their layer data is not an SFeatureCls or its geometry type
                // differs from Type.
                if (podFeaCls != null && podFeaCls.GeomType == Type)
                {
                    listTP.Add(item);
                }
            }

            if (listTP.Count < 1)
            {
                listTP = null;
                return;
            }

            //执行删除
            if (PickUp || listTP.Count == 1)
            {
                // Every deletion in this branch is appended inside a single history Start/End
                // block.
                RalteTec.Edit3D.History.HistorySingle.Initialize(Ctrl);
                RalteTec.Edit3D.History.HistorySingle.Start(this.ToString());

                foreach (Result3DItem temp in listTP)
                {
                    scene = Ctrl.GetScene(temp.Info.SddEntity);
                    g3dLayer = scene.GetLayerEx((int)temp.Info.LayerIndex);

                    // For each item the delete is appended to history first. The feature is then
                    // removed by model ID, and the scene is updated for that layer and model.
                    podFeaCls = g3dLayer.GetData() as SFeatureCls;

                    
                    
                    
                   //缓存操作
                   RalteTec.Edit3D.History.HistorySingle.AppendOperData(podFeaCls, (long)temp.Info.ModelID, OperationType.OperationTypeDelete);

                   
                    //删除对象
                    podFeaCls.Delete((long)temp.Info.ModelID);


                    Ctrl.UpdateScene(scene, (int)temp.Info.LayerIndex, temp.Info.ModelID, RalteTec.Scene3D.ModelOperType.Type_DeletePostoral);

                    if (g3dLayer != null)
                    {
                        // The deleted model ID is also passed to the layer under the
                        // DeleteExpendNode property.
                        g3dLayer.SetPropertyEx(GMSimpleLayer.DeleteExpendNode, temp.Info.ModelID.ToString());
                    }
                }

                RalteTec.Edit3D.History.HistorySingle.End();
            }
            else
            {
                // The form is modal, so disposal happens only after it closes, and disposing it
                // ends its highlight in the scene.
                DeleteObjsForm deleteForm = new DeleteObjsForm(Ctrl, listTP);
                deleteForm.ShowDialog();
                deleteForm.Dispose();
                deleteForm = null;
            }


            listTP = null;
        }
    }
}
