using System.Drawing;
using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.ClsProperty
{
    /// <summary>
    /// 图层类管理：列出地图集的图层类，删除选中的
    /// </summary>
    internal class LayerClsManager : GDBDialog
    {
        private readonly MapSet mapSet;
        private ListBoxControl listBox_Lays;

        public LayerClsManager(MapSet mapSet)
        {
            this.mapSet = mapSet;
            InitializeComponent();
            RefreshList();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_LyrClsManage + " - " + mapSet.ClsName;
            listBox_Lays = AddWide(new ListBoxControl { Name = "listBox_Lays" }, 180);
            var button_Remove = new SimpleButton { Name = "button_Remove", Text = Resources.String_Delete, Location = new Point(12, rowTop), Size = new Size(100, 26) };
            button_Remove.Click += delegate
            {
                if (listBox_Lays.SelectedIndex >= 0 && mapSet.RemoveLay(mapSet.GetAllLayInfo(false)[listBox_Lays.SelectedIndex].Name))
                {
                    RefreshList();
                }
            };
            Controls.Add(button_Remove);
            rowTop += 34;
            AddButtons(true);
        }

        private void RefreshList()
        {
            listBox_Lays.Items.Clear();
            foreach (MapSetLayInfo lay in mapSet.GetAllLayInfo(false))
                listBox_Lays.Items.Add(lay.Name + "  " + lay.ClsURL);
        }
    }
}
