// Stands in for DevExpress.XtraTab.XtraTabPage on WinForms: a TabPage.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { Appearance = new PageAppearance(this); }

        public PageAppearance Appearance { get; }
        public Image Image { get; set; }

        public bool PageEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }
    }

    public class PageAppearance
    {
        internal PageAppearance(Control page) { PageClient = new AppearanceObject(page); }

        public AppearanceObject PageClient { get; }
    }
}
