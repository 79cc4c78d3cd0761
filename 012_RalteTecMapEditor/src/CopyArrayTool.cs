/*
 * Turns a symbol selection into a grid of copies. A dialog asks for rows, columns, gaps and an
 * angle. The selection is copied once, then pasted and moved into every grid cell except the
 * origin. Mouse input goes to an inner point select tool, whose Selected event starts the copy.
 * Activating the tool first runs the copy on whatever the active map already has selected. All
 * pastes and moves are recorded between one Start and End on the map control's edit history, and
 * DataChanged is raised after each finished array.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.GISControl.IATool;

namespace RalteTec.MapEditor
{
    public class CopyArrayTool : RalteTec.GISControl.GISBasTool
    {
        RalteTec.GISControl.MapControl mapCtrl;
        RalteTec.GeoMap.Transformation trans;

        RalteTec.GISControl.IATool.SelectTool selTool;

        public event DataChangedHandler DataChanged;

        SelectDataType dataType = SelectDataType.Symbol;

        public CopyArrayTool(RalteTec.GISControl.MapControl control, RalteTec.GeoMap.Transformation trans)
        {
            mapCtrl = control;
            this.trans = trans;
            // When no transformation is passed, the map control's own one is used; if both are
            // null, trans stays null.
            if (trans == null && mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }

            this.dataType = RalteTec.GeoMap.SelectDataType.Symbol;
            RalteTec.GeoMap.SelectOption op = new RalteTec.GeoMap.SelectOption();
            op.DataType = this.dataType;
            op.SelMode = SelectMode.SET;
            op.LayerCtrl = SelectLayerControl.ONLY_VISIBLE;
            op.UnMode = UnionMode.Set;

            // Point picks intersect features on visible layers only, and a new pick replaces the
            // previous selection (SET mode, Set union).
            selTool = new SelectTool(control, SelectType.POINT, op, SpaQueryMode.Inter, trans);
            selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);

            this.Active += new ToolEventHandler(SelectData_Active);
            this.Unactive += new ToolEventHandler(SelectData_Unactive);
            this.Cancel += new ToolEventHandler(SelectData_Cancel);
            this.PreRefresh += new ToolEventHandler(SelectData_PreRefresh);
            this.PostRefresh += new ToolEventHandler(SelectData_PostRefresh);
        }

        /// <summary>
        /// Leaves the map untouched when the set is null or empty or the dialog is not confirmed
        /// with OK.
        /// </summary>
        private void CopyArray(RalteTec.GeoMap.SelectSet selSet)
        {
            if (selSet == null)
            {
                return;
            }

            List<SelectSetItem> sel = selSet.Get();
            if (sel == null || sel.Count <= 0)
            {
                return;
            }

            CopyArray dlg = new CopyArray();
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                dlg.Dispose();
                return;
            }

            int row = dlg.Row;
            int col = dlg.Col;
            double rowGap = dlg.RowGap;
            double colGap = dlg.ColGap;
            // The dialog gives degrees; for example, 60 becomes π/3 radians for Cos and Sin below.
            double angle = Math.PI * dlg.Angle / 180;
            dlg.Dispose();

            double x = 0;
            double y = 0;

            List<SelectSetItem> selSetList = new List<SelectSetItem>();
            mapCtrl.EditHistory.Start(this.ToString());
            RalteTec.GeoMap.EditUtility.DataEditOper editOper = new RalteTec.GeoMap.EditUtility.DataEditOper(selSet, mapCtrl.EditHistory);
            // The selection is copied once; each Paste(null) in the loop then creates a fresh set
            // of duplicates from that copy.
            editOper.Copy();

            for (int i = 0; i < row; ++i)
            {
                for (int j = 0; j < col; ++j)
                {
                    // The originals already fill cell (0,0), so 2 rows by 3 columns adds 5 copies,
                    // and 1 by 1 adds none.
                    if (i == 0 && j == 0)
                    {
                        continue;
                    }

                    // Columns step along the angle and rows step straight along y. With colGap 10,
                    // rowGap 5 and 60°, cell (1,2) gives x = 0.5·20 = 10 and y = 5 + 0.866·20 ≈
                    // 22.32.
                    x = Math.Cos(angle) * colGap * j;
                    y = i * rowGap + Math.Sin(angle) * colGap * j;

                    // sel is reused: after the loop it holds the last paste's items, or the
                    // original items if no cell was pasted.
                    sel = editOper.Paste(null);
                    RalteTec.GeoMap.SelectSet selSet1 = new RalteTec.GeoMap.SelectSet();
                    if (sel != null)
                    {
                        foreach (SelectSetItem ssi in sel)
                        {
                            selSet1.Append(ssi.Layer, ssi.IDList);
                            selSetList.Add(ssi);
                        }
                    }

                    RalteTec.GeoMap.EditUtility.DataEditOper editOper1 = new RalteTec.GeoMap.EditUtility.DataEditOper(selSet1, mapCtrl.EditHistory);
                    // Only the items just pasted into selSet1 are moved, by the offset of this
                    // cell.
                    editOper1.Move(new Dot(x, y), true, this.trans);
                }
            }

            // The original selection is cleared so the next pick starts from an empty set.
            selSet.Clear();
            mapCtrl.EndFlash();
            mapCtrl.EditHistory.End();
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
            // When TryRefresh returns zero or less, the last pasted elements are drawn in XOR move
            // mode and the select tool redraws its own marks.
            if (mapCtrl.TryRefresh() <= 0)
            {
                foreach (SelectSetItem ssi in sel ?? new List<SelectSetItem>())
                {
                    if (ssi.Layer != null && ssi.IDList != null)
                    {
                        // The source spatial reference is switched to this layer's for drawing and
                        // restored after its ids are drawn.
                        TransParam sourceTP = OperTransformation.SetSourceSRef(this.trans, ssi.Layer);
                        foreach (long id in ssi.IDList)
                        {
                            int intId = (int)id;
                            RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(mapCtrl.Display, ssi.Layer, intId, RalteTec.GeoMap.EditUtility.EditDrawMode.EditXORMode_Move, true);
                        }
                        OperTransformation.ResumeSourceSRef(sourceTP);
                    }
                }
                this.selTool.PostRefresh();
            }
        }



        /// <summary>
        /// Runs the array once on the existing selection, then starts picking and flashes what is
        /// selected.
        /// </summary>
        void SelectData_Active(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            this.mapCtrl.EndFlash();
            if (mapCtrl != null && mapCtrl.ActiveMap != null)
            {
                CopyArray(mapCtrl.ActiveMap.GetSelectSet());
            }
            this.selTool.Start();  //激活选择工具
            mapCtrl.FlashSelectSet();
        }

        /// <summary>
        /// Pause and Cancel are forwarded so the inner select tool follows this tool's state.
        /// </summary>
        void SelectData_Unactive(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            this.selTool.Pause();
        }
        void SelectData_Cancel(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            this.selTool.Cancel();
        }
        void SelectData_PreRefresh(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
        }
        void SelectData_PostRefresh(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            this.selTool.PostRefresh();
        }



        /// <summary>
        /// Area selections go straight to the copy. A point pick continues only when
        /// CommMethods.SingleSelect returns true; its layer and id outputs are not used here.
        /// </summary>
        void selTool_Selected(object sender, RalteTec.GISControl.IATool.SelectEventArgs e)
        {
            if (!e.IsPoint)
            {
                this.mapCtrl.EndFlash();
                this.mapCtrl.FlashSelectSet();
                CopyArray(e.SelSet);
            }
            else
            {
                RalteTec.GeoMap.MapLayer layer;
                long id = -1;

                if (CommMethods.SingleSelect(e.SelSet, this.mapCtrl, true, out layer, out id))
                {
                    this.mapCtrl.EndFlash();
                    this.mapCtrl.FlashSelectSet();
                    CopyArray(e.SelSet);
                }
            }
        }

        /// <summary>
        /// A left click clears the active map's selection and flash before the select tool sees the
        /// click.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (mapCtrl != null && mapCtrl.ActiveMap != null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    mapCtrl.ActiveMap.GetSelectSet().Clear();
                    mapCtrl.EndFlash();
                }
            }

            selTool.OnMouseDown(sender, e);
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            selTool.OnMouseMove(sender, e);
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            selTool.OnMouseUp(sender, e);
            return 0;
        }

        /// <summary>
        /// Context menu, keys, double click and wheel are ignored, each returning 0.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Reports the selection data type, which the constructor sets to Symbol.
        /// </summary>
        public override int SubType
        {
            get { return (int)this.dataType; }
        }

    }
}
