using System;
using System.Windows.Forms;
using RalteTec.GeoObjects.Info;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 三维面参数：填充颜色号、纹理号（-1 无纹理）、透明色号与纹理缩放，改动写入 GeoInfo 并发出 GeoInfoChanged
    /// </summary>
    public class SurfaceInfoControl : DevExpress.XtraEditors.XtraUserControl
    {
        private GeomInfo geoInfo;
        private bool isEvent = true;
        private DevExpress.XtraEditors.LabelControl labelControl_Color;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Color;
        private DevExpress.XtraEditors.LabelControl labelControl_Texture;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Texture;
        private DevExpress.XtraEditors.LabelControl labelControl_Transparent;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Transparent;
        private DevExpress.XtraEditors.LabelControl labelControl_TextureScale;
        private DevExpress.XtraEditors.SpinEdit spinEdit_TextureScale;

        public SurfaceInfoControl(RalteTec.Scene3D.Vector3DLayer layer3D)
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
                    spinEdit_Texture.Value = Math.Max(-1, geoInfo.PatID);
                    spinEdit_Transparent.Value = geoInfo.TransparentColor;
                    spinEdit_TextureScale.Value = (decimal)geoInfo.TextureScale;
                }
                isEvent = true;
            }
        }

        public RalteTec.Scene3D.Vector3DLayer Vec3DLayer { get; set; }

        public event GeoInfoChangedEventHandler GeoInfoChanged;

        private void spinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!isEvent || geoInfo == null)
                return;
            geoInfo.FillColor = (int)spinEdit_Color.Value;
            geoInfo.PatID = (int)spinEdit_Texture.Value;
            geoInfo.TransparentColor = (int)spinEdit_Transparent.Value;
            geoInfo.TextureScale = (float)spinEdit_TextureScale.Value;
            if (GeoInfoChanged != null)
                GeoInfoChanged(this, EventArgs.Empty);
        }

        private static DevExpress.XtraEditors.SpinEdit Spin(string name, int y, bool isFloat, decimal min, EventHandler changed)
        {
            DevExpress.XtraEditors.SpinEdit spin = new DevExpress.XtraEditors.SpinEdit();
            spin.Name = name;
            spin.Properties.IsFloatValue = isFloat;
            spin.Properties.MinValue = min;
            spin.Properties.MaxValue = 100000;
            spin.SetBounds(84, y, 150, 22);
            spin.EditValueChanged += changed;
            return spin;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Color = new DevExpress.XtraEditors.LabelControl();
            labelControl_Color.Text = "填充颜色号:";
            labelControl_Color.SetBounds(8, 11, 74, 20);
            spinEdit_Color = Spin("spinEdit_Color", 8, false, 0, spinEdit_EditValueChanged);
            labelControl_Texture = new DevExpress.XtraEditors.LabelControl();
            labelControl_Texture.Text = "纹理号:";
            labelControl_Texture.SetBounds(8, 39, 74, 20);
            spinEdit_Texture = Spin("spinEdit_Texture", 36, false, -1, spinEdit_EditValueChanged);
            labelControl_Transparent = new DevExpress.XtraEditors.LabelControl();
            labelControl_Transparent.Text = "透明色号:";
            labelControl_Transparent.SetBounds(8, 67, 74, 20);
            spinEdit_Transparent = Spin("spinEdit_Transparent", 64, false, 0, spinEdit_EditValueChanged);
            labelControl_TextureScale = new DevExpress.XtraEditors.LabelControl();
            labelControl_TextureScale.Text = "纹理缩放:";
            labelControl_TextureScale.SetBounds(8, 95, 74, 20);
            spinEdit_TextureScale = Spin("spinEdit_TextureScale", 92, true, 0, spinEdit_EditValueChanged);
            Controls.AddRange(new Control[] { labelControl_Color, spinEdit_Color, labelControl_Texture, spinEdit_Texture,
                labelControl_Transparent, spinEdit_Transparent, labelControl_TextureScale, spinEdit_TextureScale });
            Size = new System.Drawing.Size(244, 122);
            ResumeLayout(false);
        }
    }
}
