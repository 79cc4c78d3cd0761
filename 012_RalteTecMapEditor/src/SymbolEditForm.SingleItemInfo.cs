/*
 * Moves the data of one symbol item between the item object and a vertical property grid, and also
 * fetches the info, geometry and attribute record of one map object by its geometry type.
 * DisplaySingleItemInfo fills the grid, and UpdateSingleItemInfo reads one changed value back,
 * stores the item in symbol at its index and sets dirty. In the grid, rows 0 to 3 are always
 * colour mode, pen-width mode, intrinsic colour and intrinsic pen width. Row 4 is a category that
 * DisplaySingleItemInfo builds for the item's type. An update with a negative flag reads row 4's
 * children by position, so it must follow a display of an item of the same type.
 */
using System;
using System.Windows.Forms;

using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;

using Button = DevExpress.XtraEditors.SimpleButton;
using ImageCombo = DevExpress.XtraEditors.ImageComboBoxEdit;
using ImageComboItem = DevExpress.XtraEditors.Controls.ImageComboBoxItem;
using SysComboBox = System.Windows.Forms.ComboBox;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Summary description for SymbolEditForm.
    /// </summary>
    public partial class SymbolEditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Picks the annotation, line or region class by geomType and asks it for the object's
        /// info, geometry and attribute record, in that order.
        /// </summary>
        private void GetSingleItemInfo(GeomType geomType,long oid, out Record rd, out GeomInfo gInfo, out IGeometry geometry)
        {
            // The out values start as null so that a geomType outside the three cases, such as a
            // point type, returns three nulls instead of leaving them unassigned.
            rd =null;
            gInfo = null;
            geometry = null;
            // Each case calls the same three getters on a different class field, so adding a
            // geometry type means adding a case with its own class.
            switch (geomType)
            {
                case GeomType.GeomType_Annotation:
                    gInfo = annCls.GetInfo(oid);
                    geometry = annCls.GetGeometry(oid);
                    rd = annCls.GetAtt(oid);
                    break;
                case GeomType.GeomType_Line:
                    gInfo = linCls.GetInfo(oid);
                    geometry = linCls.GetGeometry(oid);
                    rd = linCls.GetAtt(oid);
                   
                    break;
                case GeomType.GeomType_Region:
                    gInfo = regCls.GetInfo(oid);
                    geometry = regCls.GetGeometry(oid);
                    rd = regCls.GetAtt(oid);

                    break;
            }
        }

        /// <summary>
        /// Shows a symbol item in the grid: first the four fixed rows, then the type-specific
        /// category as row 4, or defaults when symItem is null. bUpdating stays true until the grid
        /// is filled.
        /// </summary>
        private void DisplaySingleItemInfo(SymbolItem symItem)
        {
            bUpdating = true;

            if (symItem != null)
            {
                //颜色模式
                int colorIndex = (int)symItem.ColorUseMode;
                // Point symbols accept only the first two colour modes and other symbols the first
                // four, matching the entries of colorTypeCBEdit. For example, a point symbol with
                // colorIndex 2 leaves row 0 holding whatever it showed before.
                if (   (symbol.GeomType == SymbolGeomType.SymGeomType_Point && colorIndex < 2)
                    || (symbol.GeomType != SymbolGeomType.SymGeomType_Point && colorIndex < 4))
                {
                    // A negative enum value would index before the first combo item, so it is
                    // skipped and row 0 keeps its old value.
                    if (colorIndex >= 0)
                        gridControl.Rows[0].Properties.Value = colorTypeCBEdit.Items[colorIndex];
                }
                //线宽模式
                gridControl.Rows[1].Properties.ReadOnly = false;
                // The pen-width mode maps directly to a penTypeCBEdit entry. Only values 0 to 3
                // are shown, and any other value leaves row 1 unchanged.
                int linewidthIndex = (int)symItem.PenWidthUseMode;
                if(linewidthIndex < 4 && linewidthIndex >= 0)
                {
                     gridControl.Rows[1].Properties.Value = penTypeCBEdit.Items[linewidthIndex];
                }

                //固有颜色
                gridControl.Rows[2].Properties.Value = symItem.IntrinsicClr;
                //固有线宽
                gridControl.Rows[3].Properties.Value = Math.Round(symItem.IntrinsicPenWid / widthScale, 2);

                //都为固有方式或都为非固有方式时，使得对应项不锁定
                if (symItem.ColorUseMode == SymbolItemColorUseMode.CualityUsed_User)
                {
                    // The intrinsic colour can be edited only in the CualityUsed_User colour mode.
                    // Otherwise row 2 only displays the value.
                    gridControl.Rows[2].Properties.ReadOnly = false;
                }
                else
                {
                    gridControl.Rows[2].Properties.ReadOnly = true;
                }
                // The same rule applies to the intrinsic width in row 3, which is keyed on the
                // pen-width mode. The type cases below may still force rows 1 and 3 read-only.
                if (symItem.PenWidthUseMode == SymbolItemPenWidthUseMode.CualityUsed_User)
                {
                    gridControl.Rows[3].Properties.ReadOnly = false;
                }
                else
                {
                    gridControl.Rows[3].Properties.ReadOnly = true;
                }


                //display symbol item info ,begin update datacontrols
                gridControl.BeginUpdate();

                //clear
                while(gridControl.Rows.Count >4)
                      gridControl.Rows.RemoveAt(gridControl.Rows.Count - 1);
                
                // The rows after the first four were removed just above, so the category added
                // here becomes row 4, which UpdateSingleItemInfo reads. A type with no case gets
                // no category.
                switch (symItem.Type)
                {
                    case SymbolItemType.SymbolItem_Ann:
                        AnnSymbolItem annSyItem = symItem as AnnSymbolItem;
                        if (annSyItem != null)
                        {
                            //防止最底层点符号设置为填充符号
                            gridControl.Rows[1].Properties.ReadOnly = true;
                            // Annotations have no pen width, so pen mode and intrinsic width are
                            // locked even if the lines above unlocked them.
                            gridControl.Rows[3].Properties.ReadOnly = true;


                            DevExpress.XtraVerticalGrid.Rows.CategoryRow annCat 
                                 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow(Resources.String_AnnotationInfomation);
                            gridControl.Rows.Add(annCat);

                            // The annotation text is child 0 and the position is child 1.
                            // UpdateSingleItemInfo reads them back in this order.
                            DevExpress.XtraVerticalGrid.Rows.EditorRow nr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            nr.Properties.Caption = Resources.String_AnnotationContents;
                            nr.Properties.Value = annSyItem.Ann;
                            annCat.ChildRows.Add(nr);

                            DevExpress.XtraVerticalGrid.Rows.EditorRow pr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            pr.Properties.Caption = Resources.String_PositionPoint;
                            // A stored coordinate is shown as value * scale / 10000 and written as
                            // "x,y" text. UpdateSingleItemInfo parses this text back with
                            // TransStrToData.
                            pr.Properties.Value = (annSyItem.Position.X * scale / 10000).ToString() + "," + (annSyItem.Position.Y * scale / 10000).ToString();
                            // The row's Tag holds the item's unscaled point next to its scaled
                            // text.
                            pr.Tag = annSyItem.Position;
                            annCat.ChildRows.Add(pr);
                        }
                        break;
                    case SymbolItemType.SymbolItem_Arc:
                        ArcSymbolItem arcSyItem = symItem as ArcSymbolItem;
                        if (arcSyItem != null)
                        {
                            DevExpress.XtraVerticalGrid.Rows.CategoryRow arcCat
                                 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow(Resources.String_ArcInfomation);
                            gridControl.Rows.Add(arcCat);

                            // The arc's children are centre, radius, start angle and end angle, in
                            // that order, and updates read them by these positions.
                            DevExpress.XtraVerticalGrid.Rows.EditorRow cr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            cr.Properties.Caption = Resources.String_CircleCenter; 
                            cr.Properties.Value = (arcSyItem.Center.X * scale / 10000).ToString() + "," + (arcSyItem.Center.Y * scale / 10000).ToString();
                            cr.Tag = arcSyItem.Center;
                            arcCat.ChildRows.Add(cr);
                            DevExpress.XtraVerticalGrid.Rows.EditorRow rr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            rr.Properties.Caption = Resources.String_Radius;
                            // repositoryItemSpinEdit2 is used for scaled lengths such as radius
                            // and font size, while repositoryItemSpinEdit1 is used for angles.
                            rr.Properties.RowEdit = repositoryItemSpinEdit2;
                            rr.Properties.Value = (arcSyItem.Radius * scale / 10000);
                            arcCat.ChildRows.Add(rr);

                            DevExpress.XtraVerticalGrid.Rows.EditorRow sar = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            sar.Properties.Caption = Resources.String_StartAngle;
                            sar.Properties.RowEdit = repositoryItemSpinEdit1;
                            sar.Properties.Value = arcSyItem.BeginAngle.ToString("F4");
                            arcCat.ChildRows.Add(sar);

                            DevExpress.XtraVerticalGrid.Rows.EditorRow ear = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            ear.Properties.Caption = Resources.String_EndAngle;
                            ear.Properties.RowEdit = repositoryItemSpinEdit1;
                            ear.Properties.Value = arcSyItem.EndAngle.ToString("F4");
                            arcCat.ChildRows.Add(ear);
                        }
                        break;
                    case SymbolItemType.SymbolItem_Circle:
                        CircleSymbolItem cicSyItem = symItem as CircleSymbolItem;
                        if (cicSyItem != null)
                        {
                            // Only a filled circle locks the pen-width rows. An outline circle
                            // keeps rows 1 and 3 as the mode checks above left them.
                            if (cicSyItem.IsFill)
                            {
                                gridControl.Rows[1].Properties.ReadOnly = true;
                                gridControl.Rows[3].Properties.ReadOnly = true;
                            }
                            DevExpress.XtraVerticalGrid.Rows.CategoryRow cirCat
                                 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow(Resources.String_CirclrInfomation);
                            gridControl.Rows.Add(cirCat);

                            // The circle's children are centre and radius, the same first two
                            // positions as the arc, so both update branches read them the same
                            // way.
                            DevExpress.XtraVerticalGrid.Rows.EditorRow ccr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            ccr.Properties.Caption = Resources.String_CircleCenter; 
                            ccr.Properties.Value = (cicSyItem.Center.X * scale / 10000).ToString() + "," + (cicSyItem.Center.Y * scale / 10000).ToString();
                            ccr.Tag = cicSyItem.Center;
                            cirCat.ChildRows.Add(ccr);
                            DevExpress.XtraVerticalGrid.Rows.EditorRow crr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            crr.Properties.Caption = Resources.String_Radius;
                            crr.Properties.RowEdit = repositoryItemSpinEdit2;
                            crr.Properties.Value = (cicSyItem.Radius * scale / 10000);
                            cirCat.ChildRows.Add(crr);
                        }
                        break;
                    case SymbolItemType.SymbolItem_Line:
                        PolyLinSymbolItem linSyItem = symItem as PolyLinSymbolItem;
                        if (linSyItem != null)
                        {

                            DevExpress.XtraVerticalGrid.Rows.CategoryRow linCat
                                 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow(Resources.String_SquenceOfPointCoordinate);
                            gridControl.Rows.Add(linCat);

                            // Each vertex becomes a child row captioned with its index, starting
                            // at 0. Updates rebuild the point array from these children in the
                            // same order.
                            SDot[] dots = linSyItem.GetDots();
                            for (int i = 0; i < dots.Length; i++)
                            {
                                SDot dot = dots[i];
                                DevExpress.XtraVerticalGrid.Rows.EditorRow dr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                                dr.Properties.Caption = i.ToString(); ;
                                dr.Properties.Value = (dot.X * scale / 10000).ToString() + "," + (dot.Y * scale / 10000).ToString();
                                dr.Tag = dot;
                                linCat.ChildRows.Add(dr);
                            }
                        }
                        break;
                    case SymbolItemType.SymbolItem_Polygon:
                        PolygonSymbolItem polySyItem = symItem as PolygonSymbolItem;
                        if (polySyItem != null)
                        {
                            //防止最底层点符号设置为填充符号
                            gridControl.Rows[1].Properties.ReadOnly = true;
                            gridControl.Rows[3].Properties.ReadOnly = true;

                            DevExpress.XtraVerticalGrid.Rows.CategoryRow polyCat
                                 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow(Resources.String_SquenceOfPointCoordinate);
                            gridControl.Rows.Add(polyCat);

                            // Polygon vertices are listed like polyline vertices, with the
                            // pen-width rows locked as for annotations.
                            SDot[] dots = polySyItem.GetDots();
                            for (int i = 0; i < dots.Length; i++)
                            {
                                SDot dot = dots[i];
                                DevExpress.XtraVerticalGrid.Rows.EditorRow dr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                                dr.Properties.Caption = i.ToString(); ;
                                dr.Properties.Value = (dot.X * scale / 10000).ToString() + "," + (dot.Y * scale / 10000).ToString();
                                dr.Tag = dot;
                                polyCat.ChildRows.Add(dr);
                            }
                        }
                        break;
                    case SymbolItemType.SymbolItem_TTF:
                        TTFSymbolItem ttfSyItem = symItem as TTFSymbolItem;
                        if (ttfSyItem != null)
                        {
                            //防止最底层点符号设置为填充符号
                            gridControl.Rows[1].Properties.ReadOnly = true;
                            // TrueType symbols also lock pen mode and intrinsic width.
                            gridControl.Rows[3].Properties.ReadOnly = true;

                            DevExpress.XtraVerticalGrid.Rows.CategoryRow ttfCat
                                 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow(Resources.String_TTFSymbolInfomation);
                            gridControl.Rows.Add(ttfCat);

                            DevExpress.XtraVerticalGrid.Rows.EditorRow fnr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            fnr.Properties.Caption = Resources.String_FontName;
                            fnr.Properties.Value = ttfSyItem.FontName;
                            // The font name and character code are read-only. UpdateSingleItemInfo
                            // reuses the item's own values for them, so only children 2 to 4
                            // (anchor, height, width) are read back.
                            fnr.Properties.ReadOnly = true;
                            ttfCat.ChildRows.Add(fnr);

                            DevExpress.XtraVerticalGrid.Rows.EditorRow fcr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            fcr.Properties.Caption = Resources.String_FontCode;
                            fcr.Properties.Value = ttfSyItem.CharCode;
                            fcr.Properties.ReadOnly = true;
                            ttfCat.ChildRows.Add(fcr);

                            DevExpress.XtraVerticalGrid.Rows.EditorRow cr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            cr.Properties.Caption = Resources.String_DrawStartPoint;
                            cr.Properties.Value = (ttfSyItem.AnchorPoint.X * scale / 10000).ToString() + "," + (ttfSyItem.AnchorPoint.Y * scale / 10000).ToString();
                            cr.Tag = ttfSyItem.AnchorPoint;
                            ttfCat.ChildRows.Add(cr);

                            DevExpress.XtraVerticalGrid.Rows.EditorRow hr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            hr.Properties.Caption = Resources.String_FontHeight;
                            hr.Properties.RowEdit = repositoryItemSpinEdit2;
                            // The font height and width use the same scale / 10000 conversion as
                            // coordinates, and updates reverse it into short values.
                            hr.Properties.Value = ttfSyItem.FontHei * scale / 10000;
                            ttfCat.ChildRows.Add(hr);

                            DevExpress.XtraVerticalGrid.Rows.EditorRow wr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
                            wr.Properties.Caption = Resources.String_FontWidth;
                            wr.Properties.RowEdit = repositoryItemSpinEdit2;
                            wr.Properties.Value = ttfSyItem.FontWid * scale / 10000;
                            ttfCat.ChildRows.Add(wr); 
                        }
                        break;
                }
                
                //update datacontrols ok
                gridControl.EndUpdate();
            }
            else
            {
                // With no item, the fixed rows reset to the first combo entries and zero, and
                // every category row is removed. This branch does not wrap the change in
                // BeginUpdate and EndUpdate.
                gridControl.Rows[0].Properties.Value = colorTypeCBEdit.Items[0];
                gridControl.Rows[1].Properties.Value = penTypeCBEdit.Items[0];
                gridControl.Rows[2].Properties.Value = 0;
                gridControl.Rows[3].Properties.Value = 0;

                //clear
                while (gridControl.Rows.Count > 4)
                    gridControl.Rows.RemoveAt(gridControl.Rows.Count - 1);
            }

            // The flag is cleared only after every path through the method has finished changing
            // the grid.
            bUpdating = false;
        }


        /// <summary>
        /// Writes one grid edit into symItem and stores it at index in symbol. Flags 0 to 3 name a
        /// fixed row, and a negative flag re-reads the whole row 4 category. A flag above 3 changes
        /// nothing on the item, but it still stores the item and sets dirty.
        /// </summary>
        private void UpdateSingleItemInfo(int flag, int index, SymbolItem symItem)
        { 
             // An index outside symbol returns before anything changes, so neither the item nor
             // dirty is touched.
             if (index < 0 || index >= symbol.Count)
             {
                 return;
             }

             if (flag == 0)//颜色模式
             {
                 // The mode comes from GetCurColorMode, not from the item, so the grid's current
                 // choice replaces the stored one.
                 symItem.ColorUseMode = GetCurColorMode();
             }
             else if (flag == 1)//线宽模式
             {
                 symItem.PenWidthUseMode = GetCurPenMode();
             }
             else if (flag == 2)//固有颜色
             {
                 // The colour value in row 2 is converted straight to an int colour number.
                 symItem.IntrinsicClr = Convert.ToInt32(gridControl.Rows[2].Properties.Value);
             }
             else if (flag == 3)//固有线宽
             {
                 // This reverses the display's division by widthScale. Display rounds to two
                 // decimals, so with a widthScale of 3 a stored width of 1 shows as 0.33 and is
                 // written back as 0.99.
                 symItem.IntrinsicPenWid = Convert.ToDouble(gridControl.Rows[3].Properties.Value) * widthScale;
             }
             else if (flag < 0)
             {
                 switch (symItem.Type)
                 {
                     case SymbolItemType.SymbolItem_Ann:
                         AnnSymbolItem annSyItem = symItem as AnnSymbolItem;
                         if (annSyItem != null)
                         {
                             // The child positions must match the order DisplaySingleItemInfo
                             // added them: text at 0, position at 1. The annotation's existing
                             // Info is passed through unchanged.
                             string annStr = gridControl.Rows[4].ChildRows[0].Properties.Value.ToString();
                             SDot pos = TransStrToData(gridControl.Rows[4].ChildRows[1].Properties.Value.ToString());
                             annSyItem.Set(pos, annStr, annSyItem.Info);
                         }
                         break;
                     case SymbolItemType.SymbolItem_Arc:
                         ArcSymbolItem arcSyItem = symItem as ArcSymbolItem;
                         if (arcSyItem != null)
                         {
                             SDot cen = TransStrToData(gridControl.Rows[4].ChildRows[0].Properties.Value.ToString());
                             // The radius reverses the display conversion and truncates to int.
                             // For example, with scale 2 an entered 1.5 becomes 1.5 / 2 * 10000 =
                             // 7500, and with scale 1 an entered 1.23456 becomes 12345.
                             int rad = (int)(Convert.ToDouble(gridControl.Rows[4].ChildRows[1].Properties.Value) / scale * 10000);
                             // The start and end angles are taken as displayed, with no scaling.
                             double bag = Convert.ToDouble(gridControl.Rows[4].ChildRows[2].Properties.Value);
                             double eag = Convert.ToDouble(gridControl.Rows[4].ChildRows[3].Properties.Value);
                             arcSyItem.Set(cen, rad, bag, eag);
                         }
                         break;
                     case SymbolItemType.SymbolItem_Circle:
                         CircleSymbolItem cicSyItem = symItem as CircleSymbolItem;
                         if (cicSyItem != null)
                         {
                             SDot cen = TransStrToData(gridControl.Rows[4].ChildRows[0].Properties.Value.ToString());
                             int rad = (int)(Convert.ToDouble(gridControl.Rows[4].ChildRows[1].Properties.Value) / scale * 10000);
                             cicSyItem.Set(cen, rad);
                         }
                         break;
                     case SymbolItemType.SymbolItem_Line:
                         PolyLinSymbolItem linSyItem = symItem as PolyLinSymbolItem;
                         if (linSyItem != null)
                         {
                             // The point count comes from the number of child rows, so the rebuilt
                             // line has exactly as many vertices as the grid lists.
                             SDot[] dots = new SDot[gridControl.Rows[4].ChildRows.Count];
                             for (int i = 0; i < dots.Length; i++)
                                 dots[i] = TransStrToData(gridControl.Rows[4].ChildRows[i].Properties.Value.ToString());
                             // The whole point sequence is passed as a single part whose length is
                             // the number of points.
                             int[] pts = { dots.Length };

                             linSyItem.Set(dots, pts);
                         }
                         break;
                     case SymbolItemType.SymbolItem_Polygon:
                         PolygonSymbolItem polySyItem = symItem as PolygonSymbolItem;
                         if (polySyItem != null)
                         {
                             SDot[] dots = new SDot[gridControl.Rows[4].ChildRows.Count];
                             for (int i = 0; i < dots.Length; i++)
                                 dots[i] = TransStrToData(gridControl.Rows[4].ChildRows[i].Properties.Value.ToString());
                             // Polygons are rebuilt the same way: every child row becomes one
                             // point of a single part.
                             int[] pts = { dots.Length };
                             polySyItem.Set(dots, pts);
                         }
                         break;
                     case SymbolItemType.SymbolItem_TTF:
                         TTFSymbolItem ttfSyItem = symItem as TTFSymbolItem;
                         if (ttfSyItem != null)
                         {
                             SDot pos = TransStrToData(gridControl.Rows[4].ChildRows[2].Properties.Value.ToString());
                             // The font height and width reverse the scale / 10000 conversion and
                             // are cast to short. For example, with scale 1 an entered 0.3 becomes
                             // 3000.
                             short fh = (short)(Convert.ToDouble(gridControl.Rows[4].ChildRows[3].Properties.Value) / scale* 10000);
                             short fw = (short)(Convert.ToDouble(gridControl.Rows[4].ChildRows[4].Properties.Value) / scale * 10000);
                             ttfSyItem.Set(pos, ttfSyItem.FontName, ttfSyItem.CharCode, fh, fw);
                         }
                         break;
                 }
             }
             // The item is stored back at its index for every handled flag, and dirty records that
             // the symbol has unsaved changes.
             symbol.Update(index, symItem);
             dirty = true;

        }
    
    }
}
