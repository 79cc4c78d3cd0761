// Tests of part 012's symbol editors (job 31): an editor is opened on a symbol of the system library as the library
// window opens it (same constructor and arguments), drawn into with its input tools, a graphic parameter changed, and
// saved; the library then holds the edited symbol.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor;
using RalteTec.Tests.MapEditor;
using Xunit;

namespace RalteTec.Tests
{
    public class MapEditorSymbolTests
    {
        /// <summary>Runs a private handler (menu item, button) of the form on the UI thread.</summary>
        private static void Call(object o, string name, params object[] args)
        {
            TestHost.Ui(() => TestHost.Call(o, name, args));
        }

        private static SymbolLibrary Library
        {
            get { return SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary().GetSymbolLibrary(); }
        }

        private static SDot D(int x, int y)
        {
            return new SDot { X = x, Y = y };
        }

        /// <summary>A line symbol of one polyline item, put in the library.</summary>
        private static VectorSymbol NewLineSymbol()
        {
            var symbol = new VectorSymbol(SymbolGeomType.SymbolLine) { Name = "edge" };
            var item = new PolyLinSymbolItem();
            item.Set(new[] { D(1000, 5500), D(9000, 5500) }, new[] { 2 });
            symbol.Append(item);
            TestHost.Ui(() => Library.Insert(0, symbol));
            return symbol;
        }

        /// <summary>Saves the editor's new symbol through its save dialog, under the name given (the one offered where none); its number.</summary>
        private static int Save(SymbolEditForm form, string name = null)
        {
            int no = 0;
            TestHost.OnDialog<SaveSymbolForm>(f =>
            {
                no = f.SymNo;
                if (name != null)
                    TestHost.Field<TextEdit>(f, "textEdit_SymName").Text = name;
                f.DialogResult = DialogResult.OK;
            });
            Call(form, "barButtonItem_SaveSymbol_ItemClick", null, null);
            return no;
        }

        /// <summary>Opens the vector symbol editor as the library window does, shows it, hands it on, then closes it unsaved.</summary>
        private static void InEditor(VectorSymbol symbol, bool isNew, Action<SymbolEditForm, MapControl> act)
        {
            SymbolEditForm form = TestHost.Ui(() =>
            {
                var f = new SymbolEditForm(Library, symbol, isNew);
                f.Show();
                return f;
            });
            try
            {
                MapControl control = TestHost.Field<MapControl>(form, "mapCtrl");
                TestHost.Ui(() => control.DispRect = new Rect(0, 0, 1, 1));
                act(form, control);
            }
            finally
            {
                TestHost.Ui(() =>
                {
                    if (form.IsDisposed)
                        return;
                    form.GetType().GetField("dirty", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
                    form.Close();
                });
            }
        }

        [Fact]
        public void SymbolEditForm_DrawALineAndRecolourAnItem_SaveUpdatesTheLibrarysSymbol()
        {
            VectorSymbol symbol = NewLineSymbol();
            Symbol shown = null;
            InEditor(symbol, false, (form, control) =>
            {
                form.UpdateSymbolEvent += s => shown = s;
                Call(form, "barButtonItem_BrokenLine_ItemClick", null, null);
                MapEditorTests.ClickMap(control, 0.2, 0.2);
                MapEditorTests.ClickMap(control, 0.8, 0.6);
                MapEditorTests.ClickMap(control, 0.8, 0.6, MouseButtons.Right);
                TreeList tree = TestHost.Field<TreeList>(form, "treeList1");
                Assert.Equal(2, TestHost.Ui(() => tree.Nodes.Count));

                // The colour row's drop-down, a swatch picked with the mouse.
                VGridControl grid = TestHost.Field<VGridControl>(form, "gridControl");
                TestHost.Ui(() =>
                {
                    tree.FocusedNode = tree.Nodes[0];
                    grid.FocusedRow = grid.Rows[2];
                    grid.ShowEditor();
                });
                TestHost.PickColor(TestHost.Ui(() => TestHost.Descendants(grid).OfType<PopupContainerEdit>().Single()), 12);
                Call(form, "barButtonItem_SaveSymbol_ItemClick", null, null);
            });

            var saved = (VectorSymbol)Library.GetSymbol(SymbolGeomType.SymbolLine, symbol.SymbolNo, symbol.SymbolSubNo);
            Assert.Same(saved, shown);
            Assert.Equal(2, saved.Count);
            Assert.Equal(12, saved.GetItem(0).IntrinsicClr);
            SDot[] drawn = ((PolyLinSymbolItem)saved.GetItem(1)).GetDots();
            // The clicked points in symbol units (10000 a frame side), to within the view's pixels.
            int[] expected = { 2000, 2000, 8000, 6000 }, actual = drawn.SelectMany(d => new[] { d.X, d.Y }).ToArray();
            Assert.Equal(expected.Length, actual.Length);
            Assert.All(expected.Zip(actual, (e, a) => Math.Abs(e - a)), off => Assert.InRange(off, 0, 150));
        }

        [Fact]
        public void SymbolLibraryWindow_PropertyOfAPointSymbol_OpensTheEditor_WhoseSaveUpdatesTheLibraryAndList()
        {
            // A library of its own (the default one keeps its first symbols from editing).
            string dir = System.IO.Path.Combine(RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Slib, "sym" + Guid.NewGuid().ToString("N").Substring(0, 8));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "Slib"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "Clib"));
            SystemLibrarys libraries = SystemLibrarys.GetSystemLibrarys();
            libraries.ReOpen();
            SystemLibrary library = Enumerable.Range(0, libraries.Count).Select(i => libraries.GetSystemLibrary(i)).First(l => l.Name == System.IO.Path.GetFileName(dir));
            var symbol = new VectorSymbol(SymbolGeomType.SymbolPoint) { Name = "mark" };
            var item = new PolyLinSymbolItem();
            item.Set(new[] { D(1000, 5500), D(9000, 5500) }, new[] { 2 });
            symbol.Append(item);
            library.GetSymbolLibrary().Insert(0, symbol);
            Exception failure = null;
            Symbol listed = null;

            TestHost.OnDialog<SystemLibManageForm>(manager =>
            {
                try
                {
                    TreeList tree = TestHost.Field<TreeList>(manager, "treeList1");
                    tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => n.Tag == library).Nodes[0].Nodes[0];
                    var ui = TestHost.Field<SymbolLibUI>(manager, "pntSymbolLibUI");
                    ListView list = TestHost.Field<ListView>(ui, "listView1");
                    list.SelectedIndices.Add(0);
                    list.FocusedItem = list.Items[0];
                    TestHost.OnDialog<SymbolEditForm>(editor =>
                    {
                        try
                        {
                            MapControl control = TestHost.Field<MapControl>(editor, "mapCtrl");
                            control.DispRect = new Rect(0, 0, 1, 1);
                            DrawLine(editor, control);
                            Call(editor, "barButtonItem_SaveSymbol_ItemClick", null, null);
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                        editor.Close();
                    });
                    ui.GetType().GetMethod("barButtonItem_Property_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, new object[] { null, null });
                    listed = list.Items[0].Tag as Symbol;
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
                manager.Close();
            });
            TestHost.Click<RalteTec.MapEditor.Plugin.SystemLibCommand>();

            Assert.Null(failure);
            var saved = (VectorSymbol)library.GetSymbolLibrary().GetSymbol(SymbolGeomType.SymbolPoint, symbol.SymbolNo, 0);
            Assert.Equal(2, saved.Count);
            Assert.Same(saved, listed);
        }

        [Fact]
        public void SymbolEditForm_NewRegionSymbolDrawnAndSaved_GoesToTheLibraryUnderTheChosenNumberAndName()
        {
            int no = 0;
            InEditor(new VectorSymbol(SymbolGeomType.SymbolRegion), true, (form, control) =>
            {
                Call(form, "barButtonItem_BrokenLineRegion_ItemClick", null, null);
                MapEditorTests.ClickMap(control, 0.2, 0.2);
                MapEditorTests.ClickMap(control, 0.8, 0.2);
                MapEditorTests.ClickMap(control, 0.5, 0.8);
                MapEditorTests.ClickMap(control, 0.5, 0.8, MouseButtons.Right);
                Assert.Equal(1, TestHost.Ui(() => TestHost.Field<TreeList>(form, "treeList1").Nodes.Count));
                no = Save(form, "patch");
            });

            var saved = (VectorSymbol)Library.GetSymbol(SymbolGeomType.SymbolRegion, no, 0);
            Assert.Equal("patch", saved.Name);
            Assert.Equal(1, saved.Count);
            Assert.True(((PolygonSymbolItem)saved.GetItem(0)).GetDots().Length >= 3);
        }

        [Fact]
        public void SymbolEditForm_NewPointSymbolOfAFontGlyph_IsSavedWithTheGlyph()
        {
            int no = 0;
            InEditor(new VectorSymbol(SymbolGeomType.SymbolPoint), true, (form, control) =>
            {
                TestHost.OnDialog<ImportTTFForm>(f =>
                {
                    f.FontName = "Arial";
                    f.SelectValue = 65;
                    f.DialogResult = DialogResult.OK;
                });
                Call(form, "importFromTTF_ItemClick", null, null);
                no = Save(form, "A");
            });

            var saved = (VectorSymbol)Library.GetSymbol(SymbolGeomType.SymbolPoint, no, 0);
            var glyph = (TTFSymbolItem)saved.GetItem(0);
            Assert.Equal(1, saved.Count);
            Assert.Equal("Arial", glyph.FontName);
            Assert.Equal(65, glyph.CharCode);
        }

        [Fact]
        public void SymInputAnn_TextPlacedInANewPointSymbol_IsSavedAsItsTextItem()
        {
            int no = 0;
            InEditor(new VectorSymbol(SymbolGeomType.SymbolPoint), true, (form, control) =>
            {
                Call(form, "barButtonItem_InputAnnotation_ItemClick", null, null);
                TestHost.OnForm("InputAnnForm1", f =>
                {
                    TestHost.Field<TextEdit>(f, "textEdit_Content").Text = "N";
                    f.DialogResult = DialogResult.OK;
                });
                MapEditorTests.ClickMap(control, 0.45, 0.35);
                Assert.Equal(1, TestHost.Ui(() => TestHost.Field<TreeList>(form, "treeList1").Nodes.Count));
                no = Save(form);
            });

            var text = (AnnSymbolItem)((VectorSymbol)Library.GetSymbol(SymbolGeomType.SymbolPoint, no, 0)).GetItem(0);
            Assert.Equal("N", text.Ann);
            Assert.InRange(text.Position.X, 4350, 4650);
            Assert.InRange(text.Position.Y, 3350, 3650);
        }

        [Fact]
        public void RasSymbolEditForm_NameAnchorAndTransparentColourSaved_UpdateTheLibrarysRasterSymbol()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ras-" + Guid.NewGuid().ToString("N") + ".bmp");
            using (var bitmap = new System.Drawing.Bitmap(24, 16))
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
            var symbol = new RasterSymbol(SymbolGeomType.SymbolPoint) { Name = "pic" };
            Assert.True(symbol.SetRasterFile(file));
            System.IO.File.Delete(file);
            TestHost.Ui(() => Library.Insert(0, symbol));
            Symbol shown = null;
            TestHost.Ui(() =>
            {
                var form = new RasSymbolEditForm(Library, symbol, false);
                form.UpdateSymbolEvent += s => shown = s;
                TestHost.Field<TextEdit>(form, "textEdit_SymName").Text = "well";
                TestHost.Field<TextEdit>(form, "textEdit_SymPntX").EditValue = 0.5;
                TestHost.Field<TextEdit>(form, "textEdit_R2").EditValue = 10;
                TestHost.Field<TextEdit>(form, "textEdit_G2").EditValue = 20;
                TestHost.Field<TextEdit>(form, "textEdit_B2").EditValue = 30;
                form.GetType().GetMethod("simpleButton_Save_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                form.Dispose();
            });

            var saved = (RasterSymbol)Library.GetSymbol(SymbolGeomType.SymbolPoint, symbol.SymbolNo, symbol.SymbolSubNo);
            Assert.Same(saved, shown);
            Assert.Equal("well", saved.Name);
            Assert.Equal(5000, saved.GetOrgXY().X);
            Assert.Equal(24, saved.GetWidth());
            byte r, g, b;
            saved.GetTransparentColor(out r, out g, out b);
            Assert.Equal(new byte[] { 10, 20, 30 }, new[] { r, g, b });
            Assert.Equal("pic", symbol.Name);
        }

        [Fact]
        public void SymDeleteTool_ClickOnAnItem_TheSavedSymbolLosesIt()
        {
            VectorSymbol symbol = NewLineSymbol();
            var second = new PolyLinSymbolItem();
            second.Set(new[] { D(1000, 1000), D(9000, 1000) }, new[] { 2 });
            symbol.Append(second);
            InEditor(symbol, false, (form, control) =>
            {
                Call(form, "barButtonItem_DeleteElement_ItemClick", null, null);
                MapEditorTests.ClickMap(control, 0.55, 0.55);
                Assert.Equal(1, TestHost.Ui(() => TestHost.Field<TreeList>(form, "treeList1").Nodes.Count));
                Call(form, "barButtonItem_SaveSymbol_ItemClick", null, null);
            });

            var saved = (VectorSymbol)Library.GetSymbol(SymbolGeomType.SymbolLine, symbol.SymbolNo, symbol.SymbolSubNo);
            Assert.Equal(1, saved.Count);
            Assert.Equal(1000, ((PolyLinSymbolItem)saved.GetItem(0)).GetDots()[0].Y);
        }

        [Fact]
        public void Symbol3DEditForm_LineWidthChangedAndOK_TheLibraryKeepsTheNewWidth()
        {
            SystemLibrary system = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            var symbol = new LineSymbol3D();
            symbol.SetName("pipe");
            symbol.SetWidth(20);
            TestHost.Ui(() => system.GetSymbol3DLibrary().AddSymbol(symbol));
            Symbol3D saved = TestHost.Ui(() =>
            {
                using (var form = new Symbol3DEditForm(system, symbol))
                {
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    Lin3DSymbolInfoUI ui = TestHost.Field<Lin3DSymbolInfoUI>(form, "lin3DSymbolInfoUI");
                    TestHost.Field<SpinEdit>(ui, "spinEdit_LinWidth").EditValue = 35m;
                    form.GetType().GetMethod("simpleButton_OK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    return form.NewSymbol3D;
                }
            });

            Assert.Equal(35f, ((LineSymbol3D)saved).GetWidth());
            Assert.Equal(20f, symbol.GetWidth());
        }

        [Fact]
        public void Symbol3DEditForm_PointSizeAndFrontDisplayChangedAndOK_TheLibraryKeepsThem()
        {
            SystemLibrary system = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            var symbol = new PointSymbol3D();
            symbol.SetName("tree");
            symbol.SetUnitSize(1, 1);
            TestHost.Ui(() => system.GetSymbol3DLibrary().AddSymbol(symbol));
            TestHost.Ui(() =>
            {
                using (var form = new Symbol3DEditForm(system, symbol))
                {
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    Pnt3DSymbolInfoUI ui = TestHost.Field<Pnt3DSymbolInfoUI>(form, "pnt3DSymbolInfoUI");
                    TestHost.Field<SpinEdit>(ui, "spinEdit_Width").EditValue = 2.5m;
                    TestHost.Field<SpinEdit>(ui, "spinEdit_Height").EditValue = 4m;
                    TestHost.Field<CheckEdit>(ui, "checkEdit_FrontDisp").Checked = true;
                    form.GetType().GetMethod("simpleButton_OK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                }
            });

            Symbol3D saved;
            system.GetSymbol3DLibrary().GetSymbol(symbol.GetNo(), 0, out saved);
            float width = 0, height = 0;
            ((PointSymbol3D)saved).GetUnitSize(ref width, ref height);
            Assert.Equal(new[] { 2.5f, 4f }, new[] { width, height });
            Assert.True(((PointSymbol3D)saved).GetFrontDisplay());
        }

        /// <summary>The grid row the property grid reports as changed (its caption and new value).</summary>
        private class ChangedRow : GridItem
        {
            private readonly string label;
            private readonly object value;

            public ChangedRow(string label, object value)
            {
                this.label = label;
                this.value = value;
            }
            public override GridItemCollection GridItems { get { return null; } }
            public override GridItemType GridItemType { get { return GridItemType.Property; } }
            public override string Label { get { return label; } }
            public override GridItem Parent { get { return null; } }
            public override System.ComponentModel.PropertyDescriptor PropertyDescriptor { get { return null; } }
            public override object Value { get { return value; } }
            public override bool Select() { return true; }
        }

        [Fact]
        public void SymModifyGraphParamTool_LineColourSetInItsDialog_BecomesTheItemsColour()
        {
            VectorSymbol symbol = NewLineSymbol();
            InEditor(symbol, false, (form, control) =>
            {
                Call(form, "barButtonItem_ModifyLineParameters_ItemClick", null, null);
                MapEditorTests.ClickMap(control, 0.35, 0.55);
                TestHost.Ui(() =>
                {
                    SymModifyGraphParam dialog = System.Windows.Forms.Application.OpenForms.OfType<SymModifyGraphParam>().Single(f => f.Visible);
                    TreeList tree = TestHost.Field<TreeList>(dialog, "treeList1");
                    tree.FocusedNode = tree.Nodes[0].Nodes[0];
                    var lineInfo = (RalteTec.UI.Controls.SymZhLinInfoProperty)TestHost.Field<PropertyGrid>(dialog, "propertyGrid1").SelectedObject;
                    lineInfo.String_LineItemParam.Color = 9;
                    dialog.GetType().GetMethod("propertyGrid1_PropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(dialog, new object[] { null, new PropertyValueChangedEventArgs(new ChangedRow("Color", 9), 0) });
                });
                Call(form, "barButtonItem_SaveSymbol_ItemClick", null, null);
            });

            var saved = (VectorSymbol)Library.GetSymbol(SymbolGeomType.SymbolLine, symbol.SymbolNo, symbol.SymbolSubNo);
            Assert.Equal(9, saved.GetItem(0).IntrinsicClr);
        }

        /// <summary>Draws a line across the editor's frame with its broken-line tool.</summary>
        private static void DrawLine(SymbolEditForm form, MapControl control)
        {
            Call(form, "barButtonItem_BrokenLine_ItemClick", null, null);
            MapEditorTests.ClickMap(control, 0.15, 0.25);
            MapEditorTests.ClickMap(control, 0.85, 0.25);
            MapEditorTests.ClickMap(control, 0.85, 0.25, MouseButtons.Right);
        }

        [Fact]
        public void ClosingWithChanges_AnsweredNoKeepsTheLibrarysSymbol_AnsweredYesSavesIt()
        {
            VectorSymbol symbol = NewLineSymbol();
            foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
                InEditor(symbol, false, (form, control) =>
                {
                    DrawLine(form, control);
                    TestHost.OnForm("MessageBoxForm", f => f.DialogResult = answer);
                    TestHost.Ui(() => form.Close());
                    Assert.True(TestHost.Ui(() => form.IsDisposed));
                    var kept = (VectorSymbol)Library.GetSymbol(SymbolGeomType.SymbolLine, symbol.SymbolNo, symbol.SymbolSubNo);
                    Assert.Equal(answer == DialogResult.Yes ? 2 : 1, kept.Count);
                });
        }

        [Fact]
        public void SavingAnEmptyNewSymbol_IsRefused()
        {
            int count = TestHost.Ui(() => Library.SymbolCount);
            string answered = null;
            InEditor(new VectorSymbol(SymbolGeomType.SymbolLine), true, (form, control) =>
            {
                // The first of the message (refusal) and the save dialog that opens is closed.
                TestHost.Ui(() =>
                {
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += delegate
                    {
                        Form open = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f.GetType().Name == "MessageBoxForm" || f is SaveSymbolForm));
                        if (open == null)
                            return;
                        timer.Stop();
                        timer.Dispose();
                        answered = open.GetType().Name;
                        open.DialogResult = DialogResult.Cancel;
                    };
                    timer.Start();
                });
                Call(form, "barButtonItem_SaveSymbol_ItemClick", null, null);
            });
            Assert.Equal("MessageBoxForm", answered);
            Assert.Equal(count, TestHost.Ui(() => Library.SymbolCount));
        }

        // Rule of the editor's item tree: an item dragged onto the lower half of another moves to its place, and the saved
        // symbol's items follow (the tree's own drag, through the form's DragOver, drag-image and DragDrop handlers).
        [Fact]
        public void SymbolEditForm_ItemDraggedOntoAnother_MovesThere_TheSavedSymbolsItemsFollow()
        {
            var symbol = new VectorSymbol(SymbolGeomType.SymbolLine) { Name = "order" };
            for (int colour = 1; colour <= 3; colour++)
            {
                var item = new PolyLinSymbolItem { IntrinsicClr = colour };
                item.Set(new[] { D(1000, 2000 * colour), D(9000, 2000 * colour) }, new[] { 2 });
                symbol.Append(item);
            }
            TestHost.Ui(() => Library.Insert(0, symbol));
            int[] shown = null;
            InEditor(symbol, false, (form, control) =>
            {
                var tree = TestHost.Field<TreeList>(form, "treeList1");
                bool over = false, answered = false, dropped = false;
                DragEventHandler onOver = (s, e) => over |= e.Effect == DragDropEffects.Move, onDrop = (s, e) => dropped = true;
                QueryContinueDragEventHandler onAsk = (s, e) => answered |= over && e.Action == DragAction.Continue;
                System.Drawing.Point from = TestHost.Ui(() =>
                {
                    tree.DragOver += onOver;
                    tree.DragDrop += onDrop;
                    tree.QueryContinueDrag += onAsk;
                    return Row(tree, 0, 0.5);
                });
                TestHost.Ui(() => TestHost.Mouse(tree, "OnMouseDown", from));
                IAsyncResult drag = tree.BeginInvoke((MethodInvoker)delegate
                {
                    for (int i = 1; i <= 2; i++)
                        TestHost.Mouse(tree, "OnMouseMove", new System.Drawing.Point(from.X, from.Y + i * (SystemInformation.DragSize.Height + 1)));
                });
                // Mono's drag loop follows the X pointer (moved by Cursor.Position, to and fro in the lower half of the third
                // row till the form lets the move be dropped there and the drag has had that answer, as it asks to go on) and
                // drops at the button release posted to it.
                int moves = 0;
                bool reached = TestHost.Poll(() =>
                {
                    tree.Invoke((MethodInvoker)(() => Cursor.Position = tree.PointToScreen(Row(tree, 2, moves++ % 2 == 0 ? 0.7 : 0.8))));
                    return answered;
                });
                TestHost.Release(tree);
                Assert.True(drag.AsyncWaitHandle.WaitOne(10000));
                Assert.True(reached && TestHost.Poll(() => (bool)tree.Invoke((Func<bool>)(() => dropped))), "the item is dragged over the third and dropped there");
                shown = TestHost.Ui(() => tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => ((SymbolItem)n.Tag).IntrinsicClr).ToArray());
                Call(form, "barButtonItem_SaveSymbol_ItemClick", null, null);
            });

            Assert.Equal(new[] { 2, 3, 1 }, shown);
            var saved = (VectorSymbol)Library.GetSymbol(SymbolGeomType.SymbolLine, symbol.SymbolNo, symbol.SymbolSubNo);
            Assert.Equal(new[] { 2, 3, 1 }, Enumerable.Range(0, saved.Count).Select(i => saved.GetItem(i).IntrinsicClr));
        }

        /// <summary>Presses the precise-input hotkey over the editor's map at the map point.</summary>
        private static void PreciseInput(MapControl control, double x, double y)
        {
            MapEditorTests.Mouse(control, "OnMouseMove", x, y, MouseButtons.None);
            HotKey key = TestHost.Ui(() => new HotKeyHelp(control.HotKeyManage).InputEditGroup.AccurateInput);
            TestHost.Ui(() => TestHost.Call(control, "OnKeyDown", new KeyEventArgs(key.Key | key.Modifiers1 | key.Modifiers2)));
        }

        [Fact]
        public void SymInputLin_SlantedRectangleTypedAfterTwoClicks_IsTheOnlyItemDrawn()
        {
            int count = 0;
            InEditor(new VectorSymbol(SymbolGeomType.SymbolLine), true, (form, control) =>
            {
                Call(form, "barButtonItem_OrthogonalRectangleLine_ItemClick", null, null);
                MapEditorTests.ClickMap(control, 0.2, 0.2);
                MapEditorTests.ClickMap(control, 0.8, 0.2);
                TestHost.OnForm("InputVertRectForm", f => f.DialogResult = DialogResult.OK);
                PreciseInput(control, 0.3, 0.3);
                count = TestHost.Ui(() => TestHost.Field<TreeList>(form, "treeList1").Nodes.Count);
            });
            Assert.Equal(1, count);
        }

        [Fact]
        public void SymInputLin_DoubleLineStartedOnALineWithoutTheMiddleLine_AddsItsTwoSides()
        {
            int count = 0;
            InEditor(NewLineSymbol(), false, (form, control) =>
            {
                TestHost.OnForm("SetDBlineDlg", f =>
                {
                    f.Controls.Find("textEdit_Distance", true).First().Text = "0.05";
                    ((Button)f.Controls.Find("simpleButton_OK", true).First()).PerformClick();
                });
                Call(form, "barButtonItem_DoubleLine_ItemClick", null, null);
                MapEditorTests.ClickMap(control, 0.5, 0.55);
                MapEditorTests.ClickMap(control, 0.5, 0.2);
                MapEditorTests.ClickMap(control, 0.8, 0.2);
                MapEditorTests.ClickMap(control, 0.8, 0.2, MouseButtons.Right);
                count = TestHost.Ui(() => TestHost.Field<TreeList>(form, "treeList1").Nodes.Count);
            });
            Assert.Equal(3, count);
        }

        [Fact]
        public void SymInputReg_TypedPointThatCrossesTheOutline_IsRefused_TheLastVertexStays()
        {
            InEditor(new VectorSymbol(SymbolGeomType.SymbolRegion), true, (form, control) =>
            {
                Call(form, "barButtonItem_BrokenLineRegion_ItemClick", null, null);
                MapEditorTests.ClickMap(control, 0.2, 0.2);
                MapEditorTests.ClickMap(control, 0.8, 0.2);
                MapEditorTests.ClickMap(control, 0.8, 0.8);
                MapEditorTests.ClickMap(control, 0.2, 0.8);
                TestHost.OnDialog<InputLocationForm>(f => TestHost.Call(f, "simpleButtonOK_Click", null, EventArgs.Empty));
                PreciseInput(control, 0.5, 0.1);
                System.Collections.Generic.List<Dots3D> parts = TestHost.Ui(() =>
                {
                    System.Collections.Generic.List<Dots3D> dots;
                    NodeType type;
                    TestHost.Field<SketchNode>(control.ActiveTool, "skNode").GetDots(out dots, out type);
                    return dots;
                });
                Dot3D last = parts[0].GetItem(parts[0].Count - 1);
                Assert.Equal(4, parts[0].Count);
                Assert.Equal(new[] { 0.2, 0.8 }, new[] { Math.Round(last.X, 1), Math.Round(last.Y, 1) });
            });
        }

        [Fact]
        public void SymbolEditForm_PointSymbolSavedAtScale2_KeepsItsOrigin()
        {
            var symbol = new VectorSymbol(SymbolGeomType.SymbolPoint) { Name = "mark" };
            var item = new PolyLinSymbolItem();
            item.Set(new[] { D(1000, 5500), D(9000, 5500) }, new[] { 2 });
            symbol.Append(item);
            symbol.SetOrgXY(D(5000, 5000));
            TestHost.Ui(() => Library.Insert(0, symbol));
            InEditor(symbol, false, (form, control) =>
            {
                TestHost.Ui(() => TestHost.Field<DevExpress.XtraBars.BarEditItem>(form, "barEditItem_Scale").EditValue = "2");
                Call(form, "barButtonItem_SaveSymbol_ItemClick", null, null);
            });

            SDot org = ((VectorSymbol)Library.GetSymbol(SymbolGeomType.SymbolPoint, symbol.SymbolNo, symbol.SymbolSubNo)).GetOrgXY();
            Assert.Equal(new[] { 5000, 5000 }, new[] { org.X, org.Y });
        }

        [Fact]
        public void SymbolEditForm_LastPointOfALineItemDeleted_TheOthersStay()
        {
            var symbol = new VectorSymbol(SymbolGeomType.SymbolLine) { Name = "bend" };
            var item = new PolyLinSymbolItem();
            item.Set(new[] { D(1000, 5000), D(5000, 3000), D(9000, 5000) }, new[] { 3 });
            symbol.Append(item);
            TestHost.Ui(() => Library.Insert(0, symbol));
            InEditor(symbol, false, (form, control) =>
            {
                TestHost.Ui(() =>
                {
                    TreeList tree = TestHost.Field<TreeList>(form, "treeList1");
                    tree.FocusedNode = tree.Nodes[0];
                    var rows = TestHost.Field<VGridControl>(form, "gridControl").Rows[4].ChildRows;
                    var link = TestHost.Field<DevExpress.XtraBars.PopupMenu>(form, "popupMenu2").ItemLinks[0];
                    link.Data = rows[rows.Count - 1];
                    TestHost.Call(form, "barBtnItem_Del_ItemClick", null, new DevExpress.XtraBars.ItemClickEventArgs(link.Item, link));
                });
                Call(form, "barButtonItem_SaveSymbol_ItemClick", null, null);
            });

            SDot[] dots = ((PolyLinSymbolItem)((VectorSymbol)Library.GetSymbol(SymbolGeomType.SymbolLine, symbol.SymbolNo, symbol.SymbolSubNo)).GetItem(0)).GetDots();
            Assert.Equal(new[] { 1000, 5000, 5000, 3000 }, dots.SelectMany(d => new[] { (int)d.X, (int)d.Y }));
        }

        /// <summary>A point of the tree's row, at the given fraction of its height.</summary>
        private static System.Drawing.Point Row(TreeList tree, int index, double height)
        {
            System.Drawing.Rectangle bounds = ((TreeView)tree).Nodes[index].Bounds;
            return new System.Drawing.Point(bounds.X + bounds.Width / 2, bounds.Y + (int)(bounds.Height * height));
        }

    }
}
