/*
 * Dialog that collects one positive size value (width, height or radius, depending on the command)
 * and an offset for a 3D model creation command. The constructor sets the title, the label beside
 * the first box and which boxes are enabled from the CreateType and GeomType it is given. The
 * caller shows the dialog modally and, after an OK result, reads WHValue and Offset, which parse
 * the box texts at the moment they are read.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects;

namespace RalteTec.TDEEditor
{
    public partial class CreateModelForm : XtraForm
    {
        public CreateModelForm(CreateType type, GeomType gType)
        {
            InitializeComponent();
            switch (type)
            {
                // For the region-based closed type, only sfcls and entityClass get a specific
                // title; any other GeomType keeps the title set by InitializeComponent.
                case CreateType.ClosedSursByReg:
                    if (gType == GeomType.sfcls)
                    {
                        this.Text = Plugin.Properties.Resources.String_CreateClosedSursByPickReg;
                    }
                    else if (gType == GeomType.entityClass)
                    {
                        this.Text = Plugin.Properties.Resources.String_CreateClosedEntitysByPickReg;
                    }
                    break;
                case CreateType.HorizontalSurByLine:
                    labelControl2.Text = Plugin.Properties.Resources.String_Width;
                    this.Text = Plugin.Properties.Resources.String_CreateHorizontalSursByPickLine;
                    break;
                case CreateType.HorizontalSurByReg:
                    // Only the offset box stays editable for horizontal surfaces built from
                    // regions.
                    textEdit_Width.Enabled = false;
                    this.Text = Plugin.Properties.Resources.String_CreateHorizontalSursByPickReg;
                    break;
                case CreateType.VerticalSurByLine:
                    this.Text = Plugin.Properties.Resources.String_CreateVerticalSursByPickLine;
                    break;
                case CreateType.VerticalSurByReg:
                    this.Text = Plugin.Properties.Resources.String_CreateVerticalSursByPickReg;
                    break;
                case CreateType.CreatePipeSurByLine:
                    labelControl2.Text = Plugin.Properties.Resources.String_Radius;
                    if (gType == GeomType.sfcls)
                    {
                        this.Text = Plugin.Properties.Resources.String_CreatePipeSursByLine;
                    }
                    else if (gType == GeomType.entityClass)
                    {
                        this.Text = Plugin.Properties.Resources.String_CreatePipeEntitysByPickLine;
                    }
                    break;
                // Any other CreateType gets both boxes disabled and keeps the designer's title.
                default:
                    textEdit_Width.Enabled = false;
                    textEdit_Offset.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// 获取输入的w/h/r
        /// </summary>
        public double WHValue
        {
            get
            {
                return Convert.ToDouble(textEdit_Width.Text);
            }
        }

        public double Offset
        {
            get
            {
                return Convert.ToDouble(textEdit_Offset.Text);
            }
        }

        /// <summary>
        /// Only the first box is checked here. The dialog closes with OK when its value is above 0;
        /// for 0 or a negative value it stays open and shows a message.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            double ok = Convert.ToDouble(textEdit_Width.Text);

            if (ok > 0)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The message names the field by reusing the label text minus its final character,
                // so the wording follows whichever label the constructor chose.
                string temp = labelControl2.Text.Substring(0, labelControl2.Text.Length - 1);
                XMessageBox.Information(temp + Plugin.Properties.Resources.String_MustBeGreaterThan0);
            }
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs before each change to the first box is accepted. Text that fails to parse as a
        /// double, such as a lone minus sign, cancels the change, and so does any negative number,
        /// so the box keeps its previous value. Zero is accepted here and rejected only when OK is
        /// pressed.
        /// </summary>
        private void textEdit_Width_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string str = e.NewValue.ToString();
                double value = 0;
                try
                {
                    value = Convert.ToDouble(str);
                }
                catch
                {
                    e.Cancel = true;
                }
                if (value < 0)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
