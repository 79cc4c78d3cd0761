/*
 * Edits one text annotation feature of a map layer from a property dialog. SetInfo receives the
 * map control, layer and object id and fills the X and Y boxes, the content memo and a font
 * preview from the stored geometry. The style button edits a copy of the annotation info. OnOK
 * writes all values back inside a single edit-history step: the geometry moves by the difference
 * between the typed corner and the stored lower-left corner, and for text annotations the style
 * and text are replaced. The isUpdating flag keeps the change handlers and the style button idle
 * while the controls are filled or the dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RalteTec.GeoMap;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.Desktop.UI.Controls;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoObjects.Info;
using System.IO;
using System.Windows.Forms;
using RalteTec.UI.Controls;
using RalteTec.GISControl;
using EditUtility = RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 文本标注的属性控件
    /// </summary>
    internal partial class TextProperty : DevExpress.XtraEditors.XtraUserControl, IProperty
    {
        private MapControl mapControl;
        private MapLayer layer;
        /// <summary>
        /// If this id is zero or negative, OnOK writes nothing.
        /// </summary>
        private long oid;
        /// <summary>
        /// Loaded by InitUI only for TextAnno geometry, and replaced only when the style dialog
        /// returns OK.
        /// </summary>
        private TextAnnInfo annInfo;
        /// <summary>
        /// Set while controls are filled in code or the style dialog is open; while it is set, the
        /// value-changing handlers and the style button return immediately.
        /// </summary>
        private bool isUpdating;

        public TextProperty()
        {
            InitializeComponent();
        }

        #region 初始化一些数据

        /// <summary>
        /// 获取需要进行属性设置的控件
        /// </summary>
        public Control PropertyUI
        {
            get { return this; }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void SetInfo(MapControl mapControl, MapLayer layer, long oid)
        {
            this.mapControl = mapControl;
            this.layer = layer;
            this.oid = oid;

            // InitUI runs after the fields are assigned because it reads layer and oid.
            this.InitUI();
        }

        #endregion

        #region IProperty成员

        /// <summary>
        /// 属性界面的标题名称
        /// </summary>
        public string Title
        {
            get
            {
                return Resources.String_TextProperty;
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <returns></returns>
        public bool OnOK()
        {
            // Every path returns true. With no layer, a non-positive id or data that is not
            // IVectorCls, nothing is written.
            if (this.layer == null || oid <= 0)
                return true;
            IVectorCls vec = this.layer.GetData() as IVectorCls;
            if (vec == null)
                return true;
            
            EditHistory history = mapControl.EditHistory;
            // Start and End bracket every change below, so the move and the text update form one
            // history entry, named by this control's ToString.
            history.Start(this.ToString());

            SelectSet set = new SelectSet();
            // The selection holds only this object, so the move made through DataEditOper affects
            // nothing else.
            set.Append(layer, new List<long>() { oid });

            Transformation trans = this.mapControl.Transformation;
            EditUtility.DataEditOper oper = new EditUtility.DataEditOper(set, history);

            IGeometry geom = vec.GetGeometry(oid);

            if (geom != null)
            {
                Rect rect = geom.CalRect();
                if (rect != null)
                {
                    // An empty box keeps the current coordinate, since the changing handlers accept
                    // an empty value.
                    double x, y;
                    if (!double.TryParse(textEdit_X.Text, out x)) x = rect.XMin;
                    if (!double.TryParse(textEdit_Y.Text, out y)) y = rect.YMin;
                    // The move is relative. With a stored XMin of 100 and 150 typed in the X box,
                    // the X offset is 50; an unparsable value gives an offset of 0.
                    oper.Move(new Dot(x - rect.XMin, y - rect.YMin), true, trans);

                    if (geom is TextAnno)
                    {
                        TextAnno anno = geom as TextAnno;
                        // The current style and the memo text go into the geometry before
                        // UpdateInfo and UpdateAnnString store it.
                        anno.SetAnnInfo(this.annInfo);
                        anno.Text = memoEdit_Context.Text;
                        oper.UpdateInfo(layer, oid, anno);
                        oper.UpdateAnnString(layer, oid, anno);
                    }
                }
            }

            history.End();
            // The map is redrawn only after the history step has been closed.
            this.mapControl.TryRefresh();

            return true;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <returns></returns>
        public bool OnCancel()
        {
            // Nothing reaches the layer before OnOK, so cancelling only discards the control
            // values and the style copy.
            return true;
        }

        public bool NeedRefresh
        {
            get { return true; }
        }

        #endregion

        private void InitUI()
        {
            // The flag is set first so the EditValue assignments below bypass the validation in
            // the changing handlers.
            isUpdating = true;

            if (this.layer != null)
            {
                // The feature is read here as AnnotationCls, while OnOK writes it through
                // IVectorCls.
                AnnotationCls annCls = this.layer.GetData() as AnnotationCls;
                if (annCls != null)
                {
                    GeoAnno anno = annCls.GetGeometry(oid) as GeoAnno;
                    if (anno != null)
                    {
                        Rect rect = anno.CalRect();
                        if (rect != null)
                        {
                            // The boxes show the lower-left corner of the bounding rectangle, the
                            // same corner OnOK measures the move from.
                            textEdit_X.EditValue = rect.XMin;
                            textEdit_Y.EditValue = rect.YMin;
                            memoEdit_Context.Text = anno.Text;
                            TextAnno o = anno as TextAnno;
                            if (o != null)
                            {
                                this.annInfo = o.GetAnnInfo() as TextAnnInfo;
                                this.UpdatePreview();
                            }
                            else
                            {
                                // A GeoAnno that is not a TextAnno has no text style here. The
                                // preview, content group and style button are hidden, and this
                                // call loads no annInfo.
                                groupControl1.Visible = groupControl3.Visible = false;
                                simpleButton_EditAnn.Visible = false;
                            }
                        }
                    }
                }
            }

            isUpdating = false;
        }

        private void UpdatePreview()
        {
            Size size = new Size(labelControl_Font.Width, labelControl_Font.Height);
            Image image = null;
            // The preview is drawn at the label's current size from a fixed sample string,
            // centred, using the layer's system library id.
            byte[] stream = DrawSymbolItem.DrawText(annInfo, size, "TalsaRa", this.Guid, StringAlignment.Center);
            if (stream != null)
            {
                try
                {
                    // A stream that cannot be decoded is swallowed, and the preview stays empty.
                    image = Image.FromStream(new MemoryStream(stream));
                }
                catch { }
            }
            Image old = this.labelControl_Font.Appearance.Image;
            this.labelControl_Font.Appearance.Image = image;
            // The replaced image is disposed unless it is the same object, so repeated previews do
            // not keep old bitmaps alive.
            if (old != null && old != image) old.Dispose();
        }

        private Guid Guid
        {
            get
            {
                // Falls back to Guid.Empty when the layer is not a VectorLayer or has no system
                // library.
                Guid guid = Guid.Empty;
                if (this.layer is VectorLayer)
                {
                    SystemLibrary lib = (this.layer as VectorLayer).SysLibrary;
                    if (lib != null)
                    {
                        guid = lib.Guid;
                    }
                }
                return guid;
            }
        }

        private void simpleButton_EditAnn_Click(object sender, EventArgs e)
        {
            if (this.isUpdating)
                return;

            this.isUpdating = true;

            if (this.annInfo != null)
            {
                // The dialog edits a clone, so cancelling it leaves annInfo and the preview
                // unchanged.
                TextAnnInfo o = this.annInfo.Clone() as TextAnnInfo;
                EditGraphParam form = new EditGraphParam(this.layer as VectorLayer, o, false);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.annInfo = o;
                    this.UpdatePreview();
                }
            }

            this.isUpdating = false;
        }

        private void textEdit_X_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (this.isUpdating)
                return;
            if(e.NewValue != null)
            {
                string s = e.NewValue.ToString();
                if(!string.IsNullOrEmpty(s))
                {
                    try
                    {
                        Convert.ToDouble(e.NewValue.ToString());
                    }
                    catch
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void textEdit_Y_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (this.isUpdating)
                return;
            // The Y box follows the same rule as the X box.
            if (e.NewValue != null)
            {
                string s = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(s))
                {
                    try
                    {
                        Convert.ToDouble(e.NewValue.ToString());
                    }
                    catch
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
    }
}
