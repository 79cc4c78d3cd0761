using System;
using System.Windows.Forms;
using RalteTec.GeoObjects.Info;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 三维点参数：颜色号与符号号，改动写入 GeoInfo 并发出 GeoInfoChanged
    /// </summary>
    public class PntInfo3DControl : DevExpress.XtraEditors.XtraUserControl
    {
        private GeomInfo geoInfo;
        private bool isEvent = true;
        private DevExpress.XtraEditors.LabelControl labelControl_Color;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Color;
        private DevExpress.XtraEditors.LabelControl labelControl_Symbol;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Symbol;

        public PntInfo3DControl(RalteTec.Scene3D.Vector3DLayer layer3D)
        {
            InitializeComponent();
            Vec3DLayer = layer3D;
        }

        public GeomInfo GeoInfo
        {
            get { return geoInfo; }
            set
            {
                geoInfo = value;
                isEvent = false;
                if (geoInfo != null)
                {
                    spinEdit_Color.Value = geoInfo.FillColor;
                    spinEdit_Symbol.Value = geoInfo.PatID;
                }
                isEvent = true;
            }
        }

        public RalteTec.Scene3D.Vector3DLayer Vec3DLayer { get; set; }

        public event GeoInfoChangedEventHandler GeoInfoChanged;

        private void spinEdit_Color_EditValueChanged(object sender, EventArgs e)
        {
            if (!isEvent || geoInfo == null)
                return;
            geoInfo.FillColor = (int)spinEdit_Color.Value;
            if (GeoInfoChanged != null)
                GeoInfoChanged(this, EventArgs.Empty);
        }

        private void spinEdit_Symbol_EditValueChanged(object sender, EventArgs e)
        {
            if (!isEvent || geoInfo == null)
                return;
            geoInfo.PatID = (int)spinEdit_Symbol.Value;
            if (GeoInfoChanged != null)
                GeoInfoChanged(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Color = new DevExpress.XtraEditors.LabelControl();
            labelControl_Color.Text = "颜色号:";
            labelControl_Color.SetBounds(8, 11, 70, 20);
            spinEdit_Color = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Color.Name = "spinEdit_Color";
            spinEdit_Color.Properties.IsFloatValue = false;
            spinEdit_Color.Properties.MinValue = 0;
            spinEdit_Color.Properties.MaxValue = 100000;
            spinEdit_Color.SetBounds(84, 8, 150, 22);
            spinEdit_Color.EditValueChanged += new EventHandler(spinEdit_Color_EditValueChanged);
            labelControl_Symbol = new DevExpress.XtraEditors.LabelControl();
            labelControl_Symbol.Text = "符号号:";
            labelControl_Symbol.SetBounds(8, 39, 70, 20);
            spinEdit_Symbol = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Symbol.Name = "spinEdit_Symbol";
            spinEdit_Symbol.Properties.IsFloatValue = false;
            spinEdit_Symbol.Properties.MinValue = -1;
            spinEdit_Symbol.Properties.MaxValue = 100000;
            spinEdit_Symbol.SetBounds(84, 36, 150, 22);
            spinEdit_Symbol.EditValueChanged += new EventHandler(spinEdit_Symbol_EditValueChanged);
            Controls.AddRange(new Control[] { labelControl_Color, spinEdit_Color, labelControl_Symbol, spinEdit_Symbol });
            Size = new System.Drawing.Size(244, 66);
            ResumeLayout(false);
        }
    }
}
