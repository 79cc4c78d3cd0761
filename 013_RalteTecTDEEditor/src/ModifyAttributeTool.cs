/*
 * Provides a pick tool for a 3D scene: left-clicking selects objects, and the selection opens a
 * form for editing their field values. An inner SelectTool is configured in the constructor, and
 * mouse input is forwarded to it. When the inner tool reports a selection, the set is filtered; if
 * anything remains, it flickers and is handed to ModifyFieldValueEx. The form closes when this
 * tool is cancelled or deactivated, or when the application's contents view changes.
 */
using System.Windows.Forms;

namespace RalteTec.TDEEditor
{
    using RalteTec.GeoMap;
    using RalteTec.PluginEngine;
    using RalteTec.Scene3D;
    class ModifyAttributeTool : BasTool
    {
        SceneControl sceneCtrl;
        RalteTec.Scene3D.SelectTool selectTool;
		private IApplication app;
        public ModifyAttributeTool(IApplication hk,SceneControl control)
        {
			this.app = hk;
            sceneCtrl=control;

            // These options fix what the inner tool picks: the Fillet data type, visible layers
            // only, SelectMode.Add and UnionMode.Intersection.
            SelectOption selectOption=new SelectOption();
            selectOption.DataType = SelectDataType.Fillet;
            selectOption.LayerCtrl = SelectLayerControl.Visible;
            selectOption.SelMode=SelectMode.Add;
            selectOption.UnMode=UnionMode.Intersection;

            selectTool = new SelectTool(sceneCtrl, selectOption);
            // This subscription is the only path from a finished pick to the edit form.
            selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);

			this.Active += new ToolEventHandler( ModifyAttributeTool_Active );
			this.Unactive += new ToolEventHandler( ModifyAttributeTool_Unactive );
			this.Cancel += new ToolEventHandler( ModifyAttributeTool_Cancel );
        }

		private void ModifyAttributeTool_Cancel( object sender, ToolEventArgs e )
		{
			ModifyFieldValueEx.CloseForm( );
		}

		private void ModifyAttributeTool_Unactive( object sender, ToolEventArgs e )
		{
			ModifyFieldValueEx.CloseForm( );
		}

		private void ModifyAttributeTool_Active( object sender, ToolEventArgs e )
		{
			if ( null != this.app )
			{
				// The view-change handler removes itself after it runs once, so it is attached
				// again on each activation.
				this.app.PluginContainer.ContentsViewChangedEvent += PluginContainer_ContentsViewChangedEvent;
			}
		}

		// 视图改变, 关掉修改字段值的窗体
		private void PluginContainer_ContentsViewChangedEvent( RalteTec.PluginEngine.IContentsView contentsView, RalteTec.PluginEngine.IContentsView oldContentsView )
		{
			ModifyFieldValueEx.CloseForm( );
			// The handler detaches itself so that it closes the form for one view change only,
			// until the next activation.
			this.app.PluginContainer.ContentsViewChangedEvent -= PluginContainer_ContentsViewChangedEvent;
		}

        void selectTool_Selected(object sender, RalteTec.Scene3D.Select3DEventArgs e)
        {
            // Filtering runs before counting, so both the count and the form see only the entries
            // that survive the filter.
            CommMethod.FilterSelectSetByModel(e.SelSet, true);

            //<是否选中要素个数>
            if (CommMethod.GetSelectCount(e.SelSet) > 0)
            {
                // The flicker display starts on the scene obtained through CommMethod before the
                // form opens on the same selection set.
                sceneCtrl.StartCustomDisplay(CommMethod.GetScene(sceneCtrl), e.SelSet, CustomDisplayType.Flicker);
                ModifyFieldValueEx.ShowForm(sceneCtrl, e.SelSet);
            }
        }

        public override void Start()
        {
            // The pick cursor is set before the inner tool starts; Stop undoes the steps in
            // reverse order, restoring the default cursor last.
            sceneCtrl.Cursor = MyCursors.Pickup;
            selectTool.Start();
            base.Start();
        }

        public override void Stop()
        {
            selectTool.Stop();
            base.Stop();	
            sceneCtrl.Cursor = Cursors.Default;
        }

        public override int OnContextMenu(int X, int Y)
        {
            // Context menu and key input are not handled here; both always return 0.
            int ret = 0;
            return ret;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int ret = 0;
            return ret;
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int ret = 0;
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button starts a pick in the inner tool; move and up events are
                // forwarded for every button.
                ret = selectTool.OnMouseDown(sender, e);
            }

            if (e.Button == MouseButtons.Right)
            {
                // A right button ends the tool: it stops this tool and the inner one, re-enables
                // scene input, and leaves the scene with no active tool.
                Stop();
                sceneCtrl.EnableInputTool(true);
                sceneCtrl.StopTool();
                sceneCtrl.SetActiveTool(null);
            }

            return ret;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int ret = 0;
            ret = selectTool.OnMouseMove(sender, e);

            return ret;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int ret = 0;

            // The inner tool receives every mouse-up, including a right one, before the
            // right-button teardown below runs.
            ret = selectTool.OnMouseUp(sender, e);

            if (e.Button == MouseButtons.Right)
            {
                Stop();
                sceneCtrl.EnableInputTool(true);
                sceneCtrl.StopTool();
                sceneCtrl.SetActiveTool(null);
            }

            return ret;
        }
    }
}
