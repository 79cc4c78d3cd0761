/*
 * Interactive tool that turns each left click on the raster into a saved line feature. The click
 * is converted to raster-layer coordinates, and the tracer returns corner, mid-edge or outer-edge
 * dots depending on the type given at construction. Those dots are appended to the shared sketch
 * node, drawn in red, saved to the target layer inside one edit-history step, and then cleared.
 * Right clicks only count up flag, which decides the context-menu return value. After Close, every
 * mouse and menu handler returns 0 without acting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap.EditUtility;


namespace RalteTec.MapEditor
{
    class IARvsEdgeTool : GISBasTool
    {
        private MapControl mapControl;
        private RasterLayer rasterlayer;
        private MapLayer maplayer;
        private GisSketchList sketchlist = new GisSketchList();
        /// <summary>
        /// Single node created from sketchlist; dots collect here, and sketchlist.SaveTo writes
        /// them out, so the dots must be appended to this node.
        /// </summary>
        private SketchNode sketchNodeSave;
        private RvsTool rvstool;
        private RvsType rvstype;
        /// <summary>
        /// Counts right clicks since the last left click; it starts at 0 before any click and is
        /// reset to -1 by each left click.
        /// </summary>
        private int flag;
        /// <summary>
        /// Set by Close; once true, every input handler returns 0 immediately.
        /// </summary>
        private bool bIsClose;

        public IARvsEdgeTool(MapControl control, RasterLayer raslayer, MapLayer ml,RvsType type)
        {
            mapControl = control;
            rasterlayer = raslayer;
            maplayer = ml;
            rvstype = type;
            sketchlist.AttachHistory(mapControl.EditHistory);
            sketchNodeSave = sketchlist.CreateNode(NodeType.ntSketch);
            rvstool = new RvsTool(rasterlayer);
            rvstool.SetReduceRadius(RvsValueClass.ReduceRadius);
            rvstool.SetSetp(RvsValueClass.Setp);
            rvstool.SetOpposite(RvsValueClass.SetOpposite);                      
            // FinishDrawing repaints the red sketch after the map redraws; Close removes this
            // handler, which works because C# delegates with the same target and method compare
            // equal.
            mapControl.FinishDrawing += new MapControl.FinishDrawingEventHandle(mapControl_FinishDrawing);
            Active += new ToolEventHandler(IARvsTool_Active);            
        }

        private void mapControl_FinishDrawing(object sender, EventArgs e)
        {            
            DrawSketchNodeLine();
        }

        private void IARvsTool_Active(object sender, ToolEventArgs e)
        {            
            mapControl.Cursor = Cursors.Cross;
        }

        public override int SubType
        {
            get { return ToolSubType.stLine; }
        }

        /// <summary>
        /// Draws the first dot list of the sketch as red pixel segments between consecutive dots,
        /// so N dots give N-1 segments and a single dot draws nothing. The source reference is
        /// switched to the raster layer for the conversions and restored afterwards, so the two
        /// calls must stay paired.
        /// </summary>
        public void DrawSketchNodeLine()
        {
            List<Dots3D> dotsList;
            NodeType nodeType;

            sketchNodeSave.GetDots(out dotsList, out nodeType);
            if (dotsList.Count != 0)
            {
                TransParam transParam = OperTransformation.SetSourceSRef(mapControl.Transformation, rasterlayer);//设置为在屏坐标
               
                Display display = mapControl.Display;
                display.UnitMode = UnitMode.umPixel;

                for (int i = 0; i < dotsList[0].Count - 1; i++)
                {
                    Dot lpdot = CoordinateTran.Lp2Dp(mapControl.Transformation, (MapLayer)null, new Dot(dotsList[0].GetItem(i).X, dotsList[0].GetItem(i).Y));
                    // A point that cannot be converted is drawn at (0, 0) instead of stopping the
                    // loop.
                    if (lpdot == null)
                    {
                        lpdot = new Dot(0, 0);
                    }

                    Dot lpdot1 = CoordinateTran.Lp2Dp(mapControl.Transformation, (MapLayer)null, new Dot(dotsList[0].GetItem(i + 1).X, dotsList[0].GetItem(i + 1).Y));
                    if (lpdot1 == null)
                    {
                        lpdot1 = new Dot(0, 0);
                    }

                    display.SetPen(1, PenStyle.psRed);
                    display.MoveTo(lpdot);
                    display.LineTo(lpdot1);                    
                }
                OperTransformation.ResumeSourceSRef(transParam);
            }
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {            
            if (bIsClose)
            {
                return 0;
            }
            if (MouseButtons.Left == e.Button)
            {
                // Resets the right-click count, so two right clicks are needed after this before
                // the context menu returns 0.
                flag = -1;
                double x = 0;
                double y = 0;
                TransParam transParam = OperTransformation.SetSourceSRef(mapControl.Transformation, rasterlayer);//设置为在屏坐标
                Dot lpdot = CoordinateTran.Wp2Lp(mapControl.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
                if (lpdot == null)
                {
                    lpdot = new Dot(0, 0);
                }
                x = lpdot.X;
                y = lpdot.Y;
                OperTransformation.ResumeSourceSRef(transParam);
                SketchNode inputNode = new SketchNode();
                // Any type other than Conner or Mid falls through to the outer-edge trace.
                if (rvstype == RvsType.Conner)
                {
                    rvstool.GetConnerDots(x, y, out inputNode);
                }
                else if (rvstype == RvsType.Mid)
                {
                    rvstool.GetMidEdgeDots(x, y, out inputNode);
                }
                else
                {
                    rvstool.GetOutEdgeDots(x, y, out inputNode);
                }                

                List<Dots3D> dotsListTemp = new List<Dots3D>();
                List<Dots3D> dotsListTemp1 = new List<Dots3D>();
                NodeType nodeTypeTemp;
                inputNode.GetDots(out dotsListTemp1, out nodeTypeTemp);

                NodeType nodeTypeTemp1;
                sketchNodeSave.GetDots(out dotsListTemp, out nodeTypeTemp1);

                // Nothing was traced at this point, so no edit step is opened and nothing is
                // saved.
                if (dotsListTemp1.Count == 0)
                {
                    return 0;
                }
                // Only the first dot list returned by the tracer is copied into the sketch.
                for (int i = 0; i < dotsListTemp1[0].Count; i++)
                { 
                    sketchNodeSave.AppendDot(dotsListTemp1[0].GetItem(i));
                }
                mapControl.Display.Begin();
                DrawSketchNodeLine();
                mapControl.Display.End();
                // Saving and clearing run between Start and End, so they form one undoable step.
                mapControl.EditHistory.Start(this.ToString());
                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                long[] FID = null;

                LinInfo linInfo = new LinInfo();
                mapControl.GisEnvironment.GetDefGeomInfo(linInfo, null);

                // Because the sketch is cleared after every save, each left click produces its own
                // line feature holding just that click's traced dots, with the default line info.
                sketchlist.SaveTo(maplayer, linInfo, null, out FID);
                if (RvsValueClass.setFields)
                {
                    SelectSet selSet = new SelectSet();
                    List<long> list = new List<long>();
                    // The first returned feature ID is taken as the new line to open in the field
                    // dialog.
                    list.Add(FID[0]);
                    selSet.Append(maplayer, list);

                    ModifyFieldValue fieldModify = new ModifyFieldValue(mapControl, selSet);
                    fieldModify.ShowDialog();
                }

                sketchNodeSave.ClearDots();
                mapControl.TryRefresh();                
                mapControl.EditHistory.End();

            }
            else if (MouseButtons.Right == e.Button)
            {
                flag++;
            }
            mapControl.Cursor = Cursors.Cross;
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {            
            if (bIsClose)
            {
                return 0;
            }
            mapControl.Cursor = Cursors.Cross;

            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (bIsClose)
            {
                return 0;
            }
            mapControl.Cursor = Cursors.Cross;

            return 0;
        }

        public override int OnContextMenu(int X, int Y)
        {
            if (bIsClose)
            {
                return 0;
            }
            int retValue = 1;
            // Example: with flag at -1 after a left click, one right click makes it 0 and the menu
            // returns 1; a second makes it 1 and the menu returns 0.
            if (flag > 0)
            {              
                retValue = 0;
            }
            return retValue;
        }

        /// <summary>
        /// Does nothing when no tracer exists; otherwise releases it, blocks further input,
        /// detaches FinishDrawing, discards unsaved dots and refreshes the map.
        /// </summary>
        public void Close()
        {
            if (rvstool != null)
            {
                rvstool.Close();
                bIsClose = true;
                mapControl.FinishDrawing -= new MapControl.FinishDrawingEventHandle(mapControl_FinishDrawing);
                sketchNodeSave.ClearDots();
                mapControl.TryRefresh();
            }
        }
    }
}
