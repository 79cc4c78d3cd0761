// Tests of part 012's system library manager (job 30): the "system library" command opens the manager on the
// system libraries, a library view's action runs as its menu item runs it, the dialogs it opens are answered, and
// the result is read back from the library.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoMap;
using RalteTec.MapEditor;
using RalteTec.MapEditor.Plugin;
using Xunit;

namespace RalteTec.Tests
{
    public class MapEditorLibraryTests
    {
        private const int SymbolLib = 0, Symbol3DLib = 1, ColorLib = 2, FontLib = 3;

        private static Exception failure;

        /// <summary>Answers the next dialog of the type: fills it and closes it (an exception in the answer fails the test).</summary>
        private static void Answer<TForm>(Action<TForm> answer) where TForm : Form
        {
            TestHost.OnDialog<TForm>(f =>
            {
                try { answer(f); }
                catch (Exception ex) { failure = failure ?? ex; f.Close(); }
            });
        }

        /// <summary>Clicks the system library command; the manager it opens is handed to the action, then closed.</summary>
        private static void InManager(Action<SystemLibManageForm> act)
        {
            failure = null;
            Answer<SystemLibManageForm>(f => { act(f); f.Close(); });
            TestHost.Click<SystemLibCommand>();
            if (failure != null)
                throw new Exception(failure.ToString(), failure);
        }

        /// <summary>A new system library: its folder (with Slib and Clib) in the environment's library folder, read in.</summary>
        private static SystemLibrary NewLibrary()
        {
            string dir = Path.Combine(EnvConfig.GisEnv.Slib, "lib" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Path.Combine(dir, "Slib"));
            Directory.CreateDirectory(Path.Combine(dir, "Clib"));
            SystemLibrarys.GetSystemLibrarys().ReOpen();
            return Library(Path.GetFileName(dir));
        }

        private static SystemLibrary Library(string name)
        {
            SystemLibrarys libraries = SystemLibrarys.GetSystemLibrarys();
            return Enumerable.Range(0, libraries.Count).Select(i => libraries.GetSystemLibrary(i)).FirstOrDefault(l => l.Name == name);
        }

        /// <summary>Focuses, in a tree of system libraries, the library's child node (and that node's child).</summary>
        private static void Focus(Form f, SystemLibrary library, int child, int grandChild = -1)
        {
            TreeList tree = TestHost.Field<TreeList>(f, "treeList1");
            TreeListNode node = tree.Nodes.Cast<TreeListNode>().First(n => n.Tag == library).Nodes[child];
            tree.FocusedNode = grandChild < 0 ? node : node.Nodes[grandChild];
        }

        private static void Select(ListView list, params int[] indices)
        {
            list.SelectedIndices.Clear();
            foreach (int i in indices)
                list.SelectedIndices.Add(i);
            list.FocusedItem = list.Items[indices[0]];
        }

        private static VectorSymbol AddPointSymbol(SystemLibrary library, string name)
        {
            var symbol = new VectorSymbol(SymbolGeomType.sgmPoint) { Name = name };
            library.GetSymbolLibrary().Insert(0, symbol);
            return symbol;
        }

        [Fact]
        public void CreateSystemLibrary_AnEmptyLibraryByName_IsAddedToTheTree()
        {
            string source = EnvConfig.GetConfigDirectory(SysConfigDirType.DataSourceDir);
            Directory.CreateDirectory(Path.Combine(source, "Slib"));
            Directory.CreateDirectory(Path.Combine(source, "Clib"));
            string name = "new" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int roots = 0;
            InManager(f =>
            {
                Answer<CreateSystemLibForm>(c =>
                {
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(c, "textEdit1").Text = name;
                    TestHost.Field<DevExpress.XtraEditors.CheckEdit>(c, "checkEdit_CreateEmpty").Checked = true;
                    TestHost.Call(c, "simpleButton_OK_Click");
                });
                TestHost.Call(f, "simpleButton_CreateSystemLibrary_Click");
                roots = TestHost.Field<TreeList>(f, "treeList1").Nodes.Cast<TreeListNode>().Count(n => n[0].ToString() == name);
            });
            Assert.NotNull(Library(name));
            Assert.Equal(1, roots);
        }

        [Fact]
        public void CreateSystemLibrary_TheNameOfAnExistingLibrary_IsRefused()
        {
            SystemLibrary library = NewLibrary();
            int count = SystemLibrarys.GetSystemLibrarys().Count;
            DialogResult result = DialogResult.None;
            InManager(f =>
            {
                Answer<CreateSystemLibForm>(c =>
                {
                    TestHost.OnForm("MessageBoxForm", m => m.Close());
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(c, "textEdit1").Text = library.Name;
                    TestHost.Call(c, "simpleButton_OK_Click");
                    result = c.DialogResult;
                    c.Close();
                });
                TestHost.Call(f, "simpleButton_CreateSystemLibrary_Click");
            });
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Equal(count, SystemLibrarys.GetSystemLibrarys().Count);
        }

        [Fact]
        public void ColorLibrary_CreateColour_TheEditedRgbIsAddedToTheLibrary()
        {
            SystemLibrary library = NewLibrary();
            ColorLibrary colors = library.GetColorLibrary();
            int count = colors.ColorCount;
            InManager(f =>
            {
                Focus(f, library, ColorLib);
                var ui = TestHost.Field<ColorLibUI>(f, "colorLibUI");
                Answer<ColorEditForm>(c =>
                {
                    var rgb = TestHost.Field<RGBcolorEditUI>(c, "rgbEditUI");
                    TestHost.Field<DevExpress.XtraEditors.SpinEdit>(rgb, "rEdit").Value = 10;
                    TestHost.Field<DevExpress.XtraEditors.SpinEdit>(rgb, "gEdit").Value = 20;
                    TestHost.Field<DevExpress.XtraEditors.SpinEdit>(rgb, "bEdit").Value = 30;
                    c.DialogResult = DialogResult.OK;
                });
                TestHost.Call(ui, "barButtonItem_CreateClr_ItemClick");
            });
            Assert.Equal(count + 1, colors.ColorCount);
            Assert.Equal(System.Drawing.Color.FromArgb(10, 20, 30), colors.GetColor(count));
        }

        [Fact]
        public void ColorLibrary_DeleteAndRename_DeleteSparesTheProtectedColours()
        {
            SystemLibrary library = NewLibrary();
            ColorLibrary colors = library.GetColorLibrary();
            colors.AddColor(new RalteTec.GeoMap.Color { R = 1, G = 2, B = 3 });
            int last = colors.ColorCount - 1;
            InManager(f =>
            {
                Focus(f, library, ColorLib);
                var ui = TestHost.Field<ColorLibUI>(f, "colorLibUI");
                ListView list = TestHost.Field<ListView>(ui, "listView1");
                Select(list, list.VirtualListSize - 1);
                TestHost.Call(ui, "listView1_AfterLabelEdit", list, new LabelEditEventArgs(list.VirtualListSize - 1, "ochre"));
                Select(list, 1, list.VirtualListSize - 1);
                TestHost.OnForm("MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
                TestHost.Call(ui, "barButtonItem_DelClr_ItemClick");
            });
            Assert.Equal("ochre", colors.GetColorByNo(last).Name);
            Assert.False(colors.IsColorValid(last));
            Assert.True(colors.IsColorValid(1));
        }

        [Fact]
        public void SpecialColours_AddThenSave_KeepsTheCmykOfTheNewColour()
        {
            SystemLibrary library = NewLibrary();
            ColorLibrary colors = library.GetColorLibrary();
            InManager(f =>
            {
                Focus(f, library, ColorLib);
                var ui = TestHost.Field<ColorLibUI>(f, "colorLibUI");
                Answer<SpecialColorEditForm>(s =>
                {
                    TestHost.Call(s, "simpleButton_Add_Click");
                    TestHost.Field<HDControl>(s, "cHDCtrl").Value = 50;
                    TestHost.Call(s, "simpleButton_Save_Click");
                    TestHost.Call(s, "simpleButton_Exit_Click");
                });
                TestHost.Call(ui, "barButtonItem_SpecialColor_ItemClick");
            });
            Assert.Equal(1, colors.SpecialColorCount);
            byte c, m, y, k;
            colors.GetSpecialColor(0, out c, out m, out y, out k);
            Assert.Equal(128, c);
            Assert.Equal(100, m);
        }

        [Fact]
        public void SpecialColours_EditedThenAnotherPickedAndNotSaved_SaveLeavesTheFirstColour()
        {
            SystemLibrary library = NewLibrary();
            ColorLibrary colors = library.GetColorLibrary();
            colors.AddSpecialColor(10, 20, 30, 40);
            colors.AddSpecialColor(200, 150, 100, 50);
            InManager(f =>
            {
                Focus(f, library, ColorLib);
                var ui = TestHost.Field<ColorLibUI>(f, "colorLibUI");
                Answer<SpecialColorEditForm>(s =>
                {
                    ListView list = TestHost.Field<ListView>(s, "listView1");
                    TestHost.Field<HDControl>(s, "cHDCtrl").Value = 50;
                    TestHost.OnForm("MessageBoxForm", box => box.DialogResult = DialogResult.No);
                    list.FocusedItem = list.Items[1];
                    list.Items[1].Selected = true;
                    TestHost.Call(s, "simpleButton_Save_Click");
                    TestHost.Call(s, "simpleButton_Exit_Click");
                });
                TestHost.Call(ui, "barButtonItem_SpecialColor_ItemClick");
            });
            byte c, m, y, k;
            colors.GetSpecialColor(0, out c, out m, out y, out k);
            Assert.Equal(new byte[] { 10, 20, 30, 40 }, new[] { c, m, y, k });
        }

        [Fact]
        public void SymbolLibrary_DeleteASymbol_ThenTheRecycleBinRestoresIt()
        {
            SystemLibrary library = NewLibrary();
            SymbolLibrary symbols = library.GetSymbolLibrary();
            VectorSymbol symbol = AddPointSymbol(library, "well");
            bool removed = false;
            InManager(f =>
            {
                Focus(f, library, SymbolLib, 0);
                var ui = TestHost.Field<SymbolLibUI>(f, "pntSymbolLibUI");
                ListView list = TestHost.Field<ListView>(ui, "listView1");
                Select(list, 0);
                TestHost.OnForm("MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
                TestHost.Call(ui, "barBtnItemDel_ItemClick");
                removed = symbols.GetSymbol(SymbolGeomType.sgmPoint, symbol.SymbolNo, 0) == null;
                Answer<SymbolsRecycleBinForm>(r =>
                {
                    Focus(r, library, 0, 0);
                    Select(TestHost.Field<ListView>(r, "listView1"), 0);
                    TestHost.Call(r, "barButtonItem_ReUse_ItemClick");
                    r.Close();
                });
                TestHost.Call(f, "simpleButton_RecycleBin_Click");
            });
            Assert.True(removed);
            // Closing the recycle bin saves the library and reads it again: the symbol is back, read from its file.
            Assert.Equal("well", ((Symbol)symbols.GetSymbol(SymbolGeomType.sgmPoint, symbol.SymbolNo, 0)).Name);
        }

        [Fact]
        public void RecycleBin_RestoreInOneLibraryThenFocusAnother_BothAreSavedOnClose()
        {
            SystemLibrary library = NewLibrary(), other = NewLibrary();
            SymbolLibrary symbols = library.GetSymbolLibrary();
            VectorSymbol symbol = AddPointSymbol(library, "well");
            symbols.Remove(SymbolGeomType.sgmPoint, symbol.SymbolNo, 0);
            symbols.Save();
            InManager(f =>
            {
                Answer<SymbolsRecycleBinForm>(r =>
                {
                    Focus(r, library, 0, 0);
                    Select(TestHost.Field<ListView>(r, "listView1"), 0);
                    TestHost.Call(r, "barButtonItem_ReUse_ItemClick");
                    Focus(r, other, 0, 0);
                    r.Close();
                });
                TestHost.Call(f, "simpleButton_RecycleBin_Click");
            });
            // Read again from its file: the restore was saved though another library was focused at close.
            symbols.ReOpen();
            Assert.NotNull(symbols.GetSymbol(SymbolGeomType.sgmPoint, symbol.SymbolNo, 0));
        }

        [Fact]
        public void SearchResults_DeleteTwoSelected_BothLeaveTheLibraryAndTheList()
        {
            SystemLibrary library = NewLibrary();
            SymbolLibrary symbols = library.GetSymbolLibrary();
            VectorSymbol first = AddPointSymbol(library, "well1"), pit = AddPointSymbol(library, "pit"), second = AddPointSymbol(library, "well2");
            int left = -1;
            InManager(f =>
            {
                Focus(f, library, SymbolLib, 0);
                TestHost.Field<DevExpress.XtraBars.BarEditItem>(f, "barEditItem_SearchMode").EditValue =
                    TestHost.Field<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(f, "repositoryItemComboBox1").Items[1];
                TestHost.Field<DevExpress.XtraBars.BarEditItem>(f, "barEditItem_SearchValue").EditValue = "well";
                TestHost.Call(f, "barBtnItemSearch_ItemClick");
                ListView found = TestHost.Field<ListView>(f, "listView_SearchView");
                Select(found, 0, 1);
                TestHost.OnForm("MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
                TestHost.Call(f, "listView_SearchView_KeyUp", found, new KeyEventArgs(Keys.Delete));
                left = found.VirtualListSize;
            });
            Assert.Equal(0, left);
            Assert.Null(symbols.GetSymbol(SymbolGeomType.sgmPoint, first.SymbolNo, 0));
            Assert.Null(symbols.GetSymbol(SymbolGeomType.sgmPoint, second.SymbolNo, 0));
            Assert.NotNull(symbols.GetSymbol(SymbolGeomType.sgmPoint, pit.SymbolNo, 0));
        }

        [Fact]
        public void SymbolLibrary_Rename_TheSymbolTakesTheName()
        {
            SystemLibrary library = NewLibrary();
            VectorSymbol symbol = AddPointSymbol(library, "well");
            InManager(f =>
            {
                Focus(f, library, SymbolLib, 0);
                var ui = TestHost.Field<SymbolLibUI>(f, "pntSymbolLibUI");
                TestHost.Call(ui, "listView1_AfterLabelEdit", ui, new LabelEditEventArgs(0, "spring"));
            });
            Assert.Equal("spring", ((Symbol)library.GetSymbolLibrary().GetSymbol(SymbolGeomType.sgmPoint, symbol.SymbolNo, 0)).Name);
        }

        [Fact]
        public void FontLibrary_ChooseAFontForASlot_PutsTheFontThere()
        {
            SystemLibrary library = NewLibrary();
            string family = System.Drawing.FontFamily.Families[0].Name;
            InManager(f =>
            {
                Focus(f, library, FontLib);
                var ui = TestHost.Field<FontLibUI>(f, "fontLibUI");
                TestHost.Field<DevExpress.XtraGrid.Views.Grid.GridView>(ui, "gridView1").FocusedRowHandle = 20;
                var combo = new DevExpress.XtraEditors.ComboBoxEdit { EditValue = family };
                TestHost.Call(ui, "repositoryItemComboBox1_EditValueChanged", combo, EventArgs.Empty);
            });
            Assert.Equal(family, library.GetFontLibrary().GetFontByNo(20).Name);
        }

        [Fact]
        public void LibraryConversion_AnOldLibraryIn_ThenOutAgain_CarriesItsFiles()
        {
            string old = Path.Combine(Path.GetTempPath(), "old" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Path.Combine(old, "clib"));
            Directory.CreateDirectory(Path.Combine(old, "slib"));
            File.WriteAllText(Path.Combine(old, "slib", "point.lib"), "symbols");
            File.WriteAllText(Path.Combine(old, "clib", "font.fnt"), "fonts");
            string name = "cvt" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string back = Path.Combine(Path.GetTempPath(), "back" + Guid.NewGuid().ToString("N").Substring(0, 8));
            InManager(f =>
            {
                Answer<LibCvt6To7Form>(c =>
                {
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(c, "textEdit_Lib7XName").Text = name;
                    TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(c, "buttonEdit_Lib6XSymPath").Text = Path.Combine(old, "slib");
                    TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(c, "buttonEdit_Lib6XFntPath").Text = Path.Combine(old, "clib");
                    TestHost.OnForm("MessageBoxForm", m => m.Close());
                    TestHost.Call(c, "simpleButton_Convert_Click");
                });
                TestHost.Call(f, "simpleButton_Convert6To7_Click");
                Answer<LibCvt7To6Form>(c =>
                {
                    SystemLibrarys libraries = SystemLibrarys.GetSystemLibrarys();
                    TestHost.Field<DevExpress.XtraEditors.ComboBoxEdit>(c, "comboBoxEdit_Lib7X").SelectedIndex =
                        Enumerable.Range(0, libraries.Count).First(i => libraries.GetSystemLibrary(i).Name == name);
                    TestHost.Field<DevExpress.XtraEditors.ButtonEdit>(c, "buttonEdit_Lib6XPath").Text = back;
                    TestHost.Field<DevExpress.XtraEditors.TextEdit>(c, "buttonEdit_Lib6XName").Text = "old6";
                    TestHost.OnForm("MessageBoxForm", m => m.Close());
                    TestHost.Call(c, "simpleButton_Convert_Click");
                });
                TestHost.Call(f, "simpleButton_Convert7To6_Click");
            });
            SystemLibrary library = Library(name);
            Assert.NotNull(library);
            Assert.True(File.Exists(Path.Combine(library.FilePath, "Slib", "point.lib")));
            Assert.Equal("symbols", File.ReadAllText(Path.Combine(back, "old6", "SLib", "point.lib")));
            Assert.True(File.Exists(Path.Combine(back, "old6", "CLib", "font.fnt")));
        }

        // A fresh start's default library (with no data file of its own) has the plain symbols the program ships: Look over
        // symbol lists its point, line and region ones, the manager's 3D point page its 3D points.
        [Fact]
        public void DefaultLibrary_AtAFreshStart_ListsTheShippedSymbolsOfEveryKind()
        {
            string[] listed = null;
            TestHost.OnDialog<RalteTec.UI.Controls.SymbolSelectFormEx>(f =>
            {
                listed = f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + i.SubItems[2].Text).ToArray();
                ((Button)f.CancelButton).PerformClick();
            });
            TestHost.Click<LookOverSymbolPlugin>();
            string[] points3D = null;
            InManager(f =>
            {
                Focus(f, SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary(), Symbol3DLib, 0);
                ListView list = TestHost.Field<ListView>(TestHost.Field<Symbol3DLibUI>(f, "pntSymbol3DLibUI"), "listView1");
                points3D = Enumerable.Range(0, list.Items.Count).Select(i => list.Items[i].Text).ToArray();
            });
            Assert.Contains("点实心圆", listed);
            Assert.Contains("线实线", listed);
            Assert.Contains("区实心填充", listed);
            Assert.Contains("三维点", points3D);
        }

        [Fact]
        public void Symbol3DLibrary_RenameThenDelete_TheSymbolIsRenamedThenInTheRecycleBin()
        {
            SystemLibrary library = NewLibrary();
            Symbol3DLibrary symbols = library.GetSymbol3DLibrary();
            var symbol = new PointSymbol3D();
            int no = symbols.AddSymbol(symbol);
            InManager(f =>
            {
                Focus(f, library, Symbol3DLib, 0);
                var ui = TestHost.Field<Symbol3DLibUI>(f, "pntSymbol3DLibUI");
                TestHost.Call(ui, "listView1_AfterLabelEdit", ui, new LabelEditEventArgs(0, "borehole"));
                Select(TestHost.Field<ListView>(ui, "listView1"), 0);
                TestHost.OnForm("MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
                ui.barButtonItem_Del_ItemClick(null, null);
            });
            Assert.Equal("borehole", symbol.GetName());
            var removed = new System.Collections.Generic.List<int>();
            symbols.SelectRemovedSymbols(SymbolType.ST_3D_POINT, ref removed);
            Assert.Equal(new[] { no }, removed);
        }

        [Fact]
        public void SymbolLibrary_ClassManage_AddRenameDelete_TheLibrarysClassesAndTheirSymbolsFollow()
        {
            SystemLibrary library = NewLibrary();
            SymbolClasses classes = library.GetSymbolLibrary().GetSymbolClasses();
            classes.Append("地层");
            classes.Append("构造");
            VectorSymbol stratum = AddPointSymbol(library, "sand"), fault = AddPointSymbol(library, "fault");
            stratum.ClassName = "地层";
            fault.ClassName = "构造";
            InManager(f =>
            {
                Focus(f, library, SymbolLib, 0);
                Answer<ClassManageForm>(c =>
                {
                    var list = TestHost.Field<DevExpress.XtraEditors.ListBoxControl>(c, "listBoxControl_Classes");
                    var name = TestHost.Field<DevExpress.XtraEditors.TextEdit>(c, "textEdit_Name");
                    name.Text = "岩性";
                    TestHost.Call(c, "simpleButton_Add_Click");
                    list.SelectedIndex = 0;
                    name.Text = "地层单位";
                    TestHost.Call(c, "simpleButton_Rename_Click");
                    list.SelectedIndex = 1;
                    TestHost.Call(c, "simpleButton_Delete_Click");
                    TestHost.Call(c, "simpleButton_OK_Click");
                });
                TestHost.Call(TestHost.Field<SymbolLibUI>(f, "pntSymbolLibUI"), "barButtonItem_Manage_ItemClick");
            });
            Assert.Equal(new[] { "地层单位", "岩性" }, Enumerable.Range(0, classes.Count).Select(classes.GetClassName));
            // The renamed class keeps its symbol; the deleted class's symbol is left unclassified.
            Assert.Equal(new object[] { "地层单位", "" }, new[] { stratum.ClassName, fault.ClassName });
        }

        [Fact]
        public void ColorLibrary_EditAColourInCmyk_TheLibraryColourTakesTheRgbItGives()
        {
            SystemLibrary library = NewLibrary();
            ColorLibrary colors = library.GetColorLibrary();
            int no = colors.AddColor(new RalteTec.GeoMap.Color { R = 200, G = 10, B = 10 });
            InManager(f =>
            {
                Focus(f, library, ColorLib);
                var ui = TestHost.Field<ColorLibUI>(f, "colorLibUI");
                ListView list = TestHost.Field<ListView>(ui, "listView1");
                Select(list, list.VirtualListSize - 1);
                Answer<ColorEditForm>(c =>
                {
                    var cmyk = TestHost.Field<CMYKcolorEditUI>(c, "cmykEditUI");
                    TestHost.Field<DivColorControl>(cmyk, "cHDCtrl").Value = 100;
                    TestHost.Field<DivColorControl>(cmyk, "mHDCtrl").Value = 0;
                    TestHost.Field<DivColorControl>(cmyk, "yHDCtrl").Value = 0;
                    TestHost.Field<DivColorControl>(cmyk, "kHDCtrl").Value = 0;
                    c.DialogResult = DialogResult.OK;
                });
                TestHost.Call(ui, "barButtonItem_EditClr_ItemClick");
            });
            Assert.Equal(System.Drawing.Color.FromArgb(0, 255, 255), colors.GetColor(no));
        }
    }
}
