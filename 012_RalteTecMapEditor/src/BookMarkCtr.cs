using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 书签管理控件：列出当前地图的书签，添加书签（BookMarkCreate 确认名称和范围），双击书签跳转到其范围
    /// </summary>
    public class BookMarkCtr : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly RalteTec.PluginEngine.IApplication app;
        private Map map;
        private ListBox listBox_BookMarks;

        public BookMarkCtr(RalteTec.PluginEngine.IApplication app)
        {
            this.app = app;
            InitializeComponent();
        }

        /// <summary>
        /// 添加书签，rect1为空时取地图当前显示范围
        /// </summary>
        public void AddBookMark(Rect rect1)
        {
            if (map == null)
                return;
            using (BookMarkCreate form = new BookMarkCreate(map, rect1))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    map.GetBookMarks().Append(new BookMark { Name = form.BookMarkName, Rect = form.Range });
                    FillList();
                }
            }
        }

        /// <summary>
        /// 绑定地图并列出其书签
        /// </summary>
        public void InitialMapMarkView(Map activeMap)
        {
            map = activeMap;
            FillList();
        }

        /// <summary>
        /// 管理书签：选中第一个书签，双击跳转
        /// </summary>
        public void ManageBookMark()
        {
            FillList();
            if (listBox_BookMarks.Items.Count > 0 && listBox_BookMarks.SelectedIndex < 0)
                listBox_BookMarks.SelectedIndex = 0;
            listBox_BookMarks.Focus();
        }

        /// <summary>
        /// 跳转到第index个书签的范围
        /// </summary>
        public void GotoBookMark(int index)
        {
            BookMark bookMark = map == null ? null : map.GetBookMarks().GetItem(index);
            RalteTec.PluginEngine.IMapContentsView view = app == null ? null : app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView;
            if (bookMark != null && bookMark.Rect != null && view != null && view.MapControl != null)
                view.MapControl.DispRect = bookMark.Rect.Clone();
        }

        private void FillList()
        {
            listBox_BookMarks.Items.Clear();
            BookMarks bookMarks = map == null ? null : map.GetBookMarks();
            for (int i = 0; bookMarks != null && i < bookMarks.Count; i++)
                listBox_BookMarks.Items.Add(bookMarks.GetItem(i).Name);
        }

        private void listBox_BookMarks_DoubleClick(object sender, System.EventArgs e)
        {
            if (listBox_BookMarks.SelectedIndex >= 0)
                GotoBookMark(listBox_BookMarks.SelectedIndex);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            listBox_BookMarks = new ListBox();
            listBox_BookMarks.Name = "listBox_BookMarks";
            listBox_BookMarks.Dock = DockStyle.Fill;
            listBox_BookMarks.DoubleClick += new System.EventHandler(listBox_BookMarks_DoubleClick);
            Controls.Add(listBox_BookMarks);
            Size = new System.Drawing.Size(200, 300);
            ResumeLayout(false);
        }
    }
}
