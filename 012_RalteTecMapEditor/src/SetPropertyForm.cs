/*
 * Dialog that edits the properties of one selected feature by hosting an IProperty panel chosen by
 * geometry type. The constructor stores layer, oid and map control, then CreateProperty picks the
 * panel from the layer's geometry type and passes it those three values. On Load the panel's UI
 * fills the host panel and supplies the title. OK and Cancel ask the panel through OnOK or
 * OnCancel whether the dialog may close, and NeedRefresh passes on the panel's flag for the
 * caller.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoObjects;
using RalteTec.GeoMap;
using RalteTec.GISControl;


namespace RalteTec.MapEditor
{
    /// <summary>
    /// 用于设置当前选择的要素的属性信息：坐标、颜色、字体、字体大小等
    /// </summary>
    internal partial class SetPropertyForm : DevExpress.XtraEditors.XtraForm
    {
        #region 字段

        /// <summary>
        /// 属性设置接口（具体的属性面板要实现这个接口）
        /// </summary>
        private IProperty property = null;

        /// <summary>
        /// 要设置属性的要素所属的MapControl
        /// </summary>
        private MapControl mapControl = null;

        /// <summary>
        /// 要素所属图层
        /// </summary>
        private RalteTec.GeoMap.MapLayer layer = null;

        /// <summary>
        /// 当前选中的要素的Oid
        /// </summary>
        private long oid;

        #endregion

        #region  构造函数

        /// <summary>
        /// 属性设置的构造函数，创建一个属性设置窗口
        /// </summary>
        /// <param name="layer">要素所属图层</param>
        /// <param name="oid">当前选中的要素的Oid</param>
        /// <param name="mapControl">要素所属的MapControl</param>
        public SetPropertyForm(RalteTec.GeoMap.MapLayer layer, long oid, MapControl mapControl)
        {
            // The fields are assigned before CreateProperty, which reads layer, oid and
            // mapControl.
            InitializeComponent();
            // 要素所属图层
            this.layer = layer;
            // 当前选中要素的Oid
            this.oid = oid;
            // 添加的要素所属MapControl
            this.mapControl = mapControl;
            // 初始化窗口
            property = CreateProperty();
        }

        #endregion

        #region  属性

        /// <summary>
        /// 判断是否需要刷新
        /// </summary>
        public bool NeedRefresh
        {
            get
            {
                // Only readable when a panel exists; property is null for a null layer or an
                // unlisted geometry type.
                return property.NeedRefresh;
            }
        }

        #endregion

        #region  事件

        /// <summary>
        /// 对话框确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            //  当确定属性设置面板中提供的的条件属性后，通知属性对话框重新绘制地图上的选择要素。
            if (property != null && property.OnOK())
            {
                // With no panel, or when OnOK returns false, the dialog stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 对话框取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // Without a panel the dialog closes directly; otherwise it closes only when OnCancel
            // returns true.
            if (property == null || property.OnCancel())
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// 对话框加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetPropertyForm_Load(object sender, EventArgs e)
        {
            // With no panel the dialog opens with an empty host panel and its default title.
            if (property != null && property.PropertyUI != null)
            {
                panel.Controls.Add(property.PropertyUI);
                property.PropertyUI.Dock = DockStyle.Fill;
                this.Text = property.Title;
            }
        }

        #endregion


        #region 实现方法

        /// <summary>
        /// 根据要素类型，创建给出特定的属性设置面板，如Point类型的PntProperty。
        /// 在创建属性对话框的时候，还将把选择的要素信息传入其中供已编辑的属性面板进行绘制。
        /// 
        /// </summary>
        /// <returns></returns>
        private IProperty CreateProperty()
        {
            IProperty p = null;
            // Point, line, region and text each get their own panel; enumUNK and any other value
            // leave p null.
            switch (GetLayerType())
            {
                case RalteTec.GeoObjects.GeomType.enumPNT:
                    // 点
                    p = new PntProperty();
                    break;
                case RalteTec.GeoObjects.GeomType.enumLIN:
                    // 线
                    p = new LinProperty();
                    break;
                case RalteTec.GeoObjects.GeomType.enumREG:
                    // 面
                    p = new RalteTec.MapEditor.RegProperty();
                    break;
                case RalteTec.GeoObjects.GeomType.enumTEXT:
                    // 文本
                    p = new TextProperty();
                    break;
                default:
                    break;
            }

            if (p != null)
            {
                // The panel receives the map control, layer and feature id before its UI is shown
                // on Load.
                p.SetInfo(mapControl, layer, oid);
            }

            return p;
        }

        /// <summary>
        /// 获取当前选中的要素的类型
        /// </summary>
        /// <returns></returns>
        private RalteTec.GeoObjects.GeomType GetLayerType()
        {
            // A null layer reports enumUNK, so CreateProperty builds no panel.
            if (layer != null)
            {
                return layer.GeometryType;
            }

            return RalteTec.GeoObjects.GeomType.enumUNK;
        }

        #endregion

    }
}
