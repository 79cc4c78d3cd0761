/*
 * Interactive tool that builds one line from several traced pieces before saving it. Each left
 * click converts the position to raster-layer coordinates and asks the tracer for dots. Those dots
 * are appended to sketchNodeSave, oriented so they join its current end. Keys add a point at the
 * cursor, remove the last point, discard the sketch or reverse it, and the context menu saves the
 * sketch as one line feature. A rubber-band line runs from the sketch's last dot to dot and is
 * redrawn around each change, while lstRecedePnt keeps removed points for a dashed trail until the
 * next refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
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
    class IARvsTool : GISBasTool
    {
        private MapControl mapControl;        
        private RasterLayer rasterlayer;
        private MapLayer maplayer;
        private GisSketchList sketchlist = new GisSketchList();
        private SketchNode sketchNodeSave;
        private RvsTool rvstool;
        private bool bIsClose;
        /// <summary>
        /// Last cursor position in window pixels, kept so the add-point key can place a point where
        /// the mouse is, since key events carry no position.
        /// </summary>
        private Point m_MousePosition;
        /// <summary>
        /// End of the rubber-band line in raster-layer coordinates, updated on mouse move, on click
        /// and by the add-point key.
        /// </summary>
        private Dot dot = new Dot();
        /// <summary>
        /// Points recorded by the undo-point key, drawn as a dashed trail and emptied after each
        /// refresh.
        /// </summary>
        private List<Dot3D> lstRecedePnt = new List<Dot3D>();

        public IARvsTool(MapControl control, RasterLayer raslayer, MapLayer ml)
        {
            mapControl = control;
            rasterlayer = raslayer;
            maplayer = ml;
            sketchlist.AttachHistory(mapControl.EditHistory);
            sketchNodeSave = sketchlist.CreateNode(NodeType.ntSketch);
            rvstool = new RvsTool(rasterlayer);
            rvstool.SetReduceRadius(RvsValueClass.ReduceRadius);
            rvstool.SetSetp(RvsValueClass.Setp);
            rvstool.SetOpposite(RvsValueClass.SetOpposite);
            // This handler is added to the map control and removed again in Close.
            mapControl.FinishDrawing += new MapControl.FinishDrawingEventHandle(mapControl_FinishDrawing);
            Active += new ToolEventHandler(IARvsTool_Active);
            PreRefresh += new ToolEventHandler(IARvsTool_PreRefresh);
            PostRefresh += new ToolEventHandler(IARvsTool_PostRefresh);
        }

        /// <summary>
        /// Removes the rubber band before the map redraws; PostRefresh draws it again afterwards,
        /// so it survives the repaint.
        /// </summary>
        private void IARvsTool_PreRefresh(object sender, ToolEventArgs e)
        {            
            DrawMoveLine();
        }

        private void IARvsTool_PostRefresh(object sender, ToolEventArgs e)
        {
            DrawMoveLine();
            // Clearing here means the dashed trail lasts only until the next refresh.
            lstRecedePnt.Clear();
        }

        /// <summary>
        /// Repaints the red sketch whenever the map control finishes drawing.
        /// </summary>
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
        /// Draws dashed pixel segments linking the recorded points in the order they were added,
        /// with the last one joined to the sketch's current end. Example: recorded A then B, with
        /// the sketch ending at C, gives A-B and B-C. Draws nothing when no points are recorded or
        /// the sketch has no dot list.
        /// </summary>
        public void DrawRecedePntLine()
        {
            List<Dots3D> dotsList;
            NodeType nodeType;

            sketchNodeSave.GetDots(out dotsList, out nodeType);
            if (lstRecedePnt.Count != 0)
            {
                if (dotsList.Count != 0)
                {
                    TransParam transParam = OperTransformation.SetSourceSRef(mapControl.Transformation, rasterlayer);//设置为在屏坐标
                    
                    Display display = mapControl.Display;
                    display.UnitMode = UnitMode.umPixel;

                    for (int i = 0; i < lstRecedePnt.Count; i++)
                    {
                        double dValX = 0;
                        double dValY = 0;

                        double dValX1 = 0;
                        double dValY1 = 0;

                        Dot lpdot = CoordinateTran.Lp2Dp(mapControl.Transformation, (MapLayer)null, new Dot(lstRecedePnt[i].X, lstRecedePnt[i].Y));
                        if (lpdot == null)
                        {
                            lpdot = new Dot(0, 0);
                        }
                        dValX = lpdot.X;
                        dValY = lpdot.Y;

                        if (i != lstRecedePnt.Count - 1)
                        {
                            Dot lpdot1 = CoordinateTran.Lp2Dp(mapControl.Transformation, (MapLayer)null, new Dot(lstRecedePnt[i + 1].X, lstRecedePnt[i + 1].Y));
                            if (lpdot1 == null)
                            {
                                lpdot1 = new Dot(0, 0);
                            }
                            dValX1 = lpdot1.X;
                            dValY1 = lpdot1.Y;
                        }
                        else
                        {
                            Dot lpdot1 = CoordinateTran.Lp2Dp(mapControl.Transformation, (MapLayer)null, new Dot(dotsList[0].GetItem(dotsList[0].Count-1).X, dotsList[0].GetItem(dotsList[0].Count - 1).Y));
                            if (lpdot1 == null)
                            {
                                lpdot1 = new Dot(0, 0);
                            }
                            dValX1 = lpdot1.X;
                            dValY1 = lpdot1.Y;
                        }
                        Dot ptFrom = new Dot(dValX, dValY);
                        Dot ptTo = new Dot(dValX1, dValY1);

                        display.SetPen(1, PenStyle.psVirtual);
                        display.MoveTo(ptFrom);
                        display.LineTo(ptTo);
                    }
                    OperTransformation.ResumeSourceSRef(transParam);
                }
            }
        }

        /// <summary>
        /// Same as DrawSketchNodeLine but with the dashed pen; the cancel key calls it just before
        /// the sketch dots are cleared.
        /// </summary>
        public void DrawSketchNodeWhiteLine()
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
                    if (lpdot == null)
                    {
                        lpdot = new Dot(0, 0);
                    }

                    Dot lpdot1 = CoordinateTran.Lp2Dp(mapControl.Transformation, (MapLayer)null, new Dot(dotsList[0].GetItem(i + 1).X, dotsList[0].GetItem(i + 1).Y));
                    if (lpdot1 == null)
                    {
                        lpdot1 = new Dot(0, 0);
                    }

                    display.SetPen(1, PenStyle.psVirtual);
                    display.MoveTo(lpdot);
                    display.LineTo(lpdot1);                    
                }
                OperTransformation.ResumeSourceSRef(transParam);
            }
        }

        /// <summary>
        /// Draws the first dot list of the sketch as solid red segments between consecutive dots; a
        /// sketch with one dot draws nothing.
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


        /// <summary>
        /// Draws the rubber band from the sketch's last dot to dot with the mapping-mode pen, and
        /// only when the sketch has a dot list. Callers draw it once before changing the sketch or
        /// dot and again after, so the first call takes away the old band and the second shows the
        /// new one.
        /// </summary>
        private void DrawMoveLine()
        {
            List<Dots3D> dotsList;
            NodeType nodeType;

            sketchNodeSave.GetDots(out dotsList, out nodeType);
            if (dotsList.Count != 0)
            {
                TransParam transParam = OperTransformation.SetSourceSRef(mapControl.Transformation, rasterlayer);//设置为在屏坐标

                EditXORDraw EditDraw = new EditXORDraw(mapControl.Display);//定义EditXORDraw类
                EditDraw.Begin((IntPtr)0);
                EditDraw.SetPen(1, PenStyle.psMappingMode);
                EditDraw.DrawLine(new Dot(dotsList[0].GetItem(dotsList[0].Count-1).X, dotsList[0].GetItem(dotsList[0].Count - 1).Y), dot, false);
                EditDraw.EndNoBlt();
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
                double x = 0;
                double y = 0;
                // Converts the click from window pixels under the raster layer's source reference,
                // which is restored right after; a click that cannot be converted becomes (0, 0).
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
                // The tracer returns its result as a new sketch node; only that node's first dot
                // list is used below.
                rvstool.GetRvsDots(x, y, out inputNode);

                List<Dots3D> dotsListTemp = new List<Dots3D>();
                List<Dots3D> dotsListTemp1 = new List<Dots3D>();
                NodeType nodeTypeTemp;
                inputNode.GetDots(out dotsListTemp1, out nodeTypeTemp);

                NodeType nodeTypeTemp1;
                sketchNodeSave.GetDots(out dotsListTemp, out nodeTypeTemp1);

                // Nothing was traced, so the sketch and the rubber band stay unchanged.
                if (dotsListTemp1.Count == 0)
                {                    
                    return 0;
                }

                DrawMoveLine();

                // The rubber band now ends at the click point itself, not at the traced piece's
                // last dot.
                dot.X = x;
                dot.Y = y;

                //追加点的时候，如果是多根线，需要按照距离最近的方式来追加到同一根线中
                if (dotsListTemp.Count == 0)
                {
                    // Empty sketch: the piece is oriented so that its end nearest the click
                    // becomes the sketch's end. Squared distances keep the same order as true
                    // ones, and the click's Z is 0. Example: traced (0,0)-(10,0) with a click at
                    // (1,0) gives dd1 = 1 and dd2 = 81, so the piece is appended reversed and ends
                    // at (0,0). Equal distances keep the traced order.
                    Dot3D eight = new Dot3D(x, y, 0);
                    Dot3D first = dotsListTemp1[0].GetItem(0);
                    Dot3D last = dotsListTemp1[0].GetItem(dotsListTemp1[0].Count - 1);
                    double dd1 = (first.X - eight.X) * (first.X - eight.X) + (first.Y - eight.Y) * (first.Y - eight.Y) + (first.Z - eight.Z) * (first.Z - eight.Z);
                    double dd2 = (last.X - eight.X) * (last.X - eight.X) + (last.Y - eight.Y) * (last.Y - eight.Y) + (last.Z - eight.Z) * (last.Z - eight.Z);
                    if (dd1 >= dd2)
                    {
                        for (int i = 0; i < dotsListTemp1[0].Count; i++)
                        {
                            sketchNodeSave.AppendDot(dotsListTemp1[0].GetItem(i));
                        }
                    }
                    else
                    {
                        for (int i = dotsListTemp1[0].Count - 1; i >= 0; i--)
                        {
                            sketchNodeSave.AppendDot(dotsListTemp1[0].GetItem(i));
                        }
                    }
                }
                else
                {
                    // Existing sketch: the piece is appended starting from whichever of its ends
                    // is nearer the sketch's last dot, so the line continues without jumping back.
                    // Example: a sketch ending at (5,5) and a piece (6,5)-(20,5) give dd1 = 1 and
                    // dd2 = 225, so the piece is appended in order; ties also keep the order.
                    Dot3D first = dotsListTemp[0].GetItem(dotsListTemp[0].Count - 1);
                    Dot3D nearstart = dotsListTemp1[0].GetItem(0);
                    Dot3D nearend = dotsListTemp1[0].GetItem(dotsListTemp1[0].Count - 1);
                    double dd1 = (nearstart.X - first.X) * (nearstart.X - first.X) + (nearstart.Y - first.Y) * (nearstart.Y - first.Y) + (nearstart.Z - first.Z) * (nearstart.Z - first.Z);
                    double dd2 = (nearend.X - first.X) * (nearend.X - first.X) + (nearend.Y - first.Y) * (nearend.Y - first.Y) + (nearend.Z - first.Z) * (nearend.Z - first.Z);
                    if (dd1 <= dd2)
                    {
                        for (int i = 0; i < dotsListTemp1[0].Count; i++)
                        {
                            sketchNodeSave.AppendDot(dotsListTemp1[0].GetItem(i));
                        }
                    }
                    else
                    {
                        for (int i = dotsListTemp1[0].Count - 1; i >= 0; i--)
                        {
                            sketchNodeSave.AppendDot(dotsListTemp1[0].GetItem(i));
                        }
                    }
                }
                mapControl.Display.Begin();
                DrawSketchNodeLine();
                mapControl.Display.End();

                DrawMoveLine();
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

            // The position is stored even while no sketch exists, so the add-point key also works
            // for the first point.
            m_MousePosition = e.Location;


            // Erase the band at the old end, move dot to the cursor in raster-layer coordinates,
            // then draw the band at the new end.
            if (DrawFlag())
            {
                DrawMoveLine();

                TransParam transParam = OperTransformation.SetSourceSRef(mapControl.Transformation, rasterlayer);//设置为在屏坐标
                Dot lpdot = CoordinateTran.Wp2Lp(mapControl.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
                if (lpdot == null)
                {
                    lpdot = new Dot(0, 0);
                }
                OperTransformation.ResumeSourceSRef(transParam);

                dot.X = lpdot.X;
                dot.Y = lpdot.Y;

                DrawMoveLine();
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
            int retValue = 0;
            // With no sketch, nothing is saved and 0 is returned. Otherwise the whole sketch is
            // saved as one line with the default line info, and 1 is returned.
            if (DrawFlag())
            {
                mapControl.EditHistory.Start(this.ToString());
                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                long[] FID = null;

                LinInfo linInfo = new LinInfo();
                mapControl.GisEnvironment.GetDefGeomInfo(linInfo, null);

                sketchlist.SaveTo(maplayer, linInfo, null, out FID);

                // The sketch is emptied before the field dialog opens; the edit step ends only
                // after the dialog closes.
                sketchNodeSave.ClearDots();
                mapControl.TryRefresh();
                if (RvsValueClass.setFields)
                {
                    SelectSet selSet = new SelectSet();
                    List<long> list = new List<long>();
                    // The first returned feature ID is taken as the saved line.
                    list.Add(FID[0]);
                    selSet.Append(maplayer, list);

                    ModifyFieldValue fieldModify = new ModifyFieldValue(mapControl, selSet);
                    fieldModify.ShowDialog();
                }

                mapControl.EditHistory.End();
                retValue = 1;
            }            
            return retValue;
        }

        /// <summary>
        /// 当地物是点、线、面时，回车捕捉当前鼠标点，为捕捉自动化功能而设计
        /// 是否可以撤消上一点 Esc撤消上一点
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            if (bIsClose)
            {
                return 0;
            }

            HotKeyHelp keyHelp = new HotKeyHelp(mapControl.HotKeyManage);   

            // Adds the stored mouse position as a plain point with Z 0, without tracing, and moves
            // the rubber band to it.
            if (keyHelp.IsHotKey(keyHelp.InputEditGroup.AddPnt, e))
            {
                double x = 0;
                double y = 0;
                TransParam transParam = OperTransformation.SetSourceSRef(mapControl.Transformation, rasterlayer);//设置为在屏坐标
                Dot lpdot = CoordinateTran.Wp2Lp(mapControl.Transformation, (MapLayer)null, m_MousePosition.X, m_MousePosition.Y);
                if (lpdot == null)
                {
                    lpdot = new Dot(0, 0);
                }
                x = lpdot.X;
                y = lpdot.Y;
                
                OperTransformation.ResumeSourceSRef(transParam);

                DrawMoveLine();
                sketchNodeSave.AppendDot(new Dot3D(x, y, 0));

                dot.X = x;
                dot.Y = y;

                mapControl.Display.Begin();
                DrawSketchNodeLine();
                mapControl.Display.End();

                DrawMoveLine();
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.RecedePnt, e))
            {
                List<Dots3D> dotsList;
                NodeType nodeType;

                // The last sketch index is passed as both arguments to DeleteDot, and the dashed
                // trail is then drawn from the recorded points up to the sketch's current end.
                sketchNodeSave.GetDots(out dotsList, out nodeType);
                if (dotsList.Count != 0)
                {
                    DrawMoveLine();
                    sketchNodeSave.DeleteDot(dotsList[0].Count - 1, dotsList[0].Count - 1);
                
                    lstRecedePnt.Add(dotsList[0].GetItem(dotsList[0].Count - 1));
                    mapControl.Display.Begin();
                    DrawSketchNodeLine();
                    DrawRecedePntLine();
    
                    mapControl.Display.End();
                    DrawMoveLine();
                }                
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.Cancel, e))
            {
                // Cancel discards all sketch dots without saving; the dashed redraw runs before
                // ClearDots because it reads those dots.
                if (DrawFlag())
                {
                    DrawMoveLine();
                    mapControl.Display.Begin();
                    DrawSketchNodeWhiteLine();
                    mapControl.Display.End();
                    sketchNodeSave.ClearDots();
                }
            }
            else if (keyHelp.IsHotKey(keyHelp.InputEditGroup.InverseInput, e))
            {
                List<Dots3D> dotsList;
                NodeType nodeType;

                // Reverses the sketch so that its first dot becomes the end that the rubber band
                // and later pieces join. Example: A, B, C becomes C, B, A.
                sketchNodeSave.GetDots(out dotsList, out nodeType);
                if (dotsList.Count != 0)
                {
                    DrawMoveLine();
                    List<Dot3D> listPnt = new List<Dot3D>();
                    for (int i = dotsList[0].Count - 1; i >= 0; i--)
                    {
                        listPnt.Add(dotsList[0].GetItem(i));
                    }
                    sketchNodeSave.ClearDots();
                    sketchNodeSave.AppendDots(listPnt);
                    mapControl.Display.Begin();
                    DrawSketchNodeLine();
                    mapControl.Display.End();

                    DrawMoveLine();
                }
            }
            else if (keyHelp.IsHotKey(keyHelp.SnapEditGroup.Option, e))
            {
               
            }

            return 0;
        }
        /// <summary>
        /// True when the sketch holds at least one dot list, that is, while a line is being built.
        /// </summary>
        private bool DrawFlag()
        {
            bool flag = false;
            List<Dots3D> dotsList;
            NodeType nodeType;

            sketchNodeSave.GetDots(out dotsList, out nodeType);
            if (dotsList.Count != 0)
            {
                flag = true;
            }
            return flag;
        }
        /// <summary>
        /// Does nothing when no tracer exists; otherwise releases it, detaches FinishDrawing,
        /// blocks further input, discards unsaved dots and refreshes the map.
        /// </summary>
        public void Close()
        {
            if (rvstool != null)
            {
                rvstool.Close();
                mapControl.FinishDrawing -= new MapControl.FinishDrawingEventHandle(mapControl_FinishDrawing);
                bIsClose = true;
                sketchNodeSave.ClearDots();
                mapControl.TryRefresh();
            }
        }
    }
}
