// Stand-in for the GIS SDK's spatial reference chooser (a dialog): picks one of a database's references
// (or of the system's, a given one first); SpatialReference is the result.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.GeoObjects.SpatialRef
{
    public class SpatialReferenceManager : XtraForm
    {
        private readonly List<SRefData> refs = new List<SRefData>();
        private readonly ListBoxControl list = new ListBoxControl();

        /// <summary>Chooses one of the database's references, the one of srID selected first.</summary>
        public SpatialReferenceManager(RalteTec.GeoDataBase.DataBase gDataBase, int srID, string clsName)
        {
            if (gDataBase != null && gDataBase.SpatialRefMng != null)
            {
                foreach (SRefType type in Enum.GetValues(typeof(SRefType)))
                {
                    foreach (int id in gDataBase.SpatialRefMng.GetSRefIDs(type))
                    {
                        if (!refs.Exists(r => r.SRSID == id))
                            refs.Add(gDataBase.SpatialRefMng.Get(id));
                    }
                }
            }
            InitializeComponent(string.IsNullOrEmpty(clsName) ? "Spatial reference" : "Spatial reference - " + clsName);
            list.SelectedIndex = refs.FindIndex(r => r.SRSID == srID);
        }

        public SpatialReferenceManager(RalteTec.GeoDataBase.DataBase gDataBase, int srID)
            : this(gDataBase, srID, null)
        {
        }

        /// <summary>Chooses one of the system's references, the given one selected first (in place of the system's one of its name).</summary>
        public SpatialReferenceManager(SRefData sRefData, bool readOnly)
        {
            var system = new RalteTec.GeoDataBase.SpatialRefMng();
            foreach (SRefType type in Enum.GetValues(typeof(SRefType)))
            {
                foreach (int id in system.GetSRefIDs(type))
                {
                    if (!refs.Exists(r => r.SRSID == id))
                        refs.Add(system.Get(id));
                }
            }
            int at = sRefData != null ? refs.FindIndex(r => r.SRSName == sRefData.SRSName) : -1;
            if (sRefData != null && at < 0)
            {
                refs.Add(null);
                at = refs.Count - 1;
            }
            if (at >= 0)
                refs[at] = sRefData.Clone();
            InitializeComponent("Spatial reference");
            list.SelectedIndex = at;
        }

        /// <summary>The chosen reference (a copy); null when none is chosen.</summary>
        public SRefData SpatialReference
        {
            get { return list.SelectedIndex >= 0 ? refs[list.SelectedIndex].Clone() : null; }
            set { list.SelectedIndex = value != null ? refs.FindIndex(r => r.SRSID == value.SRSID) : -1; }
        }

        private void InitializeComponent(string caption)
        {
            Text = caption;
            ClientSize = new Size(360, 300);
            StartPosition = FormStartPosition.CenterParent;
            list.Location = new Point(8, 8);
            list.Size = new Size(344, 244);
            foreach (SRefData r in refs)
                list.Items.Add(r.SRSName);
            var ok = new SimpleButton { Text = "OK", Location = new Point(180, 264), Size = new Size(80, 26), DialogResult = DialogResult.OK };
            var cancel = new SimpleButton { Text = "Cancel", Location = new Point(270, 264), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            Controls.Add(list);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
