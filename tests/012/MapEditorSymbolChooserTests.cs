// Tests of the SDK's symbol choosers as part 012's jobs open them: a panel's symbol button (modify parameters by
// parameters), the symbol editor's "pick up symbol" and Tools > Look over symbol; each chooser is answered through its
// list and buttons.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.MapEditor;
using RalteTec.MapEditor.Plugin;
using RalteTec.UI.Controls;
using Xunit;
using M = RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests
{
    public class MapEditorSymbolChooserTests
    {
        private static SymbolLibrary Library
        {
            get { return SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary().GetSymbolLibrary(); }
        }

        /// <summary>A symbol of the kind, of one polygon item and a name of its own, put in the default library.</summary>
        private static VectorSymbol NewSymbol(SymbolGeomType kind)
        {
            var symbol = new VectorSymbol(kind) { Name = "s" + Guid.NewGuid().ToString("N").Substring(0, 8) };
            var item = new PolygonSymbolItem();
            item.Set(new[] { new SDot { X = 1000, Y = 1000 }, new SDot { X = 9000, Y = 1000 }, new SDot { X = 5000, Y = 9000 } }, new[] { 3 });
            symbol.Append(item);
            TestHost.Ui(() => Library.Insert(0, symbol));
            return symbol;
        }

        /// <summary>The chooser's rows (number, kind, name).</summary>
        private static string[][] Rows(Form chooser)
        {
            return chooser.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        /// <summary>Selects the chooser's row of the symbol's name and presses OK.</summary>
        private static void Choose(Form chooser, string name)
        {
            ListView list = chooser.Controls.OfType<ListView>().Single();
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == name).Selected = true;
            ((Button)chooser.AcceptButton).PerformClick();
        }

        // A point layer's "modify parameters by parameters": the result's symbol button lists the library's point
        // symbols; the one picked shows in the box, and OK gives every point its number.
        [Fact]
        public void ModifyPrmByPrm_ResultSymbolButton_PickedPointSymbolIsWrittenToThePoints()
        {
            VectorSymbol point = NewSymbol(SymbolGeomType.SymbolPoint), line = NewSymbol(SymbolGeomType.SymbolLine);
            SFeatureCls cls = M.NewClass(GeomType.Point);
            TestHost.Ui(() => new[] { new Dot(10, 10), new Dot(40, 30) }.ToList().ForEach(d => cls.Append(d, null, new PntInfo { SymID = 1 })));
            VectorLayer layer = M.Layer(cls, "pts");
            M.OpenMap(layer);
            string[][] rows = null;
            string shown = null;
            TestHost.OnForm("UMParamByParam", f =>
            {
                var result = TestHost.Field<Control>(f, "pntInfo2");
                TestHost.Field<DevExpress.XtraEditors.CheckEdit>(result, "checkEdit_PntSignNo").Checked = true;
                var symbolButton = TestHost.Field<SymbolSelectButton>(result, "symbolSelectButton_PntSignNo");
                TestHost.OnDialog<SymbolSelectForm>(chooser =>
                {
                    rows = Rows(chooser);
                    Choose(chooser, (string)point.Name);
                });
                symbolButton.Controls.OfType<Button>().First().PerformClick();
                shown = symbolButton.Text;
                TestHost.Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            ClickMenuModifyPrmByPrm(layer);

            Assert.Contains(rows, r => r[0] == point.SymbolNo.ToString() && r[2] == (string)point.Name);
            Assert.DoesNotContain(rows, r => r[2] == (string)line.Name);
            Assert.Equal(point.SymbolNo.ToString(), shown);
            Assert.All(new long[] { 1, 2 }, id => Assert.Equal(point.SymbolNo, ((PntInfo)cls.GetInfo(id)).SymID));
        }

        private static void ClickMenuModifyPrmByPrm(VectorLayer layer)
        {
            TestHost.Ui(() =>
            {
                Func<ToolStripItemCollection, ToolStripMenuItem> find = null;
                find = items => items.OfType<ToolStripMenuItem>().Select(i => i.Tag != null && i.Tag.GetType().Name == "ModifyPrmByPrm" ? i : find(i.DropDownItems)).FirstOrDefault(i => i != null);
                find(RalteTec.WorkSpace.WorkSpacePanel.Tree.BuildMenu(layer).Items).PerformClick();
            });
        }

        // The symbol editor's "pick up symbol" lists the library's symbols of the edited symbol's kind; the one picked
        // is loaded into the editor.
        [Fact]
        public void SymbolEditForm_PickUpSymbol_ListsTheKindsSymbols_ThePickedOneIsLoaded()
        {
            VectorSymbol region = NewSymbol(SymbolGeomType.SymbolRegion), point = NewSymbol(SymbolGeomType.SymbolPoint);
            SymbolEditForm form = TestHost.Ui(() =>
            {
                var f = new SymbolEditForm(Library, new VectorSymbol(SymbolGeomType.SymbolRegion), true);
                f.Show();
                return f;
            });
            string[][] rows = null;
            try
            {
                TestHost.OnDialog<SymbolSelectForm>(chooser =>
                {
                    rows = Rows(chooser);
                    Choose(chooser, (string)region.Name);
                });
                TestHost.Ui(() => typeof(SymbolEditForm).GetMethod("barButtonItem_PickUpSymbol_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null }));

                Assert.Contains(rows, r => r[0] == region.SymbolNo.ToString() && r[2] == (string)region.Name);
                Assert.DoesNotContain(rows, r => r[2] == (string)point.Name);
                Assert.Equal(1, TestHost.Ui(() => TestHost.Field<DevExpress.XtraTreeList.TreeList>(form, "treeList1").Nodes.Count));
            }
            finally
            {
                TestHost.Ui(() =>
                {
                    typeof(SymbolEditForm).GetField("dirty", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
                    form.Close();
                });
            }
        }

        // Tools > Look over symbol opens the system library's symbols of every kind.
        [Fact]
        public void LookOverSymbol_ShowsTheLibrarysSymbolsOfEveryKind()
        {
            VectorSymbol point = NewSymbol(SymbolGeomType.SymbolPoint), line = NewSymbol(SymbolGeomType.SymbolLine);
            string[][] rows = null;
            TestHost.OnDialog<SymbolSelectFormEx>(f =>
            {
                rows = Rows(f);
                ((Button)f.CancelButton).PerformClick();
            });
            TestHost.Click<LookOverSymbolPlugin>();

            Assert.Contains(rows, r => r[0] == point.SymbolNo.ToString() && r[1] == "点" && r[2] == (string)point.Name);
            Assert.Contains(rows, r => r[0] == line.SymbolNo.ToString() && r[1] == "线" && r[2] == (string)line.Name);
        }
    }
}
