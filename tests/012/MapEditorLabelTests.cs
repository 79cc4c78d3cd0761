// Tests of part 012's region label points: Create label point and Label points merge, through the commands as the main
// window runs them, their geodatabase dialogs answered through the dialogs' own controls.
using System;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using RalteTec.UI.Controls;
using Xunit;
using Record = RalteTec.GeoObjects.Att.Record;
using static RalteTec.Tests.MapEditor.MapEditorTests;

namespace RalteTec.Tests.MapEditor
{
    public class MapEditorLabelTests
    {
        private static Fields NewFields(params string[] names)
        {
            var fields = new Fields();
            foreach (string name in names)
                fields.AppendField(new Field { FieldName = name, FieldType = name == "mpLayer" ? FieldType.Int : FieldType.String, FieldLength = 20 });
            return fields;
        }

        private static void Append(SFeatureCls cls, IGeometry geometry, params object[] nameValues)
        {
            var record = new Record(cls.Fields);
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                record.SetValue((string)nameValues[i], nameValues[i + 1]);
            cls.Append(geometry, record, null);
        }

        private static T Ctl<T>(Control form, string name) where T : Control
        {
            return form.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>Answers Label points merge's open dialog: the database's name typed and opened, the region class picked, Open pressed.</summary>
        private static void PickRegionClass(DataBase db, string name)
        {
            TestHost.OnDialog<GDBOpenFileDialog>(f =>
            {
                Ctl<TextBox>(f, "textBox_Name").Text = db.Name;
                Ctl<Button>(f, "button_OK").PerformClick();
                Ctl<ListView>(f, "listView_Items").Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
                Ctl<Button>(f, "button_OK").PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
        }

        [Fact]
        public void LabelPointsMerge_GivesTheRegionTheLabelsValues_AndKeepsTheFieldsTheLabelHasNot()
        {
            DataBase db = TestHost.NewDb("T012L_");
            var regions = new SFeatureCls(db);
            regions.Create("regs", GeomType.Region, 0, 0, NewFields("mpLayer", "rock"));
            Append(regions, Box(10, 10, 60, 60), "mpLayer", 2, "rock", "?");
            var labels = new SFeatureCls(db);
            labels.Create("labels", GeomType.Point, 0, 0, NewFields("rock"));
            Append(labels, new GeoPoint(new Dot(30, 30)), "rock", "granite");
            OpenMap(Layer(regions, "regs"), Layer(labels, "labels", LayerState.Editable));
            PickRegionClass(db, "regs");
            Run<RegLabelCombine>();
            Record att = regions.GetAtt(1);
            Assert.Equal("2 granite", att.GetFldToStr("mpLayer") + " " + att.GetFldToStr("rock"));
        }

        [Fact]
        public void LabelPointsMadeFromTheRegions_OneEditedThenMerged_GiveItsRegionTheNewValue()
        {
            DataBase db = TestHost.NewDb("T012L_");
            var regions = new SFeatureCls(db);
            regions.Create("regs", GeomType.Region, 0, 0, NewFields("rock"));
            Append(regions, Box(10, 10, 40, 40), "rock", "a");
            Append(regions, Box(50, 50, 90, 90), "rock", "b");
            MapControl control = OpenMap(Layer(regions, "regs"));
            TestHost.OnDialog<GDBSaveFileDialog>(f =>
            {
                var tree = Ctl<TreeView>(f, "treeView_Catalog");
                TreeNode source = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "RalteTecLocal");
                source.Expand();
                tree.SelectedNode = source.Nodes.Cast<TreeNode>().Single(n => n.Text == db.Name);
                Ctl<TextBox>(f, "textBox_Name").Text = "labels";
                Ctl<Button>(f, "button_OK").PerformClick();
            });
            TestHost.OnForm("MessageBoxForm", f => f.Close());
            Run<EditRegLabel>();
            MapLayer labelLayer = TestHost.Ui(() => control.ActiveMap.get_Layer(1));
            TestHost.Ui(() => RalteTec.WorkSpace.WorkSpacePanel.Tree.BuildMenu(labelLayer).Items.OfType<ToolStripMenuItem>()
                .First(i => i.Text.StartsWith("Editable")).PerformClick());
            var labels = (SFeatureCls)labelLayer.GetData();
            Record edited = labels.GetAtt(1);
            edited.SetValue("rock", "gneiss");
            labels.UpdateAtt(1, edited);
            PickRegionClass(db, "regs");
            Run<RegLabelCombine>();
            Assert.Equal(new[] { "gneiss", "b" }, new long[] { 1, 2 }.Select(id => regions.GetAtt(id).GetFldToStr("rock")).ToArray());
        }
    }
}
