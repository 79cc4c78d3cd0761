using System.Drawing;
using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.ClsProperty
{
    /// <summary>
    /// 图幅管理：列出地图集的图幅，删除选中的
    /// </summary>
    internal class MapSheetManager : GDBDialog
    {
        private readonly MapSet mapSet;
        private ListBoxControl listBox_Frames;

        public MapSheetManager(MapSet mapSet)
        {
            this.mapSet = mapSet;
            InitializeComponent();
            RefreshList();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_FrameManage + " - " + mapSet.ClsName;
            listBox_Frames = AddWide(new ListBoxControl { Name = "listBox_Frames" }, 180);
            var button_Remove = new SimpleButton { Name = "button_Remove", Text = Resources.String_Delete, Location = new Point(12, rowTop), Size = new Size(100, 26) };
            button_Remove.Click += delegate
            {
                if (listBox_Frames.SelectedIndex >= 0 && mapSet.RemoveFrame(mapSet.GetAllFrmIDList(false)[listBox_Frames.SelectedIndex]))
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
            listBox_Frames.Items.Clear();
            foreach (int id in mapSet.GetAllFrmIDList(false))
                listBox_Frames.Items.Add(id + "  " + mapSet.GetFrmName(id));
        }
    }
}
