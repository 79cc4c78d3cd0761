/*
 * Edits a graduated symbol theme on a vector layer. DisplayThemeInfo binds the layer and theme,
 * then loads the base value, the negative-value flag and the positive and negative point symbols
 * into the controls. After that, each control's handler writes its change straight back into the
 * theme. While live refresh is on (the default, switchable through SetRTRefresh), each such write
 * redraws the layer's map view at once; Apply redraws it regardless. The handlers assume
 * DisplayThemeInfo has already bound a GraduatedSymbolTheme.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.UI.Controls;

namespace RalteTec.MapEditor
{
    public partial class GraduatedThemeUI : XtraUserControl, IThemesUI
    {
        VectorLayer vLayer;
        Theme theme;
        /// <summary>
        /// Shared by both combo boxes: index 0 holds the theme symbol icon added in the
        /// constructor, and DisplayThemeInfo appends the layer's icon, which the layer item refers
        /// to by index 1.
        /// </summary>
        ImageList imgList;
        PntInfoControl pntInfoCtrl;

        public GraduatedThemeUI(RalteTec.PluginEngine.IApplication hk)
        {
            InitializeComponent();

            imgList = new ImageList();
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.ImageSize = new Size(16, 16);
            imgList.Images.Add(RalteTec.Desktop.Resources.Png_ThemeSymbol_16);
            this.imageComboBoxEdit_ThemeType.Properties.SmallImages = imgList;
            this.imageComboBoxEdit_LayerName.Properties.SmallImages = imgList;

            // Edits the positive-value point symbol; its layer is assigned later in
            // DisplayThemeInfo, and its change event stores the edited symbol in the theme.
            pntInfoCtrl = new PntInfoControl(null);
            pntInfoCtrl.GeoInfoChanged +=new GeoInfoChangedEventHandler(pntInfoCtrl_GeoInfoChanged);
            pntInfoCtrl.Dock = DockStyle.Fill;
            this.panelControl2.Controls.Add(pntInfoCtrl);
        }

        /// <summary>
        /// When false, edits still change the theme, but the map view is redrawn only by Apply.
        /// </summary>
        bool isEanbleRefresh=true;
        /// <summary>
        /// Cleared while DisplayThemeInfo loads values, so the change events those assignments
        /// raise neither write the values back into the theme nor trigger redraws.
        /// </summary>
        bool isEvent = true;
        public void DisplayThemeInfo(MapLayer layer, Theme theme, int themeInfoIndex)
        {
            // Any other layer or theme pairing is ignored and leaves the previous binding in
            // place.
            if (layer is VectorLayer && theme is GraduatedSymbolTheme)
            {
                this.vLayer = layer as VectorLayer;
                this.theme = theme;

                GraduatedSymbolTheme gTheme = this.theme as GraduatedSymbolTheme;
                if (imgList.Images.ContainsKey("layerkeyName"))
                {
                    imgList.Images.RemoveByKey("layerkeyName");
                }
                imgList.Images.Add("layerKeyName",RalteTec.WorkSpace.WorkSpacePanel.GetImageByItem(layer));
                // Each combo box is rebuilt with one item and selected, so it shows the theme type
                // and layer name rather than offering a choice.
                imageComboBoxEdit_ThemeType.Properties.Items.Clear();
                imageComboBoxEdit_ThemeType.SelectedIndex = this.imageComboBoxEdit_ThemeType.Properties.Items.Add(new ImageComboBoxItem(Plugin.Properties.Resources.String_GraduatedTheme, gTheme, 0));
                imageComboBoxEdit_LayerName.Properties.Items.Clear();
                imageComboBoxEdit_LayerName.SelectedIndex = this.imageComboBoxEdit_LayerName.Properties.Items.Add(new ImageComboBoxItem(vLayer.Name, vLayer, 1));

                //显示当前主题的参数
                isEvent = false;
                this.spinEdit_UnitValue.Value = Convert.ToDecimal(gTheme.BaseValue);
                this.checkEdit_ShowNegativeValue.Checked = gTheme.DispMinus;
                // Set explicitly because CheckedChanged only fires when the value actually
                // changes, so the handler would not update the button if the flag matched the
                // previous state.
                this.simpleButton_SetNegativeSign.Enabled = this.checkEdit_ShowNegativeValue.Checked;
                isEvent = true;

                //显示正值符号
                PntInfo pntInfo = gTheme.GetPlusPntInfo();
                // With no positive symbol, the control keeps whatever it showed before.
                if (pntInfo != null)
                {
                    this.pntInfoCtrl.VecLayer = this.vLayer;
                    this.pntInfoCtrl.GeoInfo = pntInfo;
                }

                this.simpleButton_SetNegativeSign.Tag = gTheme.GetMinusPntInfo();
            }
        }

        public void Apply()
        {
            
            if (this.vLayer != null && this.theme is GraduatedSymbolTheme)
            {
                //设置刷新
                RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(vLayer, false);
            }
        }

        public void SetRTRefresh(bool isEnable)
        {
            this.isEanbleRefresh = isEnable;
        }

        private void spinEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Casts without a type check, relying on DisplayThemeInfo having bound a
            // GraduatedSymbolTheme; the decimal spin value is converted to the theme's double base
            // value.
            if (isEvent)
            {
                (this.theme as GraduatedSymbolTheme).BaseValue = Convert.ToDouble(this.spinEdit_UnitValue.Value);
                if (isEanbleRefresh)
                {
                    RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(vLayer, false);
                }
            }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (isEvent)
            {
                if (this.vLayer != null && this.theme is GraduatedSymbolTheme)
                {
                    (this.theme as GraduatedSymbolTheme).DispMinus = this.checkEdit_ShowNegativeValue.Checked;
                    if (isEanbleRefresh)
                    {
                        RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(vLayer, false);
                    }
                }
            }
            // Runs even while isEvent is false, keeping the negative-symbol button enabled only
            // while negative values are shown.
            this.simpleButton_SetNegativeSign.Enabled = this.checkEdit_ShowNegativeValue.Checked;
        }

        private void simpleButton_SetNegativeSign_Click(object sender, EventArgs e)
        {
            if (this.vLayer != null && this.theme is GraduatedSymbolTheme)
            {
                GraduatedSymbolTheme gTheme = this.theme as GraduatedSymbolTheme;
                PntInfo pplkn = gTheme.GetMinusPntInfo();
                // The dialog receives the theme's current negative symbol object; on OK that same
                // object goes into Tag and back through SetMinusPntInfo, while cancelling leaves
                // the theme untouched.
                using (SymbolSelectFormEx dlg = new SymbolSelectFormEx(this.vLayer.SysLibrary, pplkn))
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    this.simpleButton_SetNegativeSign.Tag = pplkn;
                    gTheme.SetMinusPntInfo(pplkn);

                    if (isEanbleRefresh)
                    {
                        RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(vLayer, false);
                    }
                }
            }
        }

        void pntInfoCtrl_GeoInfoChanged(object sender, EventArgs e)
        {
            //设置主题中正值的符号
            if (this.vLayer != null && this.theme is GraduatedSymbolTheme)
            {
                GraduatedSymbolTheme gTheme = this.theme as GraduatedSymbolTheme;
                gTheme.SetPlusPntInfo(this.pntInfoCtrl.GeoInfo as PntInfo);
                // Besides updating the theme, the workspace panel is given the new symbol so it
                // can update the layer's caption image.
                WorkSpace.WorkSpacePanel.SetImageCaption(vLayer, theme,this.pntInfoCtrl.GeoInfo, null);

                if (isEanbleRefresh)
                {
                    RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(vLayer, false);
                }
            }
        }
    }
}
