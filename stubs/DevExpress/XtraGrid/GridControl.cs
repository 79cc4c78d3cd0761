// Stands in for DevExpress.XtraGrid.GridControl on WinForms: shows its DataSource in a DataGridView, through its MainView (a GridView).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        object dataSource;
        string dataMember = string.Empty;
        BaseView mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = System.Drawing.SystemColors.Window,
                BindingContext = new BindingContext()
            };
            Controls.Add(Grid);
            Grid.MouseDown += (s, e) => OnMouseDown(e);
            Grid.MouseUp += (s, e) => { OnMouseUp(e); mainView?.RaiseMouseUp(e); };
            Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            Grid.Click += (s, e) => { OnClick(e); mainView?.RaiseClick(e); };
            Grid.DoubleClick += (s, e) => { OnDoubleClick(e); mainView?.RaiseDoubleClick(e); };
            Grid.KeyDown += (s, e) => OnKeyDown(e);
        }

        // The DataGridView that shows the rows.
        internal DataGridView Grid { get; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? string.Empty; Bind(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                Bind();
            }
        }

        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public IDXMenuManager MenuManager { get; set; }

        void Bind()
        {
            Grid.DataSource = null;
            Grid.DataMember = HasList(dataSource, dataMember) ? dataMember : string.Empty;
            Grid.DataSource = mainView != null && mainView.ShowsRows ? null : dataSource;
            mainView?.OnDataSourceChanged();
        }

        // Whether the source has a list of that name (a table of a data set, a relation of a table); a name it lacks shows
        // the source itself.
        static bool HasList(object source, string member)
        {
            if (source == null || string.IsNullOrEmpty(member)) return false;
            PropertyDescriptor property = ListBindingHelper.GetListItemProperties(source).Find(member, true);
            return property != null && property.PropertyType != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(property.PropertyType);
        }

        public void RefreshDataSource() { Bind(); }
        public void BeginUpdate() { Grid.SuspendLayout(); }
        public void EndUpdate() { Grid.ResumeLayout(); Grid.Invalidate(); }
        public void BeginInit() { }
        public void EndInit() { Bind(); }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views) Add(v);
        }
    }
}
