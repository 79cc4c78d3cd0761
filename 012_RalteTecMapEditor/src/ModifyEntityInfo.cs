/*
 * A user control for changing shared fields of model-layer entities, namely fill pattern, fill
 * color, transparency and texture scale. Each of the four check boxes enables its own editor
 * through one shared handler. NeedModify compares an entity against the checked editors, and
 * Modify copies only the checked editor values into an EntityInfo. The editors are filled from the
 * layer's symbol library only when the layer holds faces.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.Scene3D;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 修改三维Feature的公共信息控件
    /// </summary>
    public partial class ModifyEntityInfo : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The layer passed to the constructor; Modify does nothing while it is null.
        /// </summary>
        private ModelLayer modelLayer = null;
        public ModifyEntityInfo(ModelLayer layer)
        {
            InitializeComponent();

            this.modelLayer = layer;
            // For a null layer or a non-face layer, the selectors are never initialized and keep
            // the designer values (symbol -1, color 0).
            if(null!=modelLayer&& modelLayer.GeometryType ==  RalteTec.GeoObjects.GeomType.ggFace)
            {
                Guid guid = modelLayer.SysLibraryGuid;
                // Both selectors are bound to the layer's library guid before their selections are
                // set below.
                this.symbolSelectButton1.Init(guid,SymbolType.poFillSymbol);
                this.colorSelectComboBox1.Init(guid, null, true);

                // A fresh EntityInfo supplies the starting transparency and scale, while pattern
                // and color start at -1.
                RalteTec.GeoObjects.Info.EntityInfo defInfo = new RalteTec.GeoObjects.Info.EntityInfo();
                defInfo.PatID = -1;
                defInfo.FillColor = -1;

                this.symbolSelectButton1.SelectSymbolNumber = defInfo.PatID;
                this.colorSelectComboBox1.SelectColorNumber = defInfo.FillColor;
                this.spinEdit_Trans.Value = defInfo.TransparentColor;
                this.spinEdit_Scale.Value = (decimal)defInfo.TextureScale;
            }
        }

        private DevExpress.XtraEditors.CheckEdit checkEdit_PatID;

        private DevExpress.XtraEditors.CheckEdit checkEdit_Scale;

        private DevExpress.XtraEditors.CheckEdit checkEdit_Trans;

        private DevExpress.XtraEditors.CheckEdit checkEdit_FillClr;

        private DevExpress.XtraEditors.SpinEdit spinEdit_Scale;

        private DevExpress.XtraEditors.SpinEdit spinEdit_Trans;

        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox1;

        private RalteTec.Desktop.UI.Controls.SymbolSelectButton symbolSelectButton1;

        /// <summary>
        /// Shared CheckedChanged handler for all four check boxes; it maps the sender to its
        /// editor, and any other sender changes nothing.
        /// </summary>
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit checkEdit = sender as DevExpress.XtraEditors.CheckEdit;
            if (checkEdit == this.checkEdit_PatID)
            {
                this.symbolSelectButton1.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_FillClr)
            {
                this.colorSelectComboBox1.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_Trans)
            {
                this.spinEdit_Trans.Enabled = checkEdit.Checked;
            }
            else if (checkEdit == this.checkEdit_Scale)
            {
                this.spinEdit_Scale.Enabled = checkEdit.Checked;
            }
        }

        /// <summary>
        /// Returns false at the first checked field whose entity value differs from its editor, and
        /// true when every checked field matches, when nothing is checked, or when entityInfo is
        /// null.
        /// </summary>
        public bool NeedModify(RalteTec.GeoObjects.Info.EntityInfo entityInfo)
        {
            bool ret = true;

            if(null!=entityInfo)
            {
                if(this.checkEdit_PatID.Checked && entityInfo.PatID != this.symbolSelectButton1.SelectSymbolNumber)
                {
                    ret = false;
                }
                else if (this.checkEdit_FillClr.Checked && entityInfo.FillColor != this.colorSelectComboBox1.SelectColorNumber)
                {
                    ret = false;
                }
                else if (this.checkEdit_Trans.Checked && (decimal)entityInfo.TransparentColor != this.spinEdit_Trans.Value)
                {
                    ret = false;
                }
                else if (this.checkEdit_Scale.Checked && (decimal)entityInfo.TextureScale != this.spinEdit_Scale.Value)
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Skipped entirely when the layer or entityInfo is null or id is not positive; unchecked
        /// fields keep their current values.
        /// </summary>
        public void Modify(long id ,ref RalteTec.GeoObjects.Info.EntityInfo entityInfo)
        {
            if(null != modelLayer && id > 0 && null != entityInfo)
            {
                if(this.checkEdit_PatID.Checked)
                {
                    entityInfo.PatID = this.symbolSelectButton1.SelectSymbolNumber;
                }
                if(this.checkEdit_FillClr.Checked)
                {
                    entityInfo.FillColor = this.colorSelectComboBox1.SelectColorNumber;
                }
                if(this.checkEdit_Trans.Checked)
                {
                    // Convert.ToInt16 rounds a fractional decimal to the nearest even integer, so
                    // 12.5 becomes 12; the designer caps this spin edit at 255, which fits in
                    // Int16.
                    entityInfo.TransparentColor = Convert.ToInt16(this.spinEdit_Trans.Value);
                }
                if(this.checkEdit_Scale.Checked)
                {
                    entityInfo.TextureScale = Convert.ToSingle(this.spinEdit_Scale.Value);
                }           
            }
        }
    }
}
