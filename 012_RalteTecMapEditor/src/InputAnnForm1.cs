/*
 * Dialog that collects the text for an annotation and shows the X and Y of the point being
 * annotated when one is given. OK closes the dialog only when the text has content other than
 * whitespace, and AnnText then hands that text back to the caller.
 */
using System;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using DevExpress.XtraEditors;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    public partial class InputAnnForm1 : XtraForm
    {
        /// <summary>
        /// 地图窗口
        /// </summary>
        private MapControl mapControl;

        /// <summary>
        /// 输出文本
        /// </summary>
        public string AnnText
        {
            // Returns the text as typed, untrimmed, so leading and trailing spaces reach the
            // caller.
            get
            {
                return this.textEdit_Content.Text;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mapControl">地图窗口</param>
        /// <param name="dt">标注点位</param>
        public InputAnnForm1(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoObjects.Geometry.Dot dt)
        {
            this.InitializeComponent();

            this.mapControl = mapControl;

            // With a null point the X and Y boxes keep their designer defaults.
            if (dt != null)
            {
                this.textEdit_X.EditValue = dt.X;
                this.textEdit_Y.EditValue = dt.Y;
            }
        }

        /// <summary>
        /// The OK button has no DialogResult of its own, so this handler decides whether the dialog
        /// closes.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Text that is only whitespace counts as empty; the dialog stays open after the
            // message because DialogResult is left unset.
            if (this.textEdit_Content.Text.Trim().Length <= 0)
            {
                XMessageBox.Information(RalteTec.MapEditor.Plugin
                    .Properties.Resources.String_AnnTextNotEmpty);
                return;
            }

            this.DialogResult = DialogResult.OK;
        }


    }
}
