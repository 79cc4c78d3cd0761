/*
 * Provides four interactive scene tools. Each wraps a SelectTool configured for vector data with
 * Clear/Reset modes and forwards mouse events to it. When a selection succeeds and
 * CommMethod.SingleSelect accepts it, the tool highlights the set with StartCustomDisplay and then
 * acts on it. PickFeature only highlights. PickDelete confirms and deletes the features.
 * MoveModelByPick opens MoveModelForm. RotateModelByPick opens RotateModelForm and can switch to a
 * second mode where a PickTool feeds a centre point to that form. Start sets the pickup cursor and
 * starts the inner tools, Stop reverses this, and a right click (outside RotateModelByPick's point
 * mode) tears the tool down and clears the control's active tool.
 */
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor
{
	/// <summary>
	/// Highlights a single picked vector entity and does nothing else with it; the highlight is
	/// cleared on the next click, on deactivation and on cancel.
	/// </summary>
	class PickFeature : BasTool
	{
		SceneControl control;
		SelectTool selectTool;
		public PickFeature(SceneControl control)
		{
			this.control = control;
			Unactive += new ToolEventHandler(PickFeature_Unactive);
			Cancel += new ToolEventHandler(PickFeature_Cancel);

			// Unlike the other tools here, layer choice is UserSelectVisable rather than
			// AllVisable; the four option values are otherwise identical across all four tools.
			SelectOption option = new SelectOption();
			option.DataType = SelectDataType.Vector;
			option.LayerCtrl = SelectLayerControl.UserSelectVisable;
			option.SelMode = SelectMode.Clear;
			option.UnMode = UnionMode.Reset;

			selectTool = new SelectTool(this.control, option);
			// The Selected event is where the tool does its real work; the mouse overrides only
			// feed the SelectTool.
			selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
		}
		public override void Start()
		{
			control.Cursor = MyCursors.Pickup;
			selectTool.Start();
			base.Start();
		}
		public override void Stop()
		{
			selectTool.Stop();
			base.Stop();
			control.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Context menu and key input are not handled; 0 is returned without any other effect.
		/// </summary>
		public override int OnContextMenu(int X, int Y)
		{
			int ret = 0;
			return ret;
		}
		public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int ret = 0;
			return ret;
		}
		public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;

			// Any existing highlight is removed before every click, so the previous entity is not
			// left highlighted while a new one is selected.
			control.StopCustomDisplay();
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				ret = selectTool.OnMouseDown(sender, e);
			}
			// Right click ends the tool: Stop stops the SelectTool and restores the default
			// cursor, then the control re-enables input, stops its tool and clears the active
			// tool. OnMouseUp repeats the same teardown.
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				Stop();
				control.EnableInputTool(true);
				control.StopTool();
				control.SetActiveTool(null);
			}
			return ret;
		}
		public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
			ret = selectTool.OnMouseMove(sender, e);
			return ret;
		}
		public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
			// The SelectTool receives every button's release, including the right button, before
			// the teardown below runs.
			ret = selectTool.OnMouseUp(sender, e);
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				Stop();
				control.EnableInputTool(true);
				control.StopTool();
				control.SetActiveTool(null);
			}
			return ret;
		}

		void PickFeature_Unactive(object sender, ToolEventArgs e)
		{
			control.StopCustomDisplay();
		}
		void PickFeature_Cancel(object sender, ToolEventArgs e)
		{
			control.StopCustomDisplay();
		}
		/// <summary>
		/// Only a successful selection that SingleSelect accepts gets highlighted; the layer and
		/// feature ID it outputs are not used here, only its boolean result.
		/// </summary>
		void selectTool_Selected(object sender, Select3DEventArgs e)
		{
			if (e.IsSuccess)
			{
				CommMethod.FilterSelectSetByModel(e.SelSet, true);
				G3DLayer layer;
				long featureID;
				if (CommMethod.SingleSelect(e.SelSet, control, true, out layer, out featureID))
				{
					control.StartCustomDisplay(CommMethod.GetScene(control), e.SelSet, CustomDisplayType.Entity);
				}
			}
		}
	}

	/// <summary>
	/// Works like PickFeature over all visible layers, but also clears the highlight when activated
	/// and deletes the accepted entity after the user confirms.
	/// </summary>
	class PickDelete:BasTool
	{
		SceneControl control;
		SelectTool selectTool;

		public PickDelete(SceneControl control)
		{
			this.control = control;

			this.Active += new ToolEventHandler(PickDelete_Active);
			this.Unactive += new ToolEventHandler(PickDelete_Unactive);
			this.Cancel += new ToolEventHandler(PickDelete_Cancel);

			SelectOption option = new SelectOption();
			option.DataType = SelectDataType.Vector;
			option.LayerCtrl = SelectLayerControl.AllVisable;
			option.SelMode = SelectMode.Clear;
			option.UnMode = UnionMode.Reset;

			selectTool = new SelectTool(this.control, option);
			selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
		}
		public override void Start()
		{
			control.Cursor = MyCursors.Pickup;
			selectTool.Start();
			base.Start();
		}
		public override void Stop()
		{
			selectTool.Stop();
			base.Stop();
			control.Cursor = System.Windows.Forms.Cursors.Default;
		}

		public override int OnContextMenu(int X, int Y)
		{
			int ret = 0;
			return ret;
		}
		public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int ret = 0;
			return ret;
		}
		public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;

			control.StopCustomDisplay();
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				ret = selectTool.OnMouseDown(sender, e);
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				Stop();
				control.EnableInputTool(true);
				control.StopTool();
				control.SetActiveTool(null);
			}
			return ret;
		}
		public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
			ret = selectTool.OnMouseMove(sender, e);
			return ret;
		}
		public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
			ret = selectTool.OnMouseUp(sender, e);
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				Stop();
				control.EnableInputTool(true);
				control.StopTool();
				control.SetActiveTool(null);
			}
			return ret;
		}

		/// <summary>
		/// Clears a highlight left over from another tool when this one becomes active.
		/// </summary>
		void PickDelete_Active(object sender, ToolEventArgs e)
		{
			control.StopCustomDisplay();
		}
		void PickDelete_Unactive(object sender, ToolEventArgs e)
		{
			control.StopCustomDisplay();
		}
		void PickDelete_Cancel(object sender, ToolEventArgs e)
		{
			control.StopCustomDisplay();
		}

		void selectTool_Selected(object sender, Select3DEventArgs e)
		{
			if (e.IsSuccess)
			{
				CommMethod.FilterSelectSetByModel(e.SelSet, true);
				G3DLayer layer;
				long featureID;
				if (CommMethod.SingleSelect(e.SelSet, control, true, out layer, out featureID))
				{
					// The entity is highlighted before DeleteSelect shows its confirmation dialog,
					// so the user can see what will be removed.
					control.StartCustomDisplay(CommMethod.GetScene(control), e.SelSet, CustomDisplayType.Entity);

					//删除
					DeleteSelect(e.SelSet);
				}
			}
		}
		/// <summary>
		/// Deletes every ID of every layer item in the set from that layer's vector data and tells
		/// scene 0 to drop each model. Nothing happens when the set is empty or there is no scene.
		/// When the user declines, nothing is deleted but the highlight is still removed.
		/// </summary>
		void DeleteSelect(Select3DSet selset)
		{
			Scene scene = control.GetScene(0);
			if (CommMethod.GetSelectCount(selset) > 0 && scene != null)
			{
				if (XMessageBox.Question(Resources.String_CanNotRecoverSureDel, Resources.String_Prompt) == System.Windows.Forms.DialogResult.OK)
				{
					List<Select3DSetItem> items = selset.Get();
					for (int i = 0; i < items.Count; i++)
					{
						Select3DSetItem item = items[i];
						// Items with no layer or ID list, and layers whose data is not an
						// IVectorCls, are skipped without error.
						if (item != null && item.Layer != null && item.IDList != null)
						{
							//删除几何数据
							IVectorCls cls = item.Layer.GetData() as IVectorCls;
							if (cls != null)
							{
								// The render index is read once per layer and reused for every
								// ID's scene update in that layer.
								int layerIndex = item.Layer.GetLayerRenderIndex();
								List<long> idLst = item.IDList;
								foreach (long id in idLst)
								{
									// Data deletion and scene update run per ID, so with IDs 5 and
									// 9 the sequence is Delete(5), UpdateScene(..., 5, Delete),
									// Delete(9), UpdateScene(..., 9, Delete).
									cls.Delete(id);
									//刷新视图
									control.UpdateScene(scene, layerIndex, (uint)id, ModelOperType.Delete);
								}
							}
						}
					}
				}

				//刷新视图
				control.StopCustomDisplay();
			}
		}
	}

	/// <summary>
	/// Selects one entity, highlights it and opens MoveModelForm on that selection; cancelling
	/// clears the highlight and closes the form.
	/// </summary>
	class MoveModelByPick : BasTool
	{
		SceneControl control;
		SelectTool selectTool;

		public MoveModelByPick(SceneControl control)
		{
			this.control = control;

			this.Cancel += new ToolEventHandler(MoveModelByPick_Cancel);

			SelectOption option = new SelectOption();
			option.DataType = SelectDataType.Vector;
			option.LayerCtrl = SelectLayerControl.AllVisable;
			option.SelMode = SelectMode.Clear;
			option.UnMode = UnionMode.Reset;

			selectTool = new SelectTool(this.control, option);
			selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
		}
		public override void Start()
		{
			control.Cursor = MyCursors.Pickup;
			selectTool.Start();
			base.Start();
		}
		public override void Stop()
		{
			selectTool.Stop();
			base.Stop();
			control.Cursor = System.Windows.Forms.Cursors.Default;
		}

		public override int OnContextMenu(int X, int Y)
		{
			int ret = 0;
			return ret;
		}
		public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int ret = 0;
			return ret;
		}
		public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;

			control.StopCustomDisplay();
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				ret = selectTool.OnMouseDown(sender, e);
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				Stop();
				control.EnableInputTool(true);
				control.StopTool();
				control.SetActiveTool(null);
			}
			return ret;
		}
		public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
			ret = selectTool.OnMouseMove(sender, e);
			return ret;
		}
		public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
			ret = selectTool.OnMouseUp(sender, e);
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				Stop();
				control.EnableInputTool(true);
				control.StopTool();
				control.SetActiveTool(null);
			}
			return ret;
		}

		/// <summary>
		/// Cancel is the only tool event handled here, so only cancellation closes the form from
		/// this class.
		/// </summary>
		void MoveModelByPick_Cancel(object sender, ToolEventArgs e)
		{
			control.StopCustomDisplay();

			MoveModelForm.CloseForm();
		}
		void selectTool_Selected(object sender, Select3DEventArgs e)
		{
			if (e.IsSuccess)
			{
				CommMethod.FilterSelectSetByModel(e.SelSet, true);
				G3DLayer layer;
				long featureID;
				if (CommMethod.SingleSelect(e.SelSet, control, true, out layer, out featureID))
				{
					control.StartCustomDisplay(CommMethod.GetScene(control), e.SelSet, CustomDisplayType.Entity);
					//启动窗体
					MoveModelForm.ShowForm(control, e.SelSet);
				}
			}
		}
	}

	/// <summary>
	/// Has two modes, switched by enablePUDot. In select mode the SelectTool picks the model and
	/// RotateModelForm is opened. Once the form raises EnablePickup, left-button events go to the
	/// PickTool instead, and its result is sent to the form as a centre point.
	/// </summary>
	class RotateModelByPick : BasTool
	{
		SceneControl control;
		SelectTool selectTool;
		PickTool pickTool;
		/// <summary>
		/// Last accepted selection, kept so pickTool_Picked can reopen the form for the same model.
		/// </summary>
		Select3DSet selSet;
        /// <summary>
        /// False means select mode and true means point-pick mode; it is set only by
        /// form_EnablePickup and reset by any right click.
        /// </summary>
        private bool enablePUDot = false;

		public RotateModelByPick(SceneControl control)
		{
			this.control = control;

			this.Cancel += new ToolEventHandler(RotateModelByPick_Cancel);

			SelectOption option = new SelectOption();
			option.DataType = SelectDataType.Vector;
			option.LayerCtrl = SelectLayerControl.AllVisable;
			option.SelMode = SelectMode.Clear;
			option.UnMode = UnionMode.Reset;

			selectTool = new SelectTool(this.control, option);
			selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);

			pickTool = new PickTool(control);
			pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);
		}

		public override void Start()
		{
			control.Cursor = MyCursors.Pickup;
			selectTool.Start();
			// Both inner tools run at once; the enablePUDot checks in the mouse handlers decide
			// which one sees each event.
			pickTool.Start();

			base.Start();
		}
		public override void Stop()
		{
			// Unlike the other tools, Stop here also removes the highlight.
			control.StopCustomDisplay();
			
			selectTool.Stop();
			pickTool.Stop();

			base.Stop();
			control.Cursor = System.Windows.Forms.Cursors.Default;
		}

		public override int OnContextMenu(int X, int Y)
		{
			int ret = 0;
			return ret;
		}
		public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int ret = 0;
			return ret;
		}
		public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
                if (!enablePUDot)
                {
                    ret = selectTool.OnMouseDown(sender, e);
                }
                else
                {
                    ret = pickTool.OnMouseDown(sender, e);
                }
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
                // In point mode a right click only leaves that mode and restores the pickup
                // cursor; the tool stays active. Only in select mode does it tear the tool down.
                if (!enablePUDot)
                {
                    Stop();
                    control.EnableInputTool(true);
                    control.StopTool();
                    control.SetActiveTool(null);
                }
                else
                {
                    control.Cursor = MyCursors.Pickup;
                }

                enablePUDot = false;
			}
			return ret;
		}
		public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
            // Move and release are forwarded only for the left button, so the inner tools never
            // see right-button moves or releases here.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!enablePUDot)
                {
                    ret = selectTool.OnMouseMove(sender, e);
                }
                else
                {
                    ret = pickTool.OnMouseMove(sender, e);
                }
            }
			return ret;
		}
		public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!enablePUDot)
                {
                    ret = selectTool.OnMouseUp(sender, e);
                }
                else
                {
                    ret = pickTool.OnMouseUp(sender, e);
                }
            }
			return ret;
		}
		/// <summary>
		/// Cancel restores the cursor and closes the form; the highlight is removed by Stop, not
		/// here.
		/// </summary>
		void RotateModelByPick_Cancel(object sender, ToolEventArgs e)
		{
			control.Cursor = System.Windows.Forms.Cursors.Default;

			RotateModelForm.CloseForm();
		}

		void selectTool_Selected(object sender, Select3DEventArgs e)
		{
		    if (e.IsSuccess)
			{
				CommMethod.FilterSelectSetByModel(e.SelSet, true);
				G3DLayer layer;
				long featureID;
				if (CommMethod.SingleSelect(e.SelSet, control, true, out layer, out featureID))
				{
                    // A new model is taken only in select mode, so a selection event arriving
                    // during point picking leaves selSet and the form untouched.
                    if (!enablePUDot)
                    {
                        selSet = e.SelSet;
                        control.StartCustomDisplay(CommMethod.GetScene(control), selSet, CustomDisplayType.Entity);

                        //启动窗体
                        RotateModelForm.ShowForm(control, selSet);
                        RotateModelForm form = RotateModelForm.RotateForm;
                        
                        if (form != null)
                        {
                            // Removing before adding keeps a single EnablePickup subscription when
                            // repeated selections return the same form instance.
                            form.EnablePickup -= new EventHandler(form_EnablePickup);
                            form.EnablePickup += new EventHandler(form_EnablePickup);
                        }
                    }
				}
			}
		}

        /// <summary>
        /// Raised by the form to request a centre point; it switches the mouse routing to the
        /// PickTool and shows the dot cursor.
        /// </summary>
        void form_EnablePickup(object sender, EventArgs e)
        {
            control.Cursor = MyCursors.PickupDot;

            enablePUDot = true;
        }
		
        void pickTool_Picked(object sender, Pick3DEventArgs e)
		{
            // A pick is used only if it succeeded, is non-empty, and arrives while point mode is
            // still on.
            if (e.IsSuccess && e.Sel3DSet != null && e.Sel3DSet.Num > 0 && enablePUDot)
            {
                RotateModelForm form = RotateModelForm.RotateForm;
                // If the user closed the form meanwhile, it is reopened for the stored selection
                // so the picked point still has a target.
                if (form == null || form.IsDisposed || form.Disposing)
                {
                    form = RotateModelForm.ShowForm(control, selSet);
                }

                form.UpdateCenterDot(e.Sel3DSet);
            }
		}
	}
}
