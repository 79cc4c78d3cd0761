using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager.Plugin
{
    /// <summary>
    /// 数据搜索面板：按名称（包含，不分大小写）在全部已连接的数据源、当前数据库或当前节点下搜索数据，
    /// 双击结果在目录中定位
    /// </summary>
    internal class SearchDatas : XtraUserControl
    {
        private static readonly XClsType[] searchTypes =
        {
            XClsType.FeatureDataSet, XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.ObjectCls, XClsType.RelationCls,
            XClsType.GNetLinkCls, XClsType.MapSet, XClsType.RasterCatalog, XClsType.RasterDataset
        };

        private readonly IApplication app;
        private readonly DataTable results = new DataTable();
        private ComboBoxEdit comboBox_Text;
        private ComboBoxEdit comboBox_Scope;
        private SimpleButton button_Search;
        private GridControl gridControl1;
        private GridView gridView1;
        private bool canSearchInCurrentDataBase;
        private bool canSearchInCurrentNode;

        public SearchDatas(IApplication app)
        {
            this.app = app;
            results.Columns.Add("Name", typeof(string));
            results.Columns.Add("Type", typeof(string));
            results.Columns.Add("URL", typeof(string));
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            comboBox_Text = new ComboBoxEdit { Name = "comboBox_Text", Location = new Point(6, 6), Width = 220 };
            comboBox_Scope = new ComboBoxEdit { Name = "comboBox_Scope", Location = new Point(232, 6), Width = 150 };
            comboBox_Scope.Properties.Items.AddRange(new object[] { Resources.String_AllDataSource, Resources.String_CurrentDatabase, Resources.String_CurrentNode });
            comboBox_Scope.SelectedIndex = 0;
            button_Search = new SimpleButton { Name = "button_Search", Text = Resources.String_Search, Location = new Point(388, 5), Size = new Size(80, 24) };
            button_Search.Click += delegate { Search(); };
            gridControl1 = new GridControl { Name = "gridControl1", Location = new Point(0, 36), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Size = new Size(600, 160) };
            gridView1 = new GridView();
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.Add(gridView1);
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridControl1.DataSource = results;
            gridControl1.DoubleClick += delegate { LocateResult(gridView1.FocusedRowHandle); };
            Controls.Add(comboBox_Text);
            Controls.Add(comboBox_Scope);
            Controls.Add(button_Search);
            Controls.Add(gridControl1);
            Name = "SearchDatas";
            Size = new Size(600, 200);
        }

        /// <summary>最近搜索过的文字</summary>
        internal List<string> SearchTextList
        {
            get
            {
                var list = new List<string>();
                foreach (object item in comboBox_Text.Properties.Items)
                    list.Add(item as string);
                return list;
            }
            set
            {
                comboBox_Text.Properties.Items.Clear();
                foreach (string text in value)
                    comboBox_Text.Properties.Items.Add(text);
            }
        }

        /// <summary>当前节点在数据库之下时，可以只搜当前数据库</summary>
        internal bool CanSearchInCurrentDataBase
        {
            get { return canSearchInCurrentDataBase; }
            set
            {
                canSearchInCurrentDataBase = value;
                if (!value && comboBox_Scope.SelectedIndex == 1)
                    comboBox_Scope.SelectedIndex = 0;
            }
        }

        /// <summary>当前节点可以搜索（数据源、数据库、要素数据集、栅格目录）时，可以只搜当前节点</summary>
        internal bool CanSearchInCurrentNode
        {
            get { return canSearchInCurrentNode; }
            set
            {
                canSearchInCurrentNode = value;
                if (!value && comboBox_Scope.SelectedIndex == 2)
                    comboBox_Scope.SelectedIndex = 0;
            }
        }

        /// <summary>搜索结果：名称、类型、URL</summary>
        internal DataTable Results
        {
            get { return results; }
        }

        /// <summary>把搜索范围设为目录的当前节点</summary>
        internal void SelectCurrentNode()
        {
            comboBox_Scope.SelectedIndex = canSearchInCurrentNode ? 2 : 0;
        }

        private GDBCatalog Catalog
        {
            get
            {
                IDockWindow dw = null;
                app.PluginContainer.DockWindows.TryGetValue(typeof(DWGDBCatalog).ToString(), out dw);
                return dw is DWGDBCatalog ? (dw as DWGDBCatalog).Catalog : null;
            }
        }

        /// <summary>按输入的文字和范围搜索，结果列入表格</summary>
        internal void Search()
        {
            string text = comboBox_Text.Text.Trim();
            results.Rows.Clear();
            GDBCatalog catalog = Catalog;
            if (text.Length == 0 || catalog == null)
                return;
            List<string> history = SearchTextList;
            history.Remove(text);
            history.Insert(0, text);
            SearchTextList = history;
            comboBox_Text.Text = text;

            TreeListNode node = catalog.FocusedNode;
            if (comboBox_Scope.SelectedIndex == 0 || node == null)
            {
                foreach (TreeListNode svrNode in catalog.GetRootNodes())
                {
                    Server svr = svrNode.Tag as Server;
                    if (svr == null || svr.GDBIDs == null)
                        continue;
                    foreach (int id in svr.GDBIDs)
                        SearchIn(svr.OpenGDB(id), -1, text);
                }
                return;
            }
            TreeListNode dbNode = node;
            while (dbNode != null && dbNode.Level > 1)
                dbNode = dbNode.ParentNode;
            if (comboBox_Scope.SelectedIndex == 2 && node.Level == 0)
            {
                Server svr = node.Tag as Server;
                if (svr != null && svr.GDBIDs != null)
                {
                    foreach (int id in svr.GDBIDs)
                        SearchIn(svr.OpenGDB(id), -1, text);
                }
                return;
            }
            DataBase db = dbNode != null ? dbNode.Tag as DataBase : null;
            int dsID = -1;
            if (comboBox_Scope.SelectedIndex == 2 && node.Tag is string && node[2] is int)
                dsID = (int)node[2];
            SearchIn(db, dsID, text);
        }

        private void SearchIn(DataBase db, int dsID, string text)
        {
            if (db == null || !db.HasOpened)
                return;
            foreach (XClsType type in searchTypes)
            {
                foreach (int id in db.GetXclses(type, dsID))
                {
                    XClsInfo info = db.GetXclsInfo(type, id);
                    if (info.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) < 0)
                        continue;
                    string url = db.URL + "/";
                    if (info.DsID > 0 && type != XClsType.RasterDataset && type != XClsType.FeatureDataSet)
                        url += "ds/" + db.GetXclsName(XClsType.FeatureDataSet, info.DsID) + "/";
                    else if (info.DsID > 0 && type == XClsType.RasterDataset)
                        url += "rcat/" + db.GetXclsName(XClsType.RasterCatalog, info.DsID) + "/";
                    results.Rows.Add(info.Name, LanguageConvert.XClsTypeConvert(type), url + GlobalFunctions.GetTypeUrl(type) + "/" + info.Name);
                }
            }
        }

        /// <summary>在目录中定位某行结果</summary>
        internal void LocateResult(int row)
        {
            GDBCatalog catalog = Catalog;
            if (catalog == null || row < 0 || row >= results.Rows.Count)
                return;
            string[] parts = (results.Rows[row][2] as string).Substring(7).Split('/');
            TreeListNode node = catalog.GetTrNodeByName(null, parts[0]);
            if (node != null && parts.Length > 1)
                node = catalog.GetTrNodeByName(node, parts[1]);
            if (node != null)
                node = catalog.GetTrNodeByName(node, Resources.String_SpatialData);
            for (int i = 2; node != null && i + 1 < parts.Length; i += 2)
            {
                node = catalog.GetTrNodeByName(node, LanguageConvert.XClsTypeConvert(RalteTec.Desktop.UI.Controls.WorkSpaceTree.GetTypeFromClsTypeStr(parts[i])));
                if (node != null)
                    node = catalog.GetTrNodeByName(node, parts[i + 1]);
            }
            if (node != null)
                catalog.LocateToTrNode(node);
        }
    }
}
