/*
 * Dialog that collects annotation text and an X/Y position, with the coordinates prefilled from
 * the given Dot. The OK handler shows a message and keeps the dialog open until the text is
 * non-blank and both coordinates parse as double. Only then does it set DialogResult.OK, after
 * which callers read AnnText and Coordinate.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using DevExpress.XtraEditors;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    public partial class InputAnnForm3 : XtraForm
    {
        private RalteTec.GISControl.MapControl mapControl = null;

        public InputAnnForm3(MapControl mapControl, Dot dt)
        {
            InitializeComponent();
            this.mapControl = mapControl;
            // With a null Dot, both coordinate boxes keep their designer defaults.
            if (dt != null)
            {
                textEdit_X.EditValue = dt.X;
                textEdit_Y.EditValue = dt.Y;
            }
        }

        /// <summary>
        /// 注记内容
        /// </summary>
        public string AnnText
        {
            get { return this.textEdit_Content.Text; }
        }

        /// <summary>
        /// 坐标范围
        /// </summary>
        public Dot Coordinate
        {
            get 
            {
                Dot pt = new Dot();
                // Parse failures are swallowed. If X fails, Y is not attempted and the Dot keeps
                // its initial values. After a successful OK, both values parse.
                try
                {
                    pt.X = Convert.ToDouble(textEdit_X.Text);
                    pt.Y = Convert.ToDouble(textEdit_Y.Text);
                }
                catch { }
                return pt; 
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Text made only of whitespace counts as empty.
            if (this.textEdit_Content.Text.Trim().Length <= 0)
            {
                RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_AnnTextNotEmpty);
                return;
            }
            try
            {
                Convert.ToDouble(textEdit_X.Text);
            }
            catch
            {
                RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_HorizontalCoordIncorrect);
                return;
            }
            try
            {
                Convert.ToDouble(textEdit_Y.Text);
            }
            catch
            {
                RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_VerticalCoordIncorrect);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
