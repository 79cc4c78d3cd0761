// Stand-in for the GIS SDK's font select combo box: picks a font of the system library by its number.
using System.Drawing.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.Desktop.UI.Controls
{
    public class FontSelectComboBox : ImageComboBoxEdit
    {
        /// <summary>Lists the fonts (the installed font families, numbered in order).</summary>
        public void Init(System.Guid projguid)
        {
            Properties.Items.Clear();
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                for (int i = 0; i < fonts.Families.Length; i++)
                    Properties.Items.Add(new ImageComboBoxItem(fonts.Families[i].Name, i));
            }
        }

        public int SelectFontNo
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }
    }
}
