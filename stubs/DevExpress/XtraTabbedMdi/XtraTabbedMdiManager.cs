// Stands in for DevExpress.XtraTabbedMdi.XtraTabbedMdiManager on WinForms: remembers which MDI parent form it serves.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component
    {
        static readonly Dictionary<Form, XtraTabbedMdiManager> byParent = new Dictionary<Form, XtraTabbedMdiManager>();
        Form mdiParent;

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null) byParent.Remove(mdiParent);
                mdiParent = value;
                if (value != null) byParent[value] = this;
            }
        }

        // The manager serving an MDI parent form, or null.
        public static XtraTabbedMdiManager GetXtraTabbedMdiManager(Form mdiParent)
        {
            XtraTabbedMdiManager m;
            return mdiParent != null && byParent.TryGetValue(mdiParent, out m) ? m : null;
        }
    }
}
