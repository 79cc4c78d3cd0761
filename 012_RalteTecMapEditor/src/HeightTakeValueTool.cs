/*
 * Implements a map tool that assigns heights to line features crossed by a line the user draws
 * between two left clicks. The first click stores beginDot, and mouse moves update moveDot and
 * redraw a rubber-band line through DrawMoveLine, which also runs before and after each refresh.
 * The second click finds the layer's features crossing that line and sorts them by where along it
 * they are crossed. After the HeightSetForm dialog returns OK, it writes
 * RvsValueClass.CurrentHeight to each feature, raising it by HeightUp between them. Close sets
 * bIsClose, after which the mouse and context-menu handlers return at once.
 */
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Att;

namespace RalteTec.MapEditor
{
    class HeightTakeValueTool : GISBasTool
    {
        private MapControl mapControl = null;
        private MapLayer maplayer = null;
        /// <summary>
        /// beginDot and moveDot are in layer coordinates. Both null means no line is in progress,
        /// and moveDot stays null until the first move or the second click.
        /// </summary>
        private Dot beginDot = null;
        private Dot moveDot = null;
        private SFeatureCls sfclsline = null;
        private bool bIsClose = false;

        public HeightTakeValueTool(MapControl control,MapLayer ml)
        {
            this.mapControl = control;
            this.maplayer = ml;
            sfclsline = maplayer.GetData() as SFeatureCls;

            this.Active += new ToolEventHandler(IARvsTool_Active);
            this.PreRefresh += new ToolEventHandler(IARvsTool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(IARvsTool_PostRefresh);
        }

        void IARvsTool_PreRefresh(object sender, ToolEventArgs e)
        {
            DrawMoveLine();

        }
        void IARvsTool_PostRefresh(object sender, ToolEventArgs e)
        {
            DrawMoveLine();
        }

        void IARvsTool_Active(object sender, ToolEventArgs e)
        {
          
            this.mapControl.Cursor = System.Windows.Forms.Cursors.Cross;
        }

        public override int SubType
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Draws the rubber line with the XOR editor, so drawing the same line again removes it.
        /// Every change of beginDot or moveDot is therefore bracketed by one call before (erase)
        /// and one after (redraw). The layer's spatial reference is made the source while drawing
        /// and restored afterwards.
        /// </summary>
        private void DrawMoveLine()
        {
            if (beginDot != null && moveDot != null)
            {
                TransParam tp = OperTransformation.SetSourceSRef(mapControl.Transformation, maplayer);
                EditXORDraw EditDraw = new EditXORDraw(mapControl.Display);
                EditDraw.Begin(IntPtr.Zero);
                EditDraw.SetPen(1, 5);
                EditDraw.DrawLine(beginDot, moveDot, false);
                EditDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(tp);
            }
        }
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (bIsClose)
                return 0;

            if (System.Windows.Forms.MouseButtons.Left == e.Button)
            {
                double dx = 0;
                double dy = 0;
                TransParam tp = OperTransformation.SetSourceSRef(this.mapControl.Transformation, maplayer);
                // Converts the click from window to logical coordinates under the layer's
                // reference; a null result falls back to (0, 0).
                Dot wPoint = CoordinateTran.Wp2Lp(this.mapControl.Transformation, null, (double)e.Location.X, (double)e.Location.Y);
                if (wPoint == null)
                    wPoint = new Dot(0, 0);
                dx = wPoint.X;
                dy = wPoint.Y;
                OperTransformation.ResumeSourceSRef(tp);

                if (beginDot == null)
                {
                    beginDot = new Dot();
                    beginDot.X = dx;
                    beginDot.Y = dy;
                }
                else
                {
                    // moveDot is set only by OnMouseMove; a second click with no move between
                    // takes the click point as the end, drawn so the later erase stays paired.
                    if (moveDot == null)
                    {
                        moveDot = new Dot(dx, dy);
                        DrawMoveLine();
                    }
                    Dots dots = new Dots();
                    dots.Append(beginDot);
                    dots.Append(moveDot);
                    GeoVarLine line = new GeoVarLine(dots);

                    // The line's bounding rectangle narrows the query to candidate features, and
                    // Crosses then keeps only those the picked line actually crosses.
                    Rect rect = line.CalRect();


                    List<long> listoid = new List<long>();
                    QueryDef queyef = new QueryDef();
                    queyef.SetRect(rect, SpaQueryMode.SpaQueryRect);
                    queyef.CursorType = SetCursorType.Readonly;
                    RecordSet rcdset = sfclsline.Select(queyef);
                    if (rcdset != null)
                    {
                        rcdset.MoveFirst();
                        while (!rcdset.IsEOF)
                        {
                            if (line.Crosses(rcdset.Geometry))
                                listoid.Add(rcdset.CurrentID);
                            rcdset.MoveNext();
                        }
                        rcdset.Dispose();

                    }
                    // When nothing is crossed, the method returns -1 without clearing the dots, so
                    // the line in progress keeps its start and the next click retries from it.
                    if (listoid.Count == 0)
                        return -1;
                    HeightSetForm frm=new HeightSetForm(sfclsline);
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Bubble sort by GetDistance, ascending, so heights run outward from the
                        // first click: distances of 30, 10 and 20 put the oids in the order 10,
                        // 20, 30. GetDistance is recomputed for each comparison.
                        for (int i = 0; i < listoid.Count - 1; i++)
                        {
                            for (int j = 0; j < listoid.Count - 1 - i; j++)
                            {
                                if (GetDistance(listoid[j]) > GetDistance(listoid[j+1]))
                                {
                                    long xx = listoid[j];
                                    listoid[j] = listoid[j + 1];
                                    listoid[j + 1] = xx;
                                }

                            }
                        }
                        // With CurrentHeight 100, HeightUp 10 and three lines, they receive 100,
                        // 110 and 120. CurrentHeight is left at 120, because the step is skipped
                        // after the last line.
                        for (int i = 0; i < listoid.Count; i++)
                        {
                            Record RecCurrUser = sfclsline.GetAtt(listoid[i]);
                            RecCurrUser.set_FldVal(RvsValueClass.fieldName, RvsValueClass.CurrentHeight);
                            sfclsline.UpdateAtt(listoid[i], RecCurrUser);
                            if (i != listoid.Count - 1)
                                RvsValueClass.CurrentHeight += RvsValueClass.HeightUp;
                        }

                    }
                    frm.Dispose();
                    // Erases the rubber line before the dots are cleared, ready for a new first
                    // click.
                    DrawMoveLine();
                    beginDot = null;
                    moveDot = null;
                

                }
               
           
            }

            this.mapControl.Cursor = System.Windows.Forms.Cursors.Cross;
            return 0;

        }
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (bIsClose)
                return 0;

            if (beginDot != null)
            {
                // Erase at the old position, move the end point, then redraw at the new one.
                DrawMoveLine();

                double dx = 0;
                double dy = 0;
                TransParam tp = OperTransformation.SetSourceSRef(this.mapControl.Transformation, maplayer);
                Dot wPoint = CoordinateTran.Wp2Lp(this.mapControl.Transformation, null, (double)e.Location.X, (double)e.Location.Y);
                if (wPoint == null)
                    wPoint = new Dot(0, 0);
                dx = wPoint.X;
                dy = wPoint.Y;
                OperTransformation.ResumeSourceSRef(tp);

                if (moveDot == null)
                {
                    moveDot = new Dot();
                }
                moveDot.X = dx;
                moveDot.Y = dy;

                DrawMoveLine();
            }
            this.mapControl.Cursor = System.Windows.Forms.Cursors.Cross;
            return 0;
        }

        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (bIsClose)
                return 0;

           
            this.mapControl.Cursor = System.Windows.Forms.Cursors.Cross;

            return 0;
        }

        /// <summary>
        /// A right-click cancels a line in progress: it erases the line and forgets both points.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (bIsClose)
                return 0;
            DrawMoveLine();
            beginDot = null;
            moveDot = null;
            return 0;
        }

        /// <summary>
        /// Walks the segments of the feature's line and returns the distance from beginDot to where
        /// the first crossing segment meets the picked line. If no segment crosses, 100000 is
        /// returned and that feature sorts last. Requires beginDot and moveDot to be set and the
        /// geometry to be a GeoVarLine.
        /// </summary>
        public double GetDistance(long oid)
        {
            double dist=100000;
            GeoVarLine geoline = sfclsline.GetGeometry(oid) as GeoVarLine;
            RalteTec.GeoObjects.Geometry.Dots3D dots3d = geoline.Get3Dots();
            for (int i = 0; i < dots3d.Count - 1; i++)
            {
                double dx = 0;
                double dy = 0;
                if(GisMath.LineCrossCom(beginDot.X,beginDot.Y,moveDot.X,moveDot.Y,dots3d.GetItem(i).X,dots3d.GetItem(i).Y,dots3d.GetItem(i+1).X,dots3d.GetItem(i+1).Y,ref dx,ref dy))
                {
                    dist = GisMath.DistanceOf2Pnt(beginDot.X, beginDot.Y, dx, dy);
                    break;
                }
            }
            return dist;
        }

        /// <summary>
        /// Sets the flag that turns the handlers into no-ops and restores the default cursor.
        /// </summary>
        public void Close()
        {
            bIsClose = true;
            this.mapControl.Cursor = System.Windows.Forms.Cursors.Default;
        
        }

    }
}
