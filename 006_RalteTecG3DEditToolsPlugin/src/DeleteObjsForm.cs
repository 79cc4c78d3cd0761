/*
 * Shows a modal chooser for several delete candidates and deletes the one the user confirms. Each
 * candidate is listed by model ID, and the current one is highlighted in the scene through custom
 * display. selObj tracks the highlighted candidate, and a selection change moves the highlight
 * from it to the newly chosen item. OK records the delete in history, removes the feature, updates
 * the scene and closes the form; Cancel only closes it. Disposal ends the custom display.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.Scene3D;
using RalteTec.GeoDataBase;

namespace RalteTec.G3DEditTools.Plugin
{
    public partial class DeleteObjsForm : DevExpress.XtraEditors.XtraForm
    {
        private SceneControl Ctrl;

        /// <summary>
        /// Candidate list in display order; a list-box index is also an index into this list.
        /// </summary>
        private List<Result3DItem> list;

        /// <summary>
        /// Currently highlighted candidate; null until the constructor finishes and again after
        /// disposal.
        /// </summary>
        private Result3DItem selObj;

        public DeleteObjsForm(SceneControl sceCtrl, List<Result3DItem> listT)
        {
            InitializeComponent();

            Ctrl = sceCtrl;

            list = listT;

            for (int i = 0; i < list.Count; i++)
            {
                // Only the model ID is listed, and a selection is mapped back to its item by its
                // position in the list.
                listBox_selset.Items.Add(list[i].Info.ModelID.ToString());
            }

            // The list must not be empty: index 0 is selected and highlighted without a check.
            listBox_selset.SetSelected(0, true);

            //设置定制化显示
            Ctrl.StartCustomDisplay(Ctrl.GetScene(list[0].Info.SddEntity), list[0].Info.LayerIndex, new uint[] { list[0].Info.ModelID }, CustomDisplayType.CS_CUSTOMDISP_SELECTED);

            selObj = list[0];
        }

        protected override void Dispose(bool disposing)
        {
            // Ends custom display on the control, which removes the highlight however the form was
            // closed.
            Ctrl.StopCustomDisplay();
            selObj = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //确定事件
        private void OnOk_Click(object sender, EventArgs e)
        {
            //删除对象
            SFeatureCls podFeaCls = null;

            // The feature class is resolved from the selected item's scene and layer.
            podFeaCls = Ctrl.GetScene(selObj.Info.SddEntity).GetLayerEx((int)selObj.Info.LayerIndex).GetData() as SFeatureCls;
            // The delete is recorded in a history block of its own before the feature is removed.
            RalteTec.Edit3D.History.HistorySingle.Initialize(Ctrl);
            RalteTec.Edit3D.History.HistorySingle.Start(this.ToString());
            RalteTec.Edit3D.History.HistorySingle.AppendOperData(podFeaCls, (long)selObj.Info.ModelID, GeoMap.OperationType.OperationTypeDelete);
            RalteTec.Edit3D.History.HistorySingle.End();
            podFeaCls.Delete((long)selObj.Info.ModelID);

            Ctrl.UpdateScene(Ctrl.GetScene(selObj.Info.SddEntity), (int)selObj.Info.LayerIndex, selObj.Info.ModelID, ModelOperType.Type_DeletePostoral);

            this.Close();
        }

        private void OnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        

        private void listBox_selset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes raised while selObj is still unassigned, such as the one
            // from the constructor's SetSelected call.
            if (selObj == null)
                return;

            // Items are listed in the same order as list, so the selected index identifies the
            // candidate even when two of them share a model ID.
            int selIndex = listBox_selset.SelectedIndex;

            for (int i = 0; i < list.Count;i++ )
            {
                if (i == selIndex)
                {
                    // Reselecting the candidate that is already highlighted, matched by layer and
                    // model ID, leaves the display unchanged.
                    if (list[i].Info.LayerIndex == selObj.Info.LayerIndex && list[i].Info.ModelID == selObj.Info.ModelID)
                    {
                        return;
                    }

                    // The old highlight is stopped for its own scene, layer and model before the
                    // new candidate is highlighted.
                    Ctrl.StopCustomDisplay(Ctrl.GetScene(selObj.Info.SddEntity), selObj.Info.LayerIndex, new uint[] { selObj.Info.ModelID });
             
                   //设置定制化显示
                   Ctrl.StartCustomDisplay(Ctrl.GetScene(list[i].Info.SddEntity), list[i].Info.LayerIndex, new uint[] { list[i].Info.ModelID }, CustomDisplayType.CS_CUSTOMDISP_SELECTED);

                   selObj = list[i];
                   break;
                }

            } 
        }
    }
}
