/*
 * Turns the attribute values of features in the first editable vector layer into text annotations
 * placed at each feature's point coordinates, shifted by an optional X/Y offset, in a chosen
 * annotation layer. The constructor fills the field combo and the target-layer combo. Picking a
 * field decides whether a decimal-place count can be entered. Picking the last target entry
 * creates a new annotation file and layer. The style button and the OK handler share one lazily
 * created TextAnnInfo, so a style edited first is the one OK uses; OK then walks every record and
 * appends one annotation per point.
 */
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using System;
using System.Collections.Generic;
using RalteTec.UI.Controls;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.MapEditor.Plugin.Properties;
using ResPropertyMain = RalteTec.MapEditor.Plugin.Properties.Resources;
namespace RalteTec.MapEditor
{
    internal partial class PntAttToAnn : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Source layer: the first editable vector layer found by the constructor. It stays null
        /// when there is none, and then OK only closes the dialog.
        /// </summary>
        MapLayer layer = null;
        /// <summary>
        /// Annotation style, created on first need by the style button or by OK and reused after
        /// that.
        /// </summary>
        TextAnnInfo annInfo = null;
        MapControl mapControl = null;
        public PntAttToAnn(MapControl mapControl)
        {
            InitializeComponent();
            this.mapControl = mapControl;
            if (this.mapControl != null)
            {
                Map map = this.mapControl.ActiveMap;
                if (map != null)
                {
                    // Only the first layer of this list is used as the source.
                    List<MapLayer> layers = map.GetEditLayer(EditLayerType.VectorLayer, SelectLayerControl.Editable);
                    if (layers != null && layers.Count > 0)
                    {
                        this.layer = layers[0];
                        GeoDataBase.SFeatureCls cls = this.layer.GetData() as GeoDataBase.SFeatureCls;
                        if (cls != null && cls.Fields != null)
                        {
                            GeoObjects.Att.Fields fields = cls.Fields;
                            for (int i = 0; i < fields.Count; i++)
                            {
                                Field fld = fields.GetItem(i);
                                // The Field object is stored as the item value; the field-change
                                // handler and OK read it back through EditValue.
                                this.imageComboBoxEdit_Field.Properties.Items.Add(new ImageComboBoxItem(fld.FieldName, fld));
                            }
                        }
                    }
                    // Selecting index 0 fires imageComboBoxEdit_Field_SelectedIndexChanged, which
                    // sets whether the decimal-count box is enabled for the first field.
                    if (this.imageComboBoxEdit_Field.Properties.Items.Count > 0)
                    {
                        this.imageComboBoxEdit_Field.SelectedIndex = 0;
                    }
                    List<MapLayer> annLayers = map.GetEditLayer(EditLayerType.AnnotationLayer, SelectLayerControl.All);
                    if (annLayers != null)
                    {
                        foreach (MapLayer annLayer in annLayers)
                        {
                            this.imageComboBoxEdit_AppendToLayer.Properties.Items.Add(new ImageComboBoxItem(annLayer.Name, annLayer));
                        }
                        // Entry with a null value, always placed last. The target-layer handler
                        // treats the last index as a request to create a new layer. It is added
                        // only when the layer list is not null.
                        this.imageComboBoxEdit_AppendToLayer.Properties.Items.Add(new ImageComboBoxItem("<" + ResPropertyMain.String_NewLayer + "...>", null));
                        // More than one item means at least one real annotation layer exists.
                        // Selecting index 0 runs the handler, which enables OK. With only the
                        // new-layer entry, it is left unselected so that the creation prompt does
                        // not open straight away.
                        if (this.imageComboBoxEdit_AppendToLayer.Properties.Items.Count > 1)
                        {
                            this.imageComboBoxEdit_AppendToLayer.SelectedIndex = 0;
                        }
                        else
                        {
                            this.imageComboBoxEdit_AppendToLayer.Text = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only Float, Double and Decimal fields take a decimal-place count, because OK applies the
        /// "F" format only to those types.
        /// </summary>
        private void imageComboBoxEdit_Field_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool editAble = false;
            GeoObjects.Att.Field fld = this.imageComboBoxEdit_Field.EditValue as GeoObjects.Att.Field;
            if (fld != null)
            {
                switch (fld.FieldType)
                {
                    case GeoObjects.Att.FieldType.Float:
                    case GeoObjects.Att.FieldType.Double:
                    case GeoObjects.Att.FieldType.Decimal:
                        editAble = true;
                        break;
                    default:
                        break;
                }
            }
            this.textEdit_PointCount.Enabled = editAble;
        }

        private void textEdit_PointCount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Swallows the minus key so a negative count cannot be typed; EditValueChanging
            // rejects negatives as well.
            if (e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }

        private void simpleButton_AnnInfo_Click(object sender, EventArgs e)
        {
            if (annInfo == null)
            {
                annInfo = GetDefaultAnnInfo();
            }
            // The style dialog edits annInfo; its dialog result is not checked.
            using (EditGraphParam frm = new EditGraphParam(null, annInfo))
            {
                frm.ShowDialog();
            }
        }

        private void imageComboBoxEdit_AppendToLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Last index is the new-layer entry. For example, with layers A and B the items are
            // [A, B, <new>], so index 2 opens the save dialog.
            if (this.imageComboBoxEdit_AppendToLayer.SelectedIndex == this.imageComboBoxEdit_AppendToLayer.Properties.Items.Count - 1)
            {
                using (GDBSaveFileDialog dlg = new GDBSaveFileDialog())
                {
                    dlg.Filter = ResPropertyMain.String_ACls + "|acls";
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        string stdFileName = dlg.FileName;
                        MapLayer newMapLayer = null;
                        AnnotationCls annoCls = new AnnotationCls();
                        // A positive return is treated as successful creation; otherwise no layer
                        // is built, but the class is still closed below.
                        int createState = annoCls.Create(stdFileName);
                        if (createState > 0)
                        {
                            Fields lyrFields = new Fields();
                            // The new annotation class gets one default field before any layer is
                            // connected to it.
                            lyrFields.AppendField(RalteTecDefaultValues.DefaultFieldLayer);
                            annoCls.Fields = lyrFields;
                            newMapLayer = new VectorLayer(VectorLayerType.VectorAnnotationLayer);
                            newMapLayer.URL = stdFileName;
                            // Layer name is the text after the last '/'. When there is no '/',
                            // LastIndexOf gives -1 and the whole path is used.
                            newMapLayer.Name = stdFileName.Substring(stdFileName.LastIndexOf("/") + 1);
                            if (newMapLayer != null && newMapLayer.ConnectData())
                            {
                                Map map = this.mapControl.ActiveMap;
                                if (map != null)
                                {
                                    if (map.Append(newMapLayer) >= 0)
                                    {
                                        // Inserted at the front so the reselect step below picks
                                        // the new layer.
                                        this.imageComboBoxEdit_AppendToLayer.Properties.Items.Insert(0, new ImageComboBoxItem(newMapLayer.Name, newMapLayer));
                                    }
                                }
                            }
                        }
                        annoCls.Close();
                    }
                }
                // After a successful creation, index 0 is the new layer; after a cancel or
                // failure, it is the first existing layer. Setting it re-enters this handler with
                // a non-last index. With only the new-layer entry, index 0 would be that entry and
                // reopen the dialog, so the text is cleared instead.
                if (this.imageComboBoxEdit_AppendToLayer.Properties.Items.Count > 1)
                {
                    this.imageComboBoxEdit_AppendToLayer.SelectedIndex = 0;
                }
                else
                {
                    this.imageComboBoxEdit_AppendToLayer.Text = "";
                }
            }
            // The new-layer entry and an empty selection carry no MapLayer, so OK stays disabled
            // for them.
            this.simpleButton_OK.Enabled = (this.imageComboBoxEdit_AppendToLayer.EditValue is MapLayer);
        }

        /// <summary>
        /// Accepts empty text or whole numbers 0 to 62. For example, "3" passes, while "70" and
        /// "-1" are cancelled. Text such as "abc" fails conversion and is cancelled; count stays 0,
        /// so the range check does not undo that.
        /// </summary>
        private void textEdit_PointCount_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string t = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(t))
                {
                    int count = 0;
                    try
                    {
                        count = Convert.ToInt32(e.NewValue.ToString());
                    }
                    catch
                    {
                        e.Cancel = true;
                    }
                    if (count < 0 || count > 62)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (this.layer != null)
            {
                GeoDataBase.SFeatureCls fcls = this.layer.GetData() as SFeatureCls;
                Field fld = this.imageComboBoxEdit_Field.EditValue as RalteTec.GeoObjects.Att.Field;
                if (fcls != null && fld != null)
                {
                    GeoDataBase.QueryDef queryDef = new GeoDataBase.QueryDef();
                    queryDef.CursorType = GeoDataBase.SetCursorType.ForwardOnly;
                    // Forward-only cursor; the loop below reads each record once, from the first
                    // onward.
                    GeoDataBase.RecordSet rs = fcls.Select(queryDef);
                    if (rs != null)
                    {
                        try
                        {
                        MapLayer annLayer = this.imageComboBoxEdit_AppendToLayer.EditValue as MapLayer;
                        if (annLayer != null)
                        {
                            AnnotationCls annCls = annLayer.GetData() as AnnotationCls;
                            if (annCls != null)
                            {
                                // A blank offset counts as 0.
                                double offX = string.IsNullOrEmpty(this.textEdit_X.Text) ? 0 : Convert.ToDouble(this.textEdit_X.Text);
                                double offY = string.IsNullOrEmpty(this.textEdit_Y.Text) ? 0 : Convert.ToDouble(this.textEdit_Y.Text);
                                bool isFloat = fld.FieldType == GeoObjects.Att.FieldType.Float ||
                                    fld.FieldType == GeoObjects.Att.FieldType.Double ||
                                    fld.FieldType == GeoObjects.Att.FieldType.Decimal;
                                // A blank count means 0 decimals. The count is capped at the
                                // field's PointLength. For example, an entry of 5 with a
                                // PointLength of 2 gives cnt 2, so "3.14159" becomes "3.14"
                                // through the "F2" format.
                                int cnt = string.IsNullOrEmpty(Convert.ToString(this.textEdit_PointCount.EditValue)) ? 0 : Convert.ToInt32(this.textEdit_PointCount.EditValue);
                                cnt = Math.Min(fld.PointLength, cnt);
                                if (annInfo == null)
                                {
                                    annInfo = GetDefaultAnnInfo();
                                }
                                GeoObjects.Att.Record att = null;
                                rs.MoveFirst();
                                while (!rs.IsEOF)
                                {
                                    att = rs.Att;
                                    if (att != null)
                                    {
                                        string value = att.GetFldToStr(fld.FieldName);
                                        // Records with an empty value get no annotation.
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            if (isFloat)
                                            {
                                                value = Convert.ToDouble(value).ToString("F" + cnt);
                                            }
                                            // A multi-point geometry gives one annotation per dot,
                                            // all with the same text. A single point gives one.
                                            // Other geometry types give none.
                                            if (rs.Geometry is GeoObjects.Geometry.GeoPoints)
                                            {
                                                GeoObjects.Geometry.GeoPoints peomtrys = rs.Geometry as GeoObjects.Geometry.GeoPoints;
                                                GeoObjects.Geometry.Dots3D dots = peomtrys.GetDots();
                                                if (dots != null)
                                                {
                                                    int count = dots.Count;
                                                    for (int i = 0; i < count; i++)
                                                    {
                                                        GeoObjects.Geometry.Dot3D dot = dots.GetItem(i);
                                                        if (dot != null)
                                                        {
                                                            TextAnno textAnno = new TextAnno();
                                                            // Anchor is the point's X and Y plus the offsets; Z
                                                            // is not used.
                                                            textAnno.AnchorDot = new Dot(dot.X + offX, dot.Y + offY);
                                                            textAnno.Text = value;
                                                            textAnno.SetAnnInfo(annInfo);
                                                            // Each annotation is appended together with the
                                                            // source record and the shared style.
                                                            annCls.Append(textAnno, att, annInfo);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (rs.Geometry is GeoObjects.Geometry.GeoPoint)
                                            {
                                                GeoObjects.Geometry.GeoPoint peomtry = rs.Geometry as GeoObjects.Geometry.GeoPoint;
                                                GeoObjects.Geometry.Dot3D dot = peomtry.Get();
                                                if (dot != null)
                                                {
                                                    TextAnno textAnno = new TextAnno();
                                                    textAnno.AnchorDot = new Dot(dot.X + offX, dot.Y + offY);
                                                    textAnno.Text = value;
                                                    textAnno.SetAnnInfo(annInfo);
                                                    annCls.Append(textAnno, att, annInfo);
                                                }
                                            }
                                        }
                                    }
                                    rs.MoveNext();
                                }
                            }
                        }
                        }
                        finally
                        {
                            // Released in finally so the record set is disposed even if formatting
                            // or appending throws.
                            rs.Dispose();
                        }
                        this.mapControl.TryRefresh();
                    }
                }
            }
            // Set on every path, including when no source layer, field or target was available, so
            // the dialog always closes with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Builds the default text style from the environment's default object info. geomInfo is
        /// passed by ref, so the environment may replace it; the cast then gives null if the result
        /// is not a TextAnnInfo. Returns null when there is no map control.
        /// </summary>
        TextAnnInfo GetDefaultAnnInfo()
        {
            TextAnnInfo info = null;
            if (this.mapControl != null)
            {
                GisEnvironment env = this.mapControl.GisEnvironment;
                GeomInfo geomInfo = new TextAnnInfo();
                Record att = new Record();
                env.GetDefObjInfo(ref geomInfo, ref att);
                info = geomInfo as TextAnnInfo;
            }
            return info;
        }
    }
}
