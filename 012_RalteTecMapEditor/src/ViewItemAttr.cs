using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图元属性停靠窗：列出当前地图选择集中的图元（图层、OID），选中一个则列出它的属性与坐标，并以它为选择发出 SelectionChanged；
    /// 每个地图控件保留一个图层过滤（一类图层或一个图层），查看要素的工具按它挑选图元
    /// </summary>
    public class ViewItemAttr : DevExpress.XtraEditors.XtraUserControl
    {
        private static readonly Dictionary<MapControl, object> filters = new Dictionary<MapControl, object>();
        private static readonly List<ViewItemAttr> views = new List<ViewItemAttr>();
        private static bool changing;

        private readonly IApplication app;
        private readonly List<KeyValuePair<MapLayer, long>> items = new List<KeyValuePair<MapLayer, long>>();
        private MapControl mapControl;
        private SelectSet watchedSet;
        private bool isFilling;
        private DevExpress.XtraEditors.LabelControl labelControl_Filter;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Filter;
        private DevExpress.XtraEditors.CheckEdit checkEdit_KeepOnOtherView;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Items;
        private DataGridView grid_Attributes;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Dots;

        public ViewItemAttr(IApplication app)
        {
            InitializeComponent();
            this.app = app;
            views.Add(this);
            if (app != null)
            {
                app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                Bind(app.ActiveContentsView as IMapContentsView);
            }
        }

        /// <summary>
        /// 切换到别的视图时仍保留当前的列表
        /// </summary>
        public bool KeepOnOtherView
        {
            get { return checkEdit_KeepOnOtherView.Checked; }
            set { checkEdit_KeepOnOtherView.Checked = value; }
        }

        /// <summary>
        /// 在列表中选中图元时发出，参数为只含该图元的选择集
        /// </summary>
        public event SelectSet.SelectSetChangedHandler SelectionChanged;

        /// <summary>
        /// 暂停按选择集刷新列表（工具改写选择集期间）
        /// </summary>
        public static void BeginChanged()
        {
            changing = true;
        }

        /// <summary>
        /// 恢复并刷新列表
        /// </summary>
        public static void EndChanged()
        {
            changing = false;
            foreach (ViewItemAttr view in views)
                view.FillItems();
        }

        /// <summary>
        /// 地图控件的图层过滤：一类图层的名称（字符串）或一个图层；未设时为 null
        /// </summary>
        public static object GetFilter(MapControl mapControl)
        {
            object filter;
            return mapControl != null && filters.TryGetValue(mapControl, out filter) ? filter : null;
        }

        public static void SetFilter(MapControl mapControl, object objFilter)
        {
            if (mapControl == null)
                return;
            filters[mapControl] = objFilter;
            foreach (ViewItemAttr view in views)
                if (view.mapControl == mapControl)
                    view.ShowFilter();
        }

        /// <summary>
        /// 图元移动后重读所选图元的坐标
        /// </summary>
        public static void RefreshDots()
        {
            foreach (ViewItemAttr view in views)
                view.ShowItem();
        }

        /// <summary>
        /// 列表中选中的图元（只含它的选择集；未选时为空集）
        /// </summary>
        public object GetSelection()
        {
            SelectSet set = new SelectSet();
            int index = listBoxControl_Items.SelectedIndex;
            if (index >= 0 && index < items.Count)
                set.Append(items[index].Key, new List<long> { items[index].Value });
            return set;
        }

        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            IMapContentsView mapView = contentsView as IMapContentsView;
            if (mapView == null && KeepOnOtherView)
                return;
            Bind(mapView);
        }

        /// <summary>
        /// 跟随地图视图的当前地图的选择集
        /// </summary>
        private void Bind(IMapContentsView mapView)
        {
            if (mapControl != null)
                mapControl.BasToolChanged -= new MapControl.BasToolChangedEventHandle(mapControl_BasToolChanged);
            mapControl = mapView != null ? mapView.MapControl : null;
            if (mapControl != null)
                mapControl.BasToolChanged += new MapControl.BasToolChangedEventHandle(mapControl_BasToolChanged);
            Watch();
        }

        private void Watch()
        {
            if (watchedSet != null)
                watchedSet.SelectSetChanged -= new SelectSet.SelectSetChangedHandler(watchedSet_SelectSetChanged);
            watchedSet = mapControl != null && mapControl.ActiveMap != null ? mapControl.ActiveMap.GetSelectSet() : null;
            if (watchedSet != null)
                watchedSet.SelectSetChanged += new SelectSet.SelectSetChangedHandler(watchedSet_SelectSetChanged);
            FillFilters();
            FillItems();
        }

        /// <summary>
        /// 视图换上时其地图可能还未打开：换工具时跟上当前地图的选择集
        /// </summary>
        private void mapControl_BasToolChanged(object sender, BasToolChangedEventArgs e)
        {
            if (mapControl.ActiveMap == null ? watchedSet != null : mapControl.ActiveMap.GetSelectSet() != watchedSet)
                Watch();
        }

        private void watchedSet_SelectSetChanged(SelectSet selSet)
        {
            if (!changing)
                FillItems();
        }

        private void FillFilters()
        {
            isFilling = true;
            comboBoxEdit_Filter.Properties.Items.Clear();
            comboBoxEdit_Filter.Properties.Items.AddRange(new object[] { Resources.String_TopLayer, Resources.String_CurrentEditLayer, Resources.String_EditLayers,
                Resources.String_VisibleLayers, Resources.String_AllLayers });
            Map map = mapControl != null ? mapControl.ActiveMap : null;
            for (int i = 0; map != null && i < map.LayerCount; i++)
                comboBoxEdit_Filter.Properties.Items.Add(map.get_Layer(i));
            isFilling = false;
            ShowFilter();
        }

        private void ShowFilter()
        {
            isFilling = true;
            object filter = GetFilter(mapControl);
            comboBoxEdit_Filter.SelectedIndex = filter == null ? 3 : comboBoxEdit_Filter.Properties.Items.IndexOf(filter);
            isFilling = false;
        }

        private void comboBoxEdit_Filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isFilling && mapControl != null && comboBoxEdit_Filter.SelectedIndex >= 0)
                filters[mapControl] = comboBoxEdit_Filter.SelectedItem;
        }

        /// <summary>
        /// 列出选择集中的图元
        /// </summary>
        private void FillItems()
        {
            items.Clear();
            listBoxControl_Items.Items.Clear();
            if (watchedSet != null)
                foreach (SelectSetItem item in watchedSet.Get())
                    foreach (long id in item.IDList)
                    {
                        items.Add(new KeyValuePair<MapLayer, long>(item.Layer, id));
                        listBoxControl_Items.Items.Add(item.Layer.Name + "  OID: " + id);
                    }
            if (items.Count > 0)
                listBoxControl_Items.SelectedIndex = 0;
            else
                ShowItem();
        }

        private void listBoxControl_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowItem();
            if (listBoxControl_Items.SelectedIndex >= 0 && SelectionChanged != null)
                SelectionChanged(GetSelection() as SelectSet);
        }

        /// <summary>
        /// 列出所选图元的属性与坐标
        /// </summary>
        private void ShowItem()
        {
            grid_Attributes.Rows.Clear();
            listBoxControl_Dots.Items.Clear();
            int index = listBoxControl_Items.SelectedIndex;
            if (index < 0 || index >= items.Count)
                return;
            IVectorCls cls = items[index].Key.GetData() as IVectorCls;
            if (cls == null)
                return;
            long id = items[index].Value;
            Record att = cls.GetAtt(id);
            Fields fields = cls.Fields;
            for (int i = 0; att != null && fields != null && i < fields.Count; i++)
            {
                string name = fields.GetItem(i).FieldName;
                grid_Attributes.Rows.Add(name, att.GetFldToStr(name));
            }
            foreach (Dot dot in DotsOf(cls.GetGeometry(id)))
                listBoxControl_Dots.Items.Add(string.Format("{0:0.######}, {1:0.######}", dot.X, dot.Y));
        }

        private static List<Dot> DotsOf(object geometry)
        {
            List<Dot> result = new List<Dot>();
            if (geometry is Dot)
                result.Add((Dot)geometry);
            else if (geometry is GeoPoint)
                result.Add(new Dot(((GeoPoint)geometry).Dot.X, ((GeoPoint)geometry).Dot.Y));
            else if (geometry is TextAnno)
                result.Add(((TextAnno)geometry).AnchorDot);
            else if (geometry is IGeoLine)
                AddDots(result, ((IGeoLine)geometry).Get2Dots());
            else if (geometry is GeoLines)
            {
                GeoLines lines = (GeoLines)geometry;
                for (int i = 0; i < lines.Count; i++)
                    AddDots(result, lines.GetLine(i).Get2Dots());
            }
            else if (geometry is GeoPolygon)
            {
                GeoPolygon polygon = (GeoPolygon)geometry;
                for (int c = 0; c < polygon.CircleNum; c++)
                    result.AddRange(DotsOf(polygon.Get(c)));
            }
            return result;
        }

        private static void AddDots(List<Dot> result, Dots dots)
        {
            for (int i = 0; dots != null && i < dots.Count; i++)
                result.Add(dots.GetItem(i));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                views.Remove(this);
                if (watchedSet != null)
                    watchedSet.SelectSetChanged -= new SelectSet.SelectSetChangedHandler(watchedSet_SelectSetChanged);
                if (app != null)
                    app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Filter = new DevExpress.XtraEditors.LabelControl();
            labelControl_Filter.Text = "图层:";
            labelControl_Filter.SetBounds(6, 9, 40, 20);
            comboBoxEdit_Filter = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Filter.Name = "comboBoxEdit_Filter";
            comboBoxEdit_Filter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxEdit_Filter.SetBounds(50, 6, 194, 22);
            comboBoxEdit_Filter.SelectedIndexChanged += new EventHandler(comboBoxEdit_Filter_SelectedIndexChanged);
            checkEdit_KeepOnOtherView = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_KeepOnOtherView.Name = "checkEdit_KeepOnOtherView";
            checkEdit_KeepOnOtherView.Text = "切换视图时保留";
            checkEdit_KeepOnOtherView.SetBounds(6, 32, 238, 20);
            listBoxControl_Items = new DevExpress.XtraEditors.ListBoxControl();
            listBoxControl_Items.Name = "listBoxControl_Items";
            listBoxControl_Items.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            listBoxControl_Items.SetBounds(6, 56, 238, 90);
            listBoxControl_Items.SelectedIndexChanged += new EventHandler(listBoxControl_Items_SelectedIndexChanged);
            grid_Attributes = new DataGridView();
            grid_Attributes.Name = "grid_Attributes";
            grid_Attributes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grid_Attributes.SetBounds(6, 152, 238, 150);
            grid_Attributes.AllowUserToAddRows = false;
            grid_Attributes.AllowUserToDeleteRows = false;
            grid_Attributes.ReadOnly = true;
            grid_Attributes.RowHeadersVisible = false;
            grid_Attributes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid_Attributes.Columns.Add("Field", "字段");
            grid_Attributes.Columns.Add("Value", "值");
            listBoxControl_Dots = new DevExpress.XtraEditors.ListBoxControl();
            listBoxControl_Dots.Name = "listBoxControl_Dots";
            listBoxControl_Dots.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listBoxControl_Dots.SetBounds(6, 308, 238, 86);
            Controls.AddRange(new Control[] { labelControl_Filter, comboBoxEdit_Filter, checkEdit_KeepOnOtherView, listBoxControl_Items, grid_Attributes, listBoxControl_Dots });
            Name = "ViewItemAttr";
            Size = new System.Drawing.Size(250, 400);
            ResumeLayout(false);
        }
    }
}
