/*
 * A modal dialog for placing a text annotation: it collects the text, an optional typed X/Y
 * position and the annotation style, then writes the style back as the map environment's default.
 * The constructor fills the position from the clicked point, loads the default style from the
 * active map's environment, and fills the text list from the "AnnText" app setting. On OK the text
 * is checked, the coordinates are checked when typed input is on, the chosen text is moved to the
 * front of the saved "AnnText" list, and the style is stored. The caller reads AnnText,
 * AccurateInput, Coordinate and GeomInfo after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RalteTec.PlugUtility;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Att;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.MapEditor
{
    public partial class InputAnnForm : XtraForm
    {
        private RalteTec.GISControl.MapControl mapControl;
        /// <summary>
        /// Default style from the active map's environment, or null when there is no active map;
        /// edited in place by the style dialog and saved on OK.
        /// </summary>
        RalteTec.GeoObjects.Info.GeomInfo geomInfo;

        public InputAnnForm(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoObjects.Geometry.Dot dt, double angle, bool pnt)
        {
            InitializeComponent();

            this.mapControl = mapControl;
            if (dt != null)
            {
                textEdit_X.EditValue = dt.X;
                textEdit_Y.EditValue = dt.Y;
            }
            this.geomInfo = GetGeomInfo(this.mapControl);
            // The "as" check also covers a null style when no map is active; the passed angle is
            // applied only when pnt is false.
            if ((this.geomInfo as RalteTec.GeoObjects.Info.TextAnnInfo) != null && !pnt)
            {
                (this.geomInfo as RalteTec.GeoObjects.Info.TextAnnInfo).Angle = (float)angle;
            }
            string s = ConfigurationManager.AppSettings["AnnText"];
            if (s != null)
            {
                // Split always returns at least one element, so index 0 below exists even for an
                // empty setting, which gives one empty entry.
                List<string> stringList = new List<string>(s.Split('|'));
                for (int tmpI = 0; tmpI < stringList.Count; ++tmpI)
                {
                    this.comboBoxEdit_Content.Properties.Items.Add(stringList[tmpI]);
                }
                comboBoxEdit_Content.Text = stringList[0];
            }
        }

        public string AnnText
        {
            get
            {
                return this.comboBoxEdit_Content.Text;
            }
        }

        public bool AccurateInput
        {
            get
            {
                return this.checkEdit_Coordinate.Checked;
            }
            set
            {
                this.checkEdit_Coordinate.Checked = value;
            }
        }

        public RalteTec.GeoObjects.Geometry.Dot Coordinate
        {
            get
            {
                // If X fails to parse, Y is not read either and both keep the new Dot's values; if
                // only Y fails, X is set and Y keeps its initial value.
                Dot tmpPt = new Dot();
                try
                {
                    tmpPt.X = Convert.ToDouble(this.textEdit_X.Text);
                    tmpPt.Y = Convert.ToDouble(this.textEdit_Y.Text);
                }
                catch
                {
                }
                return tmpPt;
            }
        }

        public RalteTec.GeoObjects.Info.GeomInfo GeomInfo
        {
            get
            {
                return this.geomInfo;
            }
        }

        private void checkEdit_Coordinate_CheckedChanged(object sender, EventArgs e)
        {
            // The typed coordinate boxes are usable only while typed input is checked.
            bool bEnable = this.checkEdit_Coordinate.Checked;
            this.textEdit_X.Enabled = bEnable;
            this.textEdit_Y.Enabled = bEnable;
        }

        private void simpleButton_AnnInfo_Click(object sender, EventArgs e)
        {
            this.ShowGraphParam(this.mapControl, this.geomInfo);
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace is refused and the dialog stays open.
            if (this.comboBoxEdit_Content.Text.Trim().Length <= 0)
            {
                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_AnnTextNotEmpty);
                return;
            }
            // Coordinates are validated only when typed input is on; otherwise the boxes are
            // ignored here.
            if (this.checkEdit_Coordinate.Checked)
            {
                try
                {
                    Convert.ToDouble(this.textEdit_X.Text);
                }
                catch
                {
                    XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_HorizontalCoordIncorrect);
                    return;
                }

                try
                {
                    Convert.ToDouble(this.textEdit_Y.Text);
                }
                catch
                {
                    XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_VerticalCoordIncorrect);
                    return;
                }
            }
            if(ConfigurationManager.AppSettings["AnnText"]==null)
            {
                SetAnnText(this.comboBoxEdit_Content.Text);
            }
            else
            {
                List<string> stringList = new List<string>(ConfigurationManager.AppSettings["AnnText"].Split('|'));
                // A new text goes in front of the stored list, so "a|b" with "c" becomes "c|a|b".
                if (!stringList.Contains(this.comboBoxEdit_Content.Text))
                {
                    SetAnnText(this.comboBoxEdit_Content.Text + "|" +ConfigurationManager.AppSettings["AnnText"]);
                }
                else
                {
                    // A text already in the list is moved to the front: for "a|b|c" and "b" the
                    // remainder is [a, c], the setting becomes "b", then "b|a", then "b|a|c". Each
                    // step reads AppSettings again, which works only because SetAnnText refreshes
                    // the section after every save.
                    stringList.Remove(this.comboBoxEdit_Content.Text);
                    SetAnnText(this.comboBoxEdit_Content.Text);
                    for(int tmpI=0;tmpI<stringList.Count;++tmpI)
                    {
                        SetAnnText(ConfigurationManager.AppSettings["AnnText"] + "|" + stringList[tmpI]);
                    }
                }
            }
            this.SetGeomInfo(this.mapControl, this.geomInfo);
            // Setting DialogResult closes the modal form and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        // AppSettings is read-only at run time: the recent texts are written through the configuration file.
        private static void SetAnnText(string text)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("AnnText");
            config.AppSettings.Settings.Add("AnnText", text);
            config.Save(ConfigurationSaveMode.Modified);
            // Without this refresh the next AppSettings read would still return the value cached
            // before the save.
            ConfigurationManager.RefreshSection("appSettings");
        }

        private void ShowGraphParam(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoObjects.Info.GeomInfo geomInfo)
        {
            if (mapControl == null || mapControl.ActiveMap == null)
            {
                return;
            }

            // The style editor is bound to the first selected edit layer; with no such layer
            // nothing is shown.
            List<MapLayer> selLayers = mapControl.ActiveMap.GetEditLayer(EditLayerType.AllVector, RalteTec.GeoMap.SelectLayerControl.SelLayer);
            if (selLayers != null && selLayers.Count > 0)
            {
                EditGraphParam editGraphParam = new EditGraphParam(selLayers[0] as VectorLayer, geomInfo,false);
                editGraphParam.ShowDialog();
            }
        }

        private RalteTec.GeoObjects.Info.GeomInfo GetGeomInfo(RalteTec.GISControl.MapControl mapControl)
        {
            RalteTec.GeoObjects.Info.GeomInfo retInfo = null;

            if (mapControl == null || mapControl.ActiveMap == null)
            {
                return retInfo;
            }

            GisEnvironment gisEnvironment = mapControl.GisEnvironment;
            retInfo = new TextAnnInfo();
            RalteTec.GeoObjects.Att.Record retRecord = new RalteTec.GeoObjects.Att.Record();
            // GetDefObjInfo fills both values by reference; only the style is kept and the record
            // is discarded.
            gisEnvironment.GetDefObjInfo(ref retInfo, ref retRecord);


            return retInfo;
        }

        private void SetGeomInfo(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoObjects.Info.GeomInfo gInfo)
        {
            if (mapControl == null || mapControl.ActiveMap == null)
            {
                return;
            }

            GisEnvironment gisEnvironment = mapControl.GisEnvironment;
            RalteTec.GeoObjects.Info.GeomInfo defInfo = new TextAnnInfo();

            Record record = new Record();
            // The current default record is read first so that SetDefObjInfo replaces only the
            // style and writes the record back unchanged.
            gisEnvironment.GetDefObjInfo(ref defInfo, ref record);

            gisEnvironment.SetDefObjInfo(gInfo, record);
           
        }
    }
}
