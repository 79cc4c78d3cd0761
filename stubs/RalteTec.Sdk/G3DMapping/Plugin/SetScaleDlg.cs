// Stand-in for the mapping plug-in's scale dialog: shows a proposed size and lets the user change it.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace RalteTec.G3DMapping.Plugin
{
    public class SetScaleDlg : Form
    {
        private readonly TextBox textSize = new TextBox();

        /// <summary>The size entered (the proposed one until the user changes it).</summary>
        public double size;

        public SetScaleDlg(double d)
        {
            size = d;
            Text = "Set scale";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 80);
            Label label = new Label { Text = "Size", Left = 12, Top = 15, Width = 60 };
            textSize.SetBounds(80, 12, 160, 20);
            textSize.Text = d.ToString(CultureInfo.InvariantCulture);
            Button ok = new Button { Text = "OK", Left = 80, Top = 45, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", Left = 165, Top = 45, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { label, textSize, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += delegate
            {
                double v;
                if (DialogResult == DialogResult.OK && double.TryParse(textSize.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    size = v;
            };
        }
    }
}
