namespace RalteTec.MapEditor
{
    /// <summary>
    /// To Modify Attribute控件
    /// </summary>
    public class ToModifyAttribute : DevExpress.XtraEditors.XtraUserControl
    {

        public ToModifyAttribute(RalteTec.GeoMap.VectorLayer vLayer)
        {
            InitializeComponent();
        }

        public System.Windows.Forms.DockStyle Dock { get; set; }

        public void Modify(ref RalteTec.GeoObjects.Att.Record attRecord)
        {
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
