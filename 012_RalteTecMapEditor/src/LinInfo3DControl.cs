using System;
using System.Windows.Forms;
using RalteTec.GeoObjects.Info;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 三维线参数：颜色号与线宽，改动写入 GeoInfo 并发出 GeoInfoChanged
    /// </summary>
    public class LinInfo3DControl : DevExpress.XtraEditors.XtraUserControl
    {
        private GeomInfo geoInfo;
        private bool isEvent = true;
        private DevExpress.XtraEditors.LabelControl labelControl_Color;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Color;
        private DevExpress.XtraEditors.LabelControl labelControl_Width;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Width;

        public LinInfo3DControl(RalteTec.Scene3D.Vector3DLayer layer3D)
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
                LinInfo3D info = geoInfo as LinInfo3D;
                isEvent = false;
                if (info != null)
                {
                    spinEdit_Color.Value = info.OutClr != null && info.OutClr.Length > 0 ? info.OutClr[0] : 0;
                    spinEdit_Width.Value = (decimal)info.Width;
                }
                isEvent = true;
            }
        }

        public RalteTec.Scene3D.Vector3DLayer Vec3DLayer { get; set; }

        public event GeoInfoChangedEventHandler GeoInfoChanged;

        /// <summary>
        /// 控件需要的高度变了（此面板高度固定，不发出）
        /// </summary>
        public event System.EventHandler NeedResize;

        private void spinEdit_Color_EditValueChanged(object sender, EventArgs e)
        {
            LinInfo3D info = geoInfo as LinInfo3D;
            if (!isEvent || info == null)
                return;
            int[] colors = info.OutClr != null && info.OutClr.Length > 0 ? (int[])info.OutClr.Clone() : new int[3];
            colors[0] = (int)spinEdit_Color.Value;
            info.OutClr = colors;
            if (GeoInfoChanged != null)
                GeoInfoChanged(this, EventArgs.Empty);
        }

        private void spinEdit_Width_EditValueChanged(object sender, EventArgs e)
        {
            LinInfo3D info = geoInfo as LinInfo3D;
            if (!isEvent || info == null)
                return;
            info.Width = (float)spinEdit_Width.Value;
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
            labelControl_Width = new DevExpress.XtraEditors.LabelControl();
            labelControl_Width.Text = "线宽:";
            labelControl_Width.SetBounds(8, 39, 70, 20);
            spinEdit_Width = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Width.Name = "spinEdit_Width";
            spinEdit_Width.Properties.IsFloatValue = true;
            spinEdit_Width.Properties.MinValue = 0;
            spinEdit_Width.Properties.MaxValue = 10000;
            spinEdit_Width.SetBounds(84, 36, 150, 22);
            spinEdit_Width.EditValueChanged += new EventHandler(spinEdit_Width_EditValueChanged);
            Controls.AddRange(new Control[] { labelControl_Color, spinEdit_Color, labelControl_Width, spinEdit_Width });
            Size = new System.Drawing.Size(244, 66);
            ResumeLayout(false);
        }
    }
}
