// Stand-in for the GIS SDK's edit graph param.
namespace RalteTec.Desktop.UI.Controls
{
    /// <summary>A dialog editing a graphic info's parameters in a property grid; on OK they are written into the info given.</summary>
    public class EditGraphParam : System.Windows.Forms.Form
    {
        private readonly RalteTec.GeoObjects.Info.GeomInfo info;
        private readonly RalteTec.GeoObjects.Info.GeomInfo edited;
        private RalteTec.GeoObjects.Info.GeomInfoMask mask;

        public EditGraphParam(RalteTec.GeoMap.VectorLayer vectorLayer, RalteTec.GeoObjects.Info.TextAnnInfo o, bool arg3)
            : this(System.Guid.Empty, (RalteTec.GeoObjects.Info.GeomInfo)o)
        {
        }
        public EditGraphParam(System.Guid m_SysLibGuid, RalteTec.GeoObjects.Info.TextAnnInfo annInfo)
            : this(m_SysLibGuid, (RalteTec.GeoObjects.Info.GeomInfo)annInfo)
        {
        }
        /// <summary>The parameters masked out of the dialog (kept; the grid shows every parameter).</summary>
        public void SetMask(RalteTec.GeoObjects.Info.GeomInfoMask geomInfoMask)
        {
            mask = geomInfoMask;
        }
        public EditGraphParam(RalteTec.GeoMap.DocumentItem layer, RalteTec.GeoObjects.Info.GeomInfo info)
            : this(System.Guid.Empty, info)
        {
        }
        public EditGraphParam(RalteTec.GeoObjects.Info.GeomInfo info)
            : this(System.Guid.Empty, info)
        {
        }
        public EditGraphParam(System.Guid m_SysLibGuid, RalteTec.GeoObjects.Info.GeomInfo info)
        {
            this.info = info;
            edited = info != null ? info.Clone() : null;
            Text = "Graphic parameters";
            ClientSize = new System.Drawing.Size(360, 420);
            var grid = new System.Windows.Forms.PropertyGrid { Dock = System.Windows.Forms.DockStyle.Fill, SelectedObject = edited };
            var buttons = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 34, FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft };
            var cancel = new System.Windows.Forms.Button { Text = "Cancel", DialogResult = System.Windows.Forms.DialogResult.Cancel };
            var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = System.Windows.Forms.DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (s, e) =>
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                    Apply();
            };
        }
        public EditGraphParam(RalteTec.GeoMap.VectorLayer vectorLayer, RalteTec.GeoObjects.Info.GeomInfo geomInfo, bool arg3)
            : this(System.Guid.Empty, geomInfo)
        {
        }

        /// <summary>Writes the edited parameters into the info given.</summary>
        private void Apply()
        {
            if (info == null || edited == null)
                return;
            foreach (System.Reflection.PropertyInfo p in info.GetType().GetProperties())
            {
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    p.SetValue(info, p.GetValue(edited, null), null);
            }
        }
    }
}
