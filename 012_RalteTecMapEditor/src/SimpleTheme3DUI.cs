/*
 * Edits the geometry display settings of one 3D theme entry and writes each change back to the
 * theme. DisplayTheme3DInfo must be called first: it stores the layer, theme and entry index,
 * takes the GeomInfo from the theme, and shows the matching point, line or surface editor in
 * groupControl2, reusing that editor when the geometry type has not changed. Each editor's
 * GeoInfoChanged event leads to SetGeomInfo, which stores the new info in the theme, updates the
 * workspace caption and, unless SetRTRefresh(false) was called, redraws the map view. ResizeUI
 * fits the settings group to the editor on show, and the isUpdating flag keeps it from running
 * while an editor is being rebound.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.Scene3D;
using RalteTec.WorkSpace;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;
using Resources = RalteTec.Desktop.Resources;
using RalteTec.Desktop.UI.Controls;
using RalteTec.UI.Controls;

namespace RalteTec.MapEditor
{
    public partial class SimpleTheme3DUI : XtraUserControl, IThemes3DUI
    {
        const int XOffset = 6;
        const int YOffset = 6;
        /// <summary>
        /// Extra height added to the shown editor's height for the settings group. For example, an
        /// editor 240 high gives a GroupClientHeight of 259.
        /// </summary>
        const int NavBarGap = 19;

        private Vector3DLayer layer3D;
        private Theme3D theme3D;
        /// <summary>
        /// -1 means no indexed entry. A theme that is not a SimpleTheme3D is read and written
        /// through this index only when it is 0 or more.
        /// </summary>
        private int themeInfoIndex;
        private GeomInfo geoInfo;
        ImageList imgList;

        LinInfo3DControl linInfo3DCtrl;
        SurfaceInfoControl surInfoCtrl;
        PntInfo3DControl pntInfo3DCtrl;

        /// <summary>
        /// Geometry type of the editor now in groupControl2. NULL means no editor is shown, so the
        /// next display clears the group and adds one.
        /// </summary>
        SymbolType lastGeoType = SymbolType.NULL;
        /// <summary>
        /// True while an editor is being rebound or the group resized, so ResizeUI calls made by
        /// editor events during that time do nothing.
        /// </summary>
        bool isUpdating;
        /// <summary>
        /// When false, edits still reach the theme, but the map view is not redrawn until Apply.
        /// </summary>
        private bool isEanbleRefresh = true;

        public SimpleTheme3DUI(PluginEngine.IApplication hk)
        {
            InitializeComponent();

            themeInfoIndex = -1;

            // Image 0 is the simple-theme icon used by the theme-type item. The layer icon is
            // added on each display.
            imgList = new System.Windows.Forms.ImageList();
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgList.ImageSize = new System.Drawing.Size(16, 16);
            this.imgList.Images.Add(Resources.Png_ThemeSimple_16);

            this.imageComboBoxEdit_ThemeType.Properties.SmallImages = this.imgList;
            this.imageComboBoxEdit_LayerName.Properties.SmallImages = this.imgList;
        }

        public void DisplayTheme3DInfo(Vector3DLayer layer3D, Theme3D theme3D, int themeInfoIndex)
        {
            this.layer3D = layer3D;
            this.theme3D = theme3D;
            this.themeInfoIndex = themeInfoIndex;
            // Cleared so that an info from the previous theme can never be edited.
            this.geoInfo = null;

            // A SimpleTheme3D holds one info for the whole layer. Any other theme is edited
            // through its entry at themeInfoIndex, and the basic-info group is hidden. If neither
            // branch finds an info, geoInfo stays null and no editor is shown.
            if (this.theme3D is SimpleTheme3D)
            {
                ThemeInfo themeInfo = (this.theme3D as SimpleTheme3D).GetInfo();
                if (themeInfo != null)
                    geoInfo = themeInfo.GeoInfo;

                // Replaces the layer icon kept under a key. The layer item below refers to it as
                // image index 1.
                if (imgList.Images.ContainsKey("layerkeyName"))
                    imgList.Images.RemoveByKey("layerkeyName");
                imgList.Images.Add("layerKeyName", WorkSpacePanel.GetImageByItem(this.layer3D));

                //类型
                this.imageComboBoxEdit_ThemeType.Properties.Items.Clear();
                // Each combo holds one item, and its drop-down is set never to show. Add returns
                // the new item's index, which becomes the selection.
                this.imageComboBoxEdit_ThemeType.SelectedIndex = this.imageComboBoxEdit_ThemeType.Properties.Items.Add
                    (new DevExpress.XtraEditors.Controls.ImageComboBoxItem(Plugin.Properties.Resources.String_UnifiedTheme, this.theme3D, 0));

                //图层
                this.imageComboBoxEdit_LayerName.Properties.Items.Clear();
                this.imageComboBoxEdit_LayerName.SelectedIndex = this.imageComboBoxEdit_LayerName.Properties.Items.Add
                    (new DevExpress.XtraEditors.Controls.ImageComboBoxItem(this.layer3D.Name, this.layer3D, 1));

                this.navBarGroup_BasicInfo.Visible = true;
            }
            else if (this.themeInfoIndex >= 0)
            {
                ThemeInfo themeInfo = ThemesUI.GetThemeInfo(this.theme3D, this.themeInfoIndex);
                if (themeInfo != null)
                    geoInfo = themeInfo.GeoInfo;
                this.navBarGroup_BasicInfo.Visible = false;
            }

            if (geoInfo != null)
            {
                // Maps the info class to a symbol type. Any other GeomInfo subclass stays NULL,
                // matches no case below, and leaves the group empty.
                SymbolType geoType = SymbolType.NULL;
                if (geoInfo is PntInfo3D)
                    geoType = SymbolType.GEOM3DPNT;
                else if (geoInfo is LinInfo3D)
                    geoType = SymbolType.GEOM3DARC;
                else if (geoInfo is SurfaceInfo)
                    geoType = SymbolType.GEOM3DSURFACE;

                // With the same type as last time, the editor is already in the group, so it is
                // only rebound instead of being cleared and added again.
                bool reQuest = true;
                if (lastGeoType == SymbolType.NULL || lastGeoType != geoType)
                {
                    this.groupControl2.Controls.Clear();
                }
                else
                {
                    reQuest = false;
                }

                switch (geoType)
                {
                    case SymbolType.GEOM3DPNT:
                        // Set before GeoInfo is assigned, so resize requests raised during
                        // rebinding are ignored. ResizeUI then runs once after the switch.
                        isUpdating = true;
                        if (pntInfo3DCtrl == null)
                        {
                            // Each editor is created once per type, wired to its change handler,
                            // and kept for later calls even while another type is shown.
                            pntInfo3DCtrl = new PntInfo3DControl(this.layer3D);
                            pntInfo3DCtrl.GeoInfoChanged += new GeoInfoChangedEventHandler(pntInfo3DCtrl_GeoInfoChanged);
                            pntInfo3DCtrl.Dock = DockStyle.Top;
                        }
                        pntInfo3DCtrl.Vec3DLayer = this.layer3D;
                        pntInfo3DCtrl.GeoInfo = this.geoInfo;

                        if (reQuest)
                            this.groupControl2.Controls.Add(pntInfo3DCtrl);


                        isUpdating = false;
                        break;
                    case SymbolType.GEOM3DARC:
                        isUpdating = true;
                        if (linInfo3DCtrl == null)
                        {
                            linInfo3DCtrl = new LinInfo3DControl(this.layer3D);
                            linInfo3DCtrl.GeoInfoChanged += new GeoInfoChangedEventHandler(linInfo3DCtrl_GeoInfoChanged);
                            linInfo3DCtrl.Dock = DockStyle.Top;
                            // Only the line editor reports size changes through NeedResize. The
                            // other editors are sized only when displayed.
                            linInfo3DCtrl.NeedResize += new EventHandler(geomInfoCtrl_NeedResize);
                        }
                        linInfo3DCtrl.Vec3DLayer = this.layer3D;
                        linInfo3DCtrl.GeoInfo = this.geoInfo;

                        if (reQuest)
                            this.groupControl2.Controls.Add(linInfo3DCtrl);

                        isUpdating = false;
                        break;
                    case SymbolType.GEOM3DSURFACE:
                        isUpdating = true;
                        if (surInfoCtrl == null)
                        {
                            surInfoCtrl = new SurfaceInfoControl(this.layer3D);
                            surInfoCtrl.GeoInfoChanged += new GeoInfoChangedEventHandler(surfaceInfoCtrl_GeoInfoChanged);
                            surInfoCtrl.Dock = DockStyle.Top;
                        }
                        surInfoCtrl.Vec3DLayer = this.layer3D;
                        surInfoCtrl.GeoInfo = this.geoInfo;

                        if (reQuest)
                            this.groupControl2.Controls.Add(surInfoCtrl);

                        isUpdating = false;
                        break;
                }

                this.lastGeoType = geoType;
                ResizeUI();
            }
            else
            {
                // With no info there is nothing to edit. Resetting lastGeoType makes the next
                // display add its editor afresh.
                this.groupControl2.Controls.Clear();
                this.lastGeoType = SymbolType.NULL;
            }
        }
        public void Apply()
        {
            // Apply only redraws, because SetGeomInfo has already written the edits to the theme.
            if (this.geoInfo != null)
                WorkSpacePanel.RefreshMapView(this.layer3D, false);
        }

        public void SetRTRefresh(bool isEnable)
        {
            isEanbleRefresh = isEnable;
        }

        /// <summary>
        /// Writes an edited info back. A SimpleTheme3D receives it through GetInfo and SetInfo, and
        /// any other theme through its entry at themeInfoIndex. Nothing happens before a layer is
        /// displayed. An indexed theme with no entry at that index is left unchanged and its
        /// caption is not updated.
        /// </summary>
        private void SetGeomInfo(GeomInfo gInfo, bool bRefresh)
        {
            if (this.layer3D != null)
            {
                if (this.theme3D is SimpleTheme3D)
                {
                    SimpleTheme3D simpleTheme = this.theme3D as SimpleTheme3D;
                    ThemeInfo tInfo = simpleTheme.GetInfo();
                    if (tInfo != null)
                    {
                        tInfo.GeoInfo = gInfo;
                        simpleTheme.SetInfo(tInfo);
                    }
                    // For a simple theme the caption is updated even when the theme holds no info.
                    WorkSpacePanel.SetImageCaption((G3DLayer)this.layer3D, this.theme3D, gInfo, null);
                }
                else if (themeInfoIndex >= 0)
                {
                    ThemeInfo tInfo = ThemesUI.GetThemeInfo(this.theme3D, this.themeInfoIndex);
                    if (tInfo != null)
                    {
                        tInfo.GeoInfo = gInfo;
                        ThemesUI.SetThemeInfo(this.theme3D, this.themeInfoIndex, tInfo);
                        WorkSpacePanel.SetImageCaption((G3DLayer)this.layer3D, this.theme3D, this.themeInfoIndex, gInfo, null);
                    }
                }

                // All three change handlers pass isEanbleRefresh as bRefresh.
                if (bRefresh)
                    WorkSpacePanel.RefreshMapView(this.layer3D, false);
            }
        }
        void pntInfo3DCtrl_GeoInfoChanged(object sender, EventArgs e)
        {
            // The info is read back from the editor, not from the event arguments.
            SetGeomInfo(pntInfo3DCtrl.GeoInfo, this.isEanbleRefresh);
        }

        void linInfo3DCtrl_GeoInfoChanged(object sender, EventArgs e)
        {
            SetGeomInfo(linInfo3DCtrl.GeoInfo, this.isEanbleRefresh);
        }

        void surfaceInfoCtrl_GeoInfoChanged(object sender, System.EventArgs e)
        {
            SetGeomInfo(surInfoCtrl.GeoInfo, this.isEanbleRefresh);
        }

        private void geomInfoCtrl_NeedResize(object sender, EventArgs e)
        {
            ResizeUI();
        }

        private void ResizeUI()
        {
            // Setting the flag here also stops a nested call from running during the resize.
            if (!isUpdating)
            {
                this.SuspendLayout();
                isUpdating = true;
                if (geoInfo != null)
                {
                    SymbolType geoType = SymbolType.NULL;
                    if (geoInfo is PntInfo3D)
                        geoType = SymbolType.GEOM3DPNT;
                    else if (geoInfo is LinInfo3D)
                        geoType = SymbolType.GEOM3DARC;
                    else if (geoInfo is SurfaceInfo)
                        geoType = SymbolType.GEOM3DSURFACE;

                    switch (geoType)
                    {
                        case SymbolType.GEOM3DPNT:
                            if (pntInfo3DCtrl != null)
                            {
                                // For example, a point editor 180 high gives a client height of
                                // 199.
                                this.navBarGroup_SetInfomation.GroupClientHeight = pntInfo3DCtrl.Height + NavBarGap;
                            }
                            break;
                        case SymbolType.GEOM3DARC:
                            if (linInfo3DCtrl != null)
                            {
                                this.navBarGroup_SetInfomation.GroupClientHeight = linInfo3DCtrl.Height + NavBarGap;
                            }
                            break;
                        case SymbolType.GEOM3DSURFACE:
                            if (surInfoCtrl != null)
                            {
                                this.navBarGroup_SetInfomation.GroupClientHeight = surInfoCtrl.Height + NavBarGap;
                            }
                            break;
                    }
                }
                isUpdating = false;
                this.ResumeLayout(false);
            }
        }
    }
}
