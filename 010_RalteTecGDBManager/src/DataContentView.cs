using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 数据内容视图：按目录树当前节点显示数据预览（服务器、数据库、文件夹）、
    /// 类信息（某个数据）或数据库日志（日志类型节点）
    /// </summary>
    internal class DataContentView : XtraUserControl
    {
        private readonly IApplication app;
        /// <summary>数据预览视图</summary>
        internal PreviewDatasView previewView;
        /// <summary>类信息视图（与本视图一同创建，程序加载时恢复保存的页面）</summary>
        internal XClsInfoView xClsView;
        /// <summary>数据库日志视图</summary>
        internal DBLogView dbLogView;

        public DataContentView(IApplication app)
        {
            this.app = app;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            previewView = new PreviewDatasView(app) { Dock = DockStyle.Fill, Name = "previewView" };
            dbLogView = new DBLogView { Dock = DockStyle.Fill, Name = "dbLogView", Visible = false };
            xClsView = new XClsInfoView(app) { Dock = DockStyle.Fill, Name = "xClsView", Visible = false };
            Controls.Add(previewView);
            Controls.Add(dbLogView);
            Controls.Add(xClsView);
            Name = "DataContentView";
        }

        /// <summary>按节点切换显示的视图并显示节点的内容</summary>
        internal void DisplayInfo(TreeListNode trNode)
        {
            if (trNode != null && trNode.Tag is string)
            {
                Show(xClsView);
                xClsView.DisplayInfo(trNode);
            }
            else if (trNode != null && trNode.Tag is LogType && trNode.ParentNode != null)
            {
                Show(dbLogView);
                dbLogView.DisplayLogs(trNode.ParentNode.Tag as DataBase, (LogType)trNode.Tag);
            }
            else
            {
                Show(previewView);
                previewView.DisplayInfo(trNode);
            }
        }

        private void Show(Control view)
        {
            previewView.Visible = view == previewView;
            dbLogView.Visible = view == dbLogView;
            if (xClsView != null)
                xClsView.Visible = view == xClsView;
        }

        /// <summary>类信息视图中正在显示的类（没有则为 null）</summary>
        internal IBasCls GetCurClsInXClsView()
        {
            return xClsView != null && xClsView.Visible ? xClsView.GetDisplayCls() : null;
        }
    }
}
