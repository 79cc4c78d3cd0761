using System;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 模型符号信息编辑：模型的原点偏移、绕 X、Y、Z 轴的旋转角与三向缩放，改动直接写入符号
    /// </summary>
    public class ModelSymbolInfoUI : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly PointSymbol3D pntSym3D;
        private bool isInit;
        private DevExpress.XtraEditors.SpinEdit[] spinEdit_Org;
        private DevExpress.XtraEditors.SpinEdit[] spinEdit_Angle;
        private DevExpress.XtraEditors.SpinEdit[] spinEdit_Scale;

        public ModelSymbolInfoUI(PointSymbol3D pointSymbol3D)
        {
            InitializeComponent();
            pntSym3D = pointSymbol3D;
            if (pntSym3D == null)
                return;
            isInit = true;
            double ox = 0, oy = 0, oz = 0;
            float ax = 0, ay = 0, az = 0, sx = 0, sy = 0, sz = 0;
            pntSym3D.GetOrgXYZ(ref ox, ref oy, ref oz);
            pntSym3D.GetAngle(ref ax, ref ay, ref az);
            pntSym3D.GetScale(ref sx, ref sy, ref sz);
            Fill(spinEdit_Org, ox, oy, oz);
            Fill(spinEdit_Angle, ax, ay, az);
            Fill(spinEdit_Scale, sx, sy, sz);
            isInit = false;
        }

        private static void Fill(DevExpress.XtraEditors.SpinEdit[] spins, params double[] values)
        {
            for (int i = 0; i < spins.Length; i++)
                spins[i].Value = (decimal)values[i];
        }

        private void spinEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (isInit || pntSym3D == null)
                return;
            pntSym3D.SetOrgXYZ((double)spinEdit_Org[0].Value, (double)spinEdit_Org[1].Value, (double)spinEdit_Org[2].Value);
            pntSym3D.SetAngle((float)spinEdit_Angle[0].Value, (float)spinEdit_Angle[1].Value, (float)spinEdit_Angle[2].Value);
            pntSym3D.SetScale((float)spinEdit_Scale[0].Value, (float)spinEdit_Scale[1].Value, (float)spinEdit_Scale[2].Value);
        }

        /// <summary>
        /// 一行三个编辑框（X、Y、Z）
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit[] Row(string caption, string name, int y, decimal min, decimal max)
        {
            DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
            label.Text = caption;
            label.SetBounds(8, y + 3, 70, 20);
            Controls.Add(label);
            DevExpress.XtraEditors.SpinEdit[] spins = new DevExpress.XtraEditors.SpinEdit[3];
            for (int i = 0; i < 3; i++)
            {
                spins[i] = new DevExpress.XtraEditors.SpinEdit();
                spins[i].Name = name + "XYZ"[i];
                spins[i].Properties.IsFloatValue = true;
                spins[i].Properties.MinValue = min;
                spins[i].Properties.MaxValue = max;
                spins[i].SetBounds(84 + i * 78, y, 74, 22);
                spins[i].EditValueChanged += new EventHandler(spinEdit_EditValueChanged);
                Controls.Add(spins[i]);
            }
            return spins;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            for (int i = 0; i < 3; i++)
            {
                DevExpress.XtraEditors.LabelControl labelControl_Axis = new DevExpress.XtraEditors.LabelControl();
                labelControl_Axis.Text = "XYZ"[i].ToString();
                labelControl_Axis.SetBounds(114 + i * 78, 8, 20, 20);
                Controls.Add(labelControl_Axis);
            }
            spinEdit_Org = Row("原点偏移:", "spinEdit_Org", 30, -1000000, 1000000);
            spinEdit_Angle = Row("旋转角(度):", "spinEdit_Angle", 60, -360, 360);
            spinEdit_Scale = Row("缩放:", "spinEdit_Scale", 90, 0, 10000);
            Size = new System.Drawing.Size(330, 124);
            ResumeLayout(false);
        }
    }
}
