/*
 * A dialog that edits a SurfaceInfo in place. The constructor copies the object's pattern number,
 * fill color, transparency and texture scale into the pickers and spin boxes. OK writes the
 * control values back onto that same object and closes with DialogResult.OK, while Cancel leaves
 * it untouched.
 */
using System;
using System.Windows.Forms;
using RalteTec.G3DAnalysis;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.PlugUtility;

namespace RalteTec.TDEEditor
{
    public partial class EditSymbol3DInfoForm : DevExpress.XtraEditors.XtraForm
    {
        private SurfaceInfo surInfo;

        public EditSymbol3DInfoForm(Guid systemGuid, SurfaceInfo surfaceInfo)
        {
            InitializeComponent();

            symbolSelectButton1.Init(systemGuid, SymbolType.ColorRectSymbol);
            colorSelectComboBox1.Init(systemGuid, null, true);

            // With a null surfaceInfo, surInfo stays null, the controls keep their designer
            // defaults, and OK only closes the dialog.
            if (surfaceInfo != null)
            {
                surInfo = surfaceInfo;
                symbolSelectButton1.SelectSymbolNumber = surfaceInfo.PatID;
                colorSelectComboBox1.SelectColorNumber = surfaceInfo.FillColor;
                spinEdit_Trans.Value = surInfo.TransparentColor;
                spinEdit_Scale.Value = (decimal)surInfo.TextureScale;
            }
        }

        public SurfaceInfo SurInfo
        {
            get { return surInfo; }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (surInfo != null)
            {
                surInfo.PatID = symbolSelectButton1.SelectSymbolNumber;
                surInfo.FillColor = colorSelectComboBox1.SelectColorNumber;
                // The designer caps this spin box at 255, so the value fits Int16.
                surInfo.TransparentColor = Convert.ToInt16(spinEdit_Trans.Value);
                surInfo.TextureScale = Convert.ToSingle(spinEdit_Scale.Value);
            }
            DialogResult = DialogResult.OK;
        }

        private void spinEdit_Scale_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if(e.NewValue != null)
            {
                var strValue = e.NewValue.ToString();
                // Any new value whose text contains a minus sign, such as -0.5, is cancelled and
                // the previous scale stays.
                if(strValue.Contains("-"))
                {
                    e.Cancel = true;
                }
            }
           
        }
    }
}
