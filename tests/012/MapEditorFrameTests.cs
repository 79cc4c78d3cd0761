// Tests of part 012's map frames (job 34): the basic, standard and custom frames and the grid, each from its command
// on a map, its dialog answered, to the frame's features in the map's new layers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using RalteTec.PluginEngine;
using Xunit;

namespace RalteTec.Tests
{
    public class MapEditorFrameTests
    {
        private static IApplication App
        {
            get { return TestHost.App; }
        }

        /// <summary>A new document with one empty map, shown in a map view; returns the map.</summary>
        private static Map OpenMap()
        {
            return TestHost.Ui(() =>
            {
                App.Document.Close(false);
                App.Document.New();
                var map = new Map { Name = "map1" };
                App.Document.GetMaps().Append(map);
                App.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewMap", map);
                return ((IMapContentsView)App.ActiveContentsView).MapControl.ActiveMap;
            });
        }

        /// <summary>The URL of a new database of the local data source.</summary>
        private static string NewDbUrl()
        {
            return TestHost.NewDb("T012F_").URL;
        }

        /// <summary>The features of the map's layer of that name: their "type" attribute and geometry.</summary>
        private static List<Tuple<string, IGeometry>> Features(Map map, string layerName)
        {
            return TestHost.Ui(() =>
            {
                MapLayer layer = Enumerable.Range(0, map.LayerCount).Select(i => map.get_Layer(i)).FirstOrDefault(l => l.Name == layerName);
                Assert.NotNull(layer);
                var result = new List<Tuple<string, IGeometry>>();
                object data = layer.GetData();
                RecordSet set = data is SFeatureCls ? ((SFeatureCls)data).SelectAllFeature() : ((AnnotationCls)data).Select((QueryDef)null);
                for (bool more = set.MoveFirst(); more; more = set.MoveNext())
                    result.Add(Tuple.Create(set.Att != null ? set.Att.GetFldToStr("type") : null, set.Geometry));
                return result;
            });
        }

        private static Rect Extent(IEnumerable<Tuple<string, IGeometry>> features, string type)
        {
            Rect[] rects = features.Where(f => f.Item1 == type).Select(f => f.Item2.CalRect()).ToArray();
            Assert.NotEmpty(rects);
            return new Rect(rects.Min(r => r.XMin), rects.Min(r => r.YMin), rects.Max(r => r.XMax), rects.Max(r => r.YMax));
        }

        /// <summary>Clicks the wizard's next (or, on its last page, finish) button.</summary>
        private static void Next(Form form)
        {
            var wizard = TestHost.Field<DevExpress.XtraWizard.WizardControl>(form, "wizardControl1");
            ((Button)typeof(DevExpress.XtraWizard.WizardControl).GetField("next", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wizard)).PerformClick();
        }

        /// <summary>The lengths of the bottom and left sides of the inner frame (its corners bottom-left, bottom-right, top-right, top-left).</summary>
        private static double[] Sides(IEnumerable<Tuple<string, IGeometry>> features)
        {
            GeoVarLine frame = ((GeoLines)features.Single(f => f.Item1 == "InnerFrame").Item2)[0];
            Func<int, int, double> length = (i, j) => Math.Sqrt(Math.Pow(frame.GetItem(j).X - frame.GetItem(i).X, 2) + Math.Pow(frame.GetItem(j).Y - frame.GetItem(i).Y, 2));
            return new[] { length(0, 1), length(0, 3) };
        }

        private static DataGridView FindGrid(Control control)
        {
            foreach (Control child in control.Controls)
            {
                DataGridView grid = child as DataGridView ?? FindGrid(child);
                if (grid != null)
                    return grid;
            }
            return null;
        }

        /// <summary>The middle of the tree's cell of the row whose first value is the name, in the column.</summary>
        private static System.Drawing.Point Cell(DevExpress.XtraTreeList.TreeList tree, string name, int column)
        {
            TreeNode row = ((TreeView)tree).Nodes.Cast<TreeNode>().First(n => (string)((DevExpress.XtraTreeList.Nodes.TreeListNode)n.Tag)[0] == name);
            int y = row.Bounds.Y + row.Bounds.Height / 2;
            int[] xs = Enumerable.Range(0, tree.ClientSize.Width).Where(x => tree.CalcHitInfo(new System.Drawing.Point(x, y)).Column == tree.Columns[column]).ToArray();
            return new System.Drawing.Point((xs.First() + xs.Last()) / 2, y);
        }

        private static string[] Texts(Map map, string layerName)
        {
            return Features(map, layerName).Select(f => ((GeoAnno)f.Item2).Text).ToArray();
        }

        // Job 34: the basic frame of a sheet number makes the sheet's frame on paper at its scale (a 15' by 10' sheet
        // at 1:50000 near 39.5°N is about 429 by 370 mm), its kilometre grid, and its titles and neighbours' numbers.
        [Fact]
        public void MapFrameBasic_ASheetNumber_MakesItsFrameGridAndTitlesInTheMap()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            TestHost.OnForm("MapFrameBasicForm", f =>
            {
                TestHost.Field<RadioGroup>(f, "radioGroup_BaseInfo").SelectedIndex = 0;
                TestHost.Field<TextEdit>(f, "textEdit_Tfh").Text = "J50E003003";
                TestHost.Field<TextEdit>(f, "textEdit_Title").Text = "Hill";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                TestHost.Field<SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            TestHost.Click<MapFrameBasicCommand>();
            var lines = Features(map, "Frame_J50E003003_Lin");
            double[] sides = Sides(lines);
            Assert.InRange(sides[0], 425, 433);
            Assert.InRange(sides[1], 366, 374);
            Assert.InRange(lines.Count(l => l.Item1 == "Grid"), 35, 42);
            Assert.Single(Features(map, "Frame_J50E003003_Reg"));
            string[] texts = Texts(map, "Frame_J50E003003_Ann");
            Assert.Contains("Hill", texts);
            Assert.Contains("J50E003003", texts);
            Assert.Contains("J50E002003", texts);
            Assert.Contains("1:50000", texts);
        }
        // Job 34: the standard frame wizard: a 1:10000 sheet number on the first page, a main title typed and a publisher given
        // on the decorations page, Finish makes the 3'45" by 2'30" sheet near 22.8°N (about 641 by 462 mm) with its grid and scale in the map.
        [Fact]
        public void MapFrameStandard_ASheetNumberThroughTheWizard_MakesItsFrameInTheMap()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            object publisher = null;
            int nameWidth = 0;
            TestHost.OnForm("MapFrameStandardForm", f =>
            {
                TestHost.Field<RadioGroup>(f, "radioGroup_BaseInfo").SelectedIndex = 0;
                TestHost.Field<TextEdit>(f, "textEdit_Tfh").Text = "F49G028095";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                Next(f);
                // The main title typed in its row's cell of the decorations list, as a click opens it; the publisher through its row's
                // button and the dialog it opens.
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(TestHost.Field<object>(TestHost.Field<object>(f, "paramControl"), "decorationsCotrol"), "treeList");
                System.Drawing.Point title = Cell(tree, "主标题", 1);
                nameWidth = Enumerable.Range(0, title.X).First(x => tree.CalcHitInfo(new System.Drawing.Point(x, title.Y)).Column == tree.Columns[1]);
                TestHost.Click(tree, title);
                TestHost.Type(tree, "Hill\r");
                TestHost.OnForm("DecorationForm", d =>
                {
                    DataGridView grid = FindGrid(d);
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "content/text").Cells[1].Value = "Survey";
                    d.Controls.OfType<SimpleButton>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                });
                TestHost.Ui(() => TestHost.Click(tree, Cell(tree, "出版单位", 2)));
                publisher = tree.Nodes.First(n => (string)n[0] == "出版单位")[1];
                Next(f);
            });
            TestHost.Click<MapFrameStandardCommand>();
            var lines = Features(map, "Frame_F49G028095_Lin");
            double[] sides = Sides(lines);
            Assert.InRange(sides[0], 636, 646);
            Assert.InRange(sides[1], 457, 466);
            Assert.Contains(lines, l => l.Item1 == "Grid");
            Assert.Contains("1:10000", Texts(map, "Frame_F49G028095_Ann"));
            Assert.Contains("Hill", Texts(map, "Frame_F49G028095_Ann"));
            Assert.Equal("Survey", publisher);
            // The names' column is as wide as its MinWidth asks at least (100 pixels), so 左下角附注 and 数字比例尺 read in full.
            Assert.True(nameWidth >= 100, "name column " + nameWidth);
            Assert.Contains("Survey", Texts(map, "Frame_F49G028095_Ann"));
        }

        // Job 34: the link table's cell in the decorations list holds its three rows on three lines; the sheet numbers edited
        // there are drawn as typed, with no line break kept at a row's end.
        [Fact]
        public void MapFrameStandard_LinkTableEditedInTheDecorationsList_DrawsTheNumbersWithoutTheLineBreaks()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            TestHost.OnForm("MapFrameStandardForm", f =>
            {
                TestHost.Field<TextEdit>(f, "textEdit_Tfh").Text = "F49G028095";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                Next(f);
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(TestHost.Field<object>(TestHost.Field<object>(f, "paramControl"), "decorationsCotrol"), "treeList");
                tree.Nodes.First(n => (string)n[0] == "接图表").SetValue(1, "A1;A2;A3\r\nB1;B3\r\nC1;C2;C3\r\n");
                Next(f);
            });
            TestHost.Click<MapFrameStandardCommand>();
            string[] texts = Texts(map, "Frame_F49G028095_Ann");
            Assert.Subset(new HashSet<string>(texts), new HashSet<string> { "A1", "A2", "A3", "B1", "B3", "C1", "C2", "C3" });
            Assert.DoesNotContain(texts, t => t.Contains("\r"));
        }

        // Job 34: the custom frame of a range in metres at 1:10000: the frame on paper is the range a tenth of a
        // millimetre a metre, with a line every kilometre and its number.
        [Fact]
        public void MapFrameCustom_ARangeInMetres_MakesTheFrameAtScaleWithItsKilometreLines()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            TestHost.OnForm("MapFrameCustomForm", f =>
            {
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Unit").SelectedIndex = 1;
                TestHost.Field<TextEdit>(f, "textEdit_XMin").Text = "500000";
                TestHost.Field<TextEdit>(f, "textEdit_XMax").Text = "502000";
                TestHost.Field<TextEdit>(f, "textEdit_YMin").Text = "4000000";
                TestHost.Field<TextEdit>(f, "textEdit_YMax").Text = "4001500";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                Next(f);
                Next(f);
            });
            TestHost.Click<MapFrameCustomCommand>();
            var lines = Features(map, "Frame_10000_Lin");
            Rect inner = Extent(lines, "InnerFrame");
            Assert.Equal(new[] { 50000.0, 400000, 50200, 400150 }, new[] { inner.XMin, inner.YMin, inner.XMax, inner.YMax });
            Assert.Equal(5, lines.Count(l => l.Item1 == "Grid"));
            Assert.Contains("01", Texts(map, "Frame_10000_Ann"));
        }

        // Job 34: the custom frame under 1:10000, where the grid lines are less than a kilometre apart (100 m at 1:1000, 500 m at
        // 1:5000): each line's number is its own kilometre value with the decimals the spacing needs (612.6 km reads 12.6).
        [Theory]
        [InlineData(1000, 612000, 613600, 3398000, 3399200, 100)]
        [InlineData(5000, 610000, 614000, 3396000, 3399000, 500)]
        public void MapFrameCustom_UnderOneToTenThousand_NumbersEachGridLineWithItsOwnValue(int scale, int xMin, int xMax, int yMin, int yMax, int step)
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            TestHost.OnForm("MapFrameCustomForm", f =>
            {
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Scale").Text = scale.ToString();
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Unit").SelectedIndex = 1;
                TestHost.Field<TextEdit>(f, "textEdit_XMin").Text = xMin.ToString();
                TestHost.Field<TextEdit>(f, "textEdit_XMax").Text = xMax.ToString();
                TestHost.Field<TextEdit>(f, "textEdit_YMin").Text = yMin.ToString();
                TestHost.Field<TextEdit>(f, "textEdit_YMax").Text = yMax.ToString();
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                Next(f);
                Next(f);
            });
            TestHost.Click<MapFrameCustomCommand>();
            Func<int, int, IEnumerable<string>> numbers = (min, max) => Enumerable.Range(0, (max - min) / step + 1)
                .Select(i => ((min + i * step) / 1000.0 % 100).ToString("00.0", System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(numbers(xMin, xMax).Concat(numbers(yMin, yMax)),
                Features(map, "Frame_" + scale + "_Ann").Where(a => a.Item1 == "Coord").Select(a => ((GeoAnno)a.Item2).Text));
        }

        // Job 34: the grid tool makes a grid of the rows and columns asked for over the range, and its frame region.
        [Fact]
        public void MapFrameGrid_FourColumnsTwoRows_MakesTheGridLinesOverTheRange()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            TestHost.OnForm("GridToolForm", f =>
            {
                TestHost.Field<TextEdit>(f, "textEdit_XMin").Text = "0";
                TestHost.Field<TextEdit>(f, "textEdit_XMax").Text = "400";
                TestHost.Field<TextEdit>(f, "textEdit_YMin").Text = "0";
                TestHost.Field<TextEdit>(f, "textEdit_YMax").Text = "200";
                TestHost.Field<TextEdit>(f, "textEdit_ColumnNum").Text = "4";
                TestHost.Field<TextEdit>(f, "textEdit_RowNum").Text = "2";
                TestHost.Field<TextEdit>(f, "checkEdit_ClsName").Text = "Grid1";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_AddToMap").Checked = true;
                TestHost.Field<SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            TestHost.Click<MapFrameGridCommand>();
            var lines = Features(map, "Grid1_Lin");
            Assert.Equal(8, lines.Count);
            Assert.Equal(new[] { 0.0, 100, 200, 300, 400 }, lines.Select(l => l.Item2.CalRect()).Where(r => r.XMin == r.XMax).Select(r => r.XMin).OrderBy(x => x));
            Assert.Single(Features(map, "Grid1_Reg"));
        }

        // Job 34: in degrees-minutes-seconds the grid tool takes a cell of 1°30'00" (13000) as 1.5 degrees, the unit its
        // style keeps (decimal degrees go in unchanged), when the style is chosen.
        [Fact]
        public void MapFrameGrid_CellSizeInDegreesMinutesSeconds_GoesIntoTheStyleInDegrees()
        {
            OpenMap();
            double[] cell = null;
            TestHost.OnForm("GridToolForm", f =>
            {
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Unit").SelectedIndex = 0;
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_GridType").SelectedIndex = 1;
                TestHost.Field<TextEdit>(f, "textEdit_CellWidth").Text = "13000";
                TestHost.Field<TextEdit>(f, "textEdit_CellHeight").Text = "3000";
                TestHost.OnDialog<RalteTec.Desktop.UI.Controls.StyleLibSelectorForm>(s => s.Close());
                TestHost.Field<SimpleButton>(f, "simpleButton_StyleSelect").PerformClick();
                GridInfo info = TestHost.Field<GridStyle>(f, "initGridStyle").GetInfo();
                cell = new[] { info.Dx, info.Dy };
                TestHost.Field<SimpleButton>(f, "simpleButton_Cancel").PerformClick();
            });
            TestHost.Click<MapFrameGridCommand>();
            Assert.Equal(1.5, cell[0], 9);
            Assert.Equal(0.5, cell[1], 9);
        }

        // Job 34: OK with a range box left empty says the data is wrong, and the grid tool stays open with what was typed.
        [Fact]
        public void MapFrameGrid_OkWithARangeBoxEmpty_SaysTheDataIsWrongAndStaysOpen()
        {
            OpenMap();
            string message = null;
            bool open = false;
            TestHost.OnForm("GridToolForm", f =>
            {
                TestHost.Field<TextEdit>(f, "textEdit_XMin").Text = "0";
                TestHost.Field<TextEdit>(f, "textEdit_XMax").Text = "400";
                TestHost.Field<TextEdit>(f, "textEdit_YMin").Text = "0";
                TestHost.OnForm("MessageBoxForm", m => { message = TestHost.Field<string>(m, "msgbox_text"); m.Close(); });
                TestHost.Field<SimpleButton>(f, "simpleButton_OK").PerformClick();
                open = f.Visible;
                TestHost.Field<SimpleButton>(f, "simpleButton_Cancel").PerformClick();
            });
            TestHost.Click<MapFrameGridCommand>();
            Assert.True(open);
            Assert.Equal(typeof(MapFrameGridCommand).Assembly.GetType("RalteTec.MapEditor.Plugin.Properties.Resources")
                .GetProperty("String_WrongUIData", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null), message);
        }

        // The basic frame by longitude and latitude (DDDMMSS) and a scale from the list names the sheet there: the
        // scale list's order must meet the sheet scales' order (1:50000 here gives the "E" sheet and class "Frame_5w").
        [Fact]
        public void MapFrameBasic_ByLonLatAndScale_NamesTheSheetAtThatScale()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            TestHost.OnForm("MapFrameBasicForm", f =>
            {
                TestHost.Field<RadioGroup>(f, "radioGroup_BaseInfo").SelectedIndex = 1;
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Scale").SelectedIndex = 3;
                TestHost.Field<TextEdit>(f, "textEdit_Lon").Text = "1143500";
                TestHost.Field<TextEdit>(f, "textEdit_Lat").Text = "393500";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                TestHost.Field<SimpleButton>(f, "simpleButton_OK").PerformClick();
            });
            TestHost.Click<MapFrameBasicCommand>();
            Assert.Contains("J50E003003", Texts(map, "Frame_5w_Ann"));
        }

        // Making a frame again under the same name asks to clear the old one; agreed, the map's layers are reused and
        // hold only the new frame. An invalid sheet number is refused and leaves the map as it was.
        [Fact]
        public void MapFrameBasic_AgainUnderTheSameName_ClearsAndReusesTheLayers_AndABadNumberIsRefused()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            Action<string> make = number =>
            {
                TestHost.OnForm("MapFrameBasicForm", f =>
                {
                    TestHost.Field<TextEdit>(f, "textEdit_Tfh").Text = number;
                    TestHost.Field<TextEdit>(f, "textEdit_ClsName").Text = "Sheet";
                    TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                    TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                    TestHost.Field<SimpleButton>(f, "simpleButton_OK").PerformClick();
                    if (f.Visible)
                        f.Close();
                });
                TestHost.Click<MapFrameBasicCommand>();
            };
            make("J50E003003");
            int count = Features(map, "Sheet_Lin").Count;
            TestHost.OnForm("MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
            make("J50E003004");
            Assert.Equal(4, TestHost.Ui(() => map.LayerCount));
            Assert.Equal(count, Features(map, "Sheet_Lin").Count);
            Assert.Contains("J50E003004", Texts(map, "Sheet_Ann"));
            TestHost.OnForm("MessageBoxForm", m => m.Close());
            make("J50X999");
            Assert.Contains("J50E003004", Texts(map, "Sheet_Ann"));
        }
        // The frame parameters page feeds the frame: a grid spacing changed there (2 km at 1:10000) spaces the
        // kilometre lines 200 mm apart on paper.
        [Fact]
        public void MapFrameStandard_GridSpacingChangedOnTheParametersPage_SpacesTheLinesSo()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            TestHost.OnForm("MapFrameStandardForm", f =>
            {
                TestHost.Field<TextEdit>(f, "textEdit_Tfh").Text = "F49G028095";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                Next(f);
                var grid = TestHost.Field<DataGridView>(TestHost.Field<object>(TestHost.Field<object>(f, "paramControl"), "frameControl"), "grid");
                foreach (DataGridViewRow row in grid.Rows)
                    if ((string)row.Cells[0].Value == "GridDx" || (string)row.Cells[0].Value == "GridDy")
                        row.Cells[1].Value = "2";
                Next(f);
            });
            TestHost.Click<MapFrameStandardCommand>();
            double[] xs = Features(map, "Frame_F49G028095_Lin").Where(l => l.Item1 == "Grid").Select(l => l.Item2.CalRect())
                .Where(r => r.XMax - r.XMin < 1e-6).Select(r => r.XMin).OrderBy(x => x).ToArray();
            Assert.True(xs.Length >= 2);
            Assert.All(xs.Skip(1).Zip(xs, (b, a) => b - a), d => Assert.Equal(200, d, 6));
        }
        // The custom frame refuses a range whose minimum is not below its maximum: a message, the wizard stays on its
        // first page, and nothing is made.
        [Fact]
        public void MapFrameCustom_AnInvertedRange_IsRefusedOnTheFirstPage()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            int page = -1;
            TestHost.OnForm("MapFrameCustomForm", f =>
            {
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Unit").SelectedIndex = 1;
                TestHost.Field<TextEdit>(f, "textEdit_XMin").Text = "502000";
                TestHost.Field<TextEdit>(f, "textEdit_XMax").Text = "500000";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                TestHost.OnForm("MessageBoxForm", m => m.Close());
                Next(f);
                page = TestHost.Field<DevExpress.XtraWizard.WizardControl>(f, "wizardControl1").SelectedPageIndex;
                f.Close();
            });
            TestHost.Click<MapFrameCustomCommand>();
            Assert.Equal(0, page);
            Assert.Equal(0, TestHost.Ui(() => map.LayerCount));
        }

        // The custom frame's automatic range of 40 by 40 centimetres at 1:10000 spans 4 km: in kilometres the maxima are
        // the minima plus 4.
        [Fact]
        public void MapFrameCustom_AnAutomaticFortyCentimetreRangeInKilometres_SpansFourKilometres()
        {
            OpenMap();
            string[] max = null;
            TestHost.OnForm("MapFrameCustomForm", f =>
            {
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_Unit").SelectedIndex = 0;
                TestHost.Field<TextEdit>(f, "textEdit_XMin").Text = "500";
                TestHost.Field<TextEdit>(f, "textEdit_YMin").Text = "4000";
                TestHost.Field<ComboBoxEdit>(f, "comboBoxEdit_RangeType").SelectedIndex = 1;
                max = new[] { TestHost.Field<TextEdit>(f, "textEdit_XMax").Text, TestHost.Field<TextEdit>(f, "textEdit_YMax").Text };
                f.Close();
            });
            TestHost.Click<MapFrameCustomCommand>();
            Assert.Equal(new[] { "504", "4004" }, max);
        }

        // The basic frame by longitude and latitude with the longitude left empty: the dialog says the coordinates are
        // invalid, and nothing is made.
        [Fact]
        public void MapFrameBasic_ByLonLatWithTheLongitudeEmpty_IsRefusedWithAMessage()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            bool told = false;
            Exception error = null;
            TestHost.OnForm("MapFrameBasicForm", f =>
            {
                TestHost.Field<RadioGroup>(f, "radioGroup_BaseInfo").SelectedIndex = 1;
                TestHost.Field<TextEdit>(f, "textEdit_Lon").Text = "";
                TestHost.Field<TextEdit>(f, "textEdit_Lat").Text = "393500";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                var box = TestHost.OnForm("MessageBoxForm", m => { told = true; m.Close(); });
                error = Xunit.Record.Exception(() => TestHost.Field<SimpleButton>(f, "simpleButton_OK").PerformClick());
                box.Stop();
                f.Close();
            });
            TestHost.Click<MapFrameBasicCommand>();
            Assert.Null(error);
            Assert.True(told);
            Assert.Equal(0, TestHost.Ui(() => map.LayerCount));
        }

        // The decoration template editor (from the frame parameters page): the main title's text changed there is saved as
        // a template, which the frame then takes its decorations from.
        [Fact]
        public void MapFrameStandard_EditTemplate_TheFrameTakesTheEditedMainTitle()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tpl" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".decsty");
            TestHost.OnForm("MapFrameStandardForm", f =>
            {
                TestHost.Field<TextEdit>(f, "textEdit_Tfh").Text = "F49G028095";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                Next(f);
                object param = TestHost.Field<object>(f, "paramControl");
                TestHost.OnForm("DecorationTemplateEditor", d =>
                {
                    var list = TestHost.Field<ListBoxControl>(d, "listBox_Decorations");
                    list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(item => item.ToString().StartsWith("主标题"));
                    TestHost.Field<TextEdit>(d, "textEdit_Text").Text = "Hill";
                    TestHost.OnForm("DialogForm", save =>
                    {
                        save.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = file;
                        save.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    });
                    TestHost.Field<SimpleButton>(d, "simpleButton_OK").PerformClick();
                });
                TestHost.Field<SimpleButton>(param, "simpleButton_EditTemplate").PerformClick();
                Next(f);
            });
            TestHost.Click<MapFrameStandardCommand>();
            Assert.Contains("Hill", Texts(map, "Frame_F49G028095_Ann"));
        }

        // A template without the classification (密级), a decoration in the middle of the list: the number scale unticked
        // in the decorations list is left out of the frame.
        [Fact]
        public void MapFrameStandard_TemplateWithoutAMiddleDecoration_LeavesOutTheOneUnticked()
        {
            Map map = OpenMap();
            string url = NewDbUrl();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tpl" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".decsty");
            TestHost.OnForm("MapFrameStandardForm", f =>
            {
                TestHost.Field<TextEdit>(f, "textEdit_Tfh").Text = "F49G028095";
                TestHost.Field<ButtonEdit>(f, "buttonEdit_URL").Text = url;
                TestHost.Field<CheckEdit>(f, "checkEdit_SaveToMap").Checked = true;
                Next(f);
                object param = TestHost.Field<object>(f, "paramControl");
                TestHost.OnForm("DecorationTemplateEditor", d =>
                {
                    var list = TestHost.Field<ListBoxControl>(d, "listBox_Decorations");
                    list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(item => item.ToString().StartsWith("密级"));
                    TestHost.Field<SimpleButton>(d, "simpleButton_Remove").PerformClick();
                    TestHost.OnForm("DialogForm", save =>
                    {
                        save.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = file;
                        save.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    });
                    TestHost.Field<SimpleButton>(d, "simpleButton_OK").PerformClick();
                });
                TestHost.Field<SimpleButton>(param, "simpleButton_EditTemplate").PerformClick();
                var tree = TestHost.Field<DevExpress.XtraTreeList.TreeList>(TestHost.Field<object>(param, "decorationsCotrol"), "treeList");
                tree.Nodes.First(n => (string)n[0] == "数字比例尺").Checked = false;
                Next(f);
            });
            TestHost.Click<MapFrameStandardCommand>();
            Assert.DoesNotContain("1:10000", Texts(map, "Frame_F49G028095_Ann"));
        }

        // A new decoration's location (the decoration list's New dialog): its place in the location grid, from the
        // SDK's layout documents, is kept in the decorations under the name given.
        [Fact]
        public void DecorationNew_AnXPlaceInTheLocationGrid_IsKeptUnderTheNewName()
        {
            var decorations = new MapDecoration();
            decorations.Add(new DecorationTitle { Name = "主标题" });
            TestHost.OnForm("DecorationNew", d =>
            {
                DataGridView grid = FindGrid(TestHost.Field<GroupControl>(d, "groupControl_Location"));
                grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "x/p").Cells[1].Value = "25.5";
                TestHost.Field<TextEdit>(d, "textEdit_Name").Text = "图名";
                TestHost.OnForm("MessageBoxForm", m => m.DialogResult = DialogResult.OK);
                TestHost.Field<SimpleButton>(d, "simpleButton_OK").PerformClick();
            });
            TestHost.Ui(() => new RalteTec.MapEditor.DecorationNew(decorations).ShowDialog());
            double x, y, a, b, c, e;
            string s1, s2, s3, s4, s5, s6, s7, s8;
            byte angle;
            Assert.Equal(1, decorations.GetLocation("图名", out x, out y, out s1, out s2, out s3, out s4, out a, out b, out s5, out s6, out s7, out s8, out c, out e, out angle));
            Assert.Equal(25.5, x);
        }
    }
}
