using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 线拓扑检查结果：列出错误（类型、线号、位置），双击定位；清除按钮删除选中（未选则全部）的短线和重复线
    /// </summary>
    public class TopoCheckInfoForm : DevExpress.XtraEditors.XtraForm
    {
        private ListView listView_Errors;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Clear;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private MapControl mapControl;
        private MapLayer mapLayer;
        private SFeatureCls sfcls;

        public TopoCheckInfoForm()
        {
            InitializeComponent();
        }

        public void SetListViewItem(List<TopoErrorInfo> errorInfos, MapControl mapControl, MapLayer mapLayer, SFeatureCls sfcls)
        {
            this.mapControl = mapControl;
            this.mapLayer = mapLayer;
            this.sfcls = sfcls;
            listView_Errors.Items.Clear();
            foreach (TopoErrorInfo info in errorInfos)
            {
                ListViewItem item = new ListViewItem(new[] { GetErrorType(info.ErrType), info.Arc1.ToString(),
                    info.ErrPos == null ? "" : info.ErrPos.X.ToString("0.###") + "," + info.ErrPos.Y.ToString("0.###") });
                item.Tag = info;
                listView_Errors.Items.Add(item);
            }
        }

        private static string GetErrorType(TopErrType errType)
        {
            switch (errType)
            {
                case TopErrType.Typ_LtRepArc:
                    return "重复线";
                case TopErrType.Typ_LtShortArc:
                    return "短线";
                default:
                    return "悬挂线";
            }
        }

        private void simpleButton_Clear_Click(object sender, System.EventArgs e)
        {
            if (sfcls == null || mapControl == null)
                return;
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in listView_Errors.SelectedItems.Count > 0 ? (System.Collections.IEnumerable)listView_Errors.SelectedItems : listView_Errors.Items)
                items.Add(item);
            SelectSet selSet = new SelectSet();
            List<long> ids = new List<long>();
            foreach (ListViewItem item in items)
            {
                TopoErrorInfo info = (TopoErrorInfo)item.Tag;
                if (info.ErrType == TopErrType.Typ_LtRepArc || info.ErrType == TopErrType.Typ_LtShortArc)
                {
                    if (!ids.Contains(info.Arc1))
                        ids.Add(info.Arc1);
                    listView_Errors.Items.Remove(item);
                }
            }
            if (ids.Count == 0)
                return;
            selSet.Append(mapLayer, ids);
            mapControl.EditHistory.Start(ToString());
            mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
            new RalteTec.GeoMap.EditUtility.DataEditOper(selSet, mapControl.EditHistory).Delete();
            mapControl.EditHistory.End();
            mapControl.TryRefresh();
        }

        private void listView_Errors_DoubleClick(object sender, System.EventArgs e)
        {
            if (mapControl != null && listView_Errors.SelectedItems.Count > 0)
            {
                TopoErrorInfo info = (TopoErrorInfo)listView_Errors.SelectedItems[0].Tag;
                mapControl.StartFlash(mapLayer, info.Arc1, 500, 5, 6);
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            listView_Errors = new ListView();
            listView_Errors.View = View.Details;
            listView_Errors.FullRowSelect = true;
            listView_Errors.HideSelection = false;
            listView_Errors.Columns.Add("错误类型", 100);
            listView_Errors.Columns.Add("线号", 70);
            listView_Errors.Columns.Add("位置", 170);
            listView_Errors.SetBounds(12, 12, 356, 200);
            listView_Errors.DoubleClick += new System.EventHandler(listView_Errors_DoubleClick);
            simpleButton_Clear = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Clear.Text = "清除";
            simpleButton_Clear.Name = "simpleButton_Clear";
            simpleButton_Clear.SetBounds(190, 222, 80, 26);
            simpleButton_Clear.Click += new System.EventHandler(simpleButton_Clear_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "关闭";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 222, 80, 26);
            simpleButton_Cancel.Click += delegate { Close(); };
            Controls.Add(listView_Errors);
            Controls.Add(simpleButton_Clear);
            Controls.Add(simpleButton_Cancel);
            CancelButton = simpleButton_Cancel;
            Text = "线拓扑检查";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 260);
            ResumeLayout(false);
        }
    }
}
