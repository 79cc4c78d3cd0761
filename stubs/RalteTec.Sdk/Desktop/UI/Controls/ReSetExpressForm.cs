// Stand-in for the GIS SDK's dialog that builds an expression of a class's fields: the fields listed (a double click
// puts one into the expression), the expression typed, OK keeps it in FldExpression.
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoObjects.Att;

namespace RalteTec.Desktop.UI.Controls
{
    public class ReSetExpressForm : Form
    {
        private readonly ListBox fieldList = new DevExpress.XtraEditors.ListBoxControl();
        private readonly TextBox expressionBox = new TextBox();

        public ReSetExpressForm(Fields fields, string expression)
        {
            Text = "表达式";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 260);
            fieldList.SetBounds(12, 12, 336, 150);
            for (int i = 0; fields != null && i < fields.Count; i++)
                fieldList.Items.Add(fields.GetItem(i).FieldName);
            fieldList.DoubleClick += (s, e) =>
            {
                if (fieldList.SelectedItem != null)
                    expressionBox.SelectedText = "[" + fieldList.SelectedItem + "]";
            };
            expressionBox.SetBounds(12, 172, 336, 24);
            expressionBox.Text = expression ?? "";
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(188, 222, 75, 26);
            ok.Click += (s, e) => FldExpression = expressionBox.Text;
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(273, 222, 75, 26);
            Controls.AddRange(new Control[] { fieldList, expressionBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FldExpression = expression;
        }

        /// <summary>The expression (what OK kept; the one given until then).</summary>
        public string FldExpression { get; private set; }
    }
}
