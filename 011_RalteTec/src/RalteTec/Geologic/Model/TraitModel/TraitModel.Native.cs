using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Scene3D;

namespace RalteTec.Geologic.Model.TraitModel
{
    public partial class vecStr
    {
        /// <summary>
        /// 取第 i 个字符串
        /// </summary>
        public unsafe string GetString(int i)
        {
            if (i < 0 || i >= GetSize())
                return null;
            return Module1.stringToString(StringVectorHolder.op_MemberSelection(m_obj)->_First + i);
        }

        /// <summary>
        /// 在末尾加入一个字符串
        /// </summary>
        public unsafe void insert(string str)
        {
            StdStringVector* v = StringVectorHolder.op_MemberSelection(m_obj);
            if (v != null)
                NativeInterop.StringVector_PushBack(v, str);
        }
    }

    public partial class BHole
    {
        /// <summary>
        /// 打开路径所指的钻孔数据
        /// </summary>
        public unsafe int Open(string path)
        {
            if (m_ptr == null || path == null)
                return 0;
            sbyte* p = Module1.ManagedString2UnmanagedStringA(path);
            int result = NativeInterop.CGDBBoreHoleData_Open(m_ptr, p);
            Module1.dtv(p);
            return result;
        }
    }

    public partial class History3DEventArgs
    {
        /// <summary>
        /// 由三维图层、对象ID、操作类型、数据操作类型和数据类型建立事件参数
        /// </summary>
        public unsafe History3DEventArgs(G3DLayer g3DLayer, long oid, int opertype, int operDataType, int dataType)
        {
            m_pobj = (CGHistory3DEventArgs*)NativeInterop.New(32u);
            *(long*)m_pobj = oid;
            *(IntPtr*)((byte*)m_pobj + 8) = g3DLayer != null ? g3DLayer.Handle : IntPtr.Zero;
            *(int*)((byte*)m_pobj + 16) = opertype;
            *(int*)((byte*)m_pobj + 20) = dataType;
            *(int*)((byte*)m_pobj + 24) = operDataType;
        }

        private unsafe void Destroy()
        {
            if (m_pobj != null)
            {
                NativeInterop.Delete(m_pobj);
                m_pobj = null;
            }
        }
    }

    public unsafe partial class G3DDrawLineCls
    {
        /// <summary>
        /// 生成标注用的点图片（颜色为 color），返回图片文件路径
        /// </summary>
        private string CreatePicture(int color)
        {
            string path = Path.Combine(Path.GetTempPath(), "G3DDrawLine_" + ((uint)color).ToString("X8") + ".png");
            if (!File.Exists(path))
            {
                using (var bmp = new System.Drawing.Bitmap(16, 16))
                {
                    using (var g = System.Drawing.Graphics.FromImage(bmp))
                    using (var brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, color & 0xFF, (color >> 8) & 0xFF, (color >> 16) & 0xFF)))
                        g.FillEllipse(brush, 2, 2, 12, 12);
                    bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                }
                m_TemFile.Add(path);
            }
            return path;
        }

        /// <summary>
        /// 移除所有标注
        /// </summary>
        public void RemoveAll()
        {
            if (m_control != null && m_strLabelName != null)
            {
                Label3DManager mgr = m_control.GetLabelMgr();
                foreach (string label in m_strLabelName)
                    mgr.RemoveLabel(label);
                m_strLabelName.Clear();
                if (m_Mode_Pnt != null)
                {
                    foreach (var pair in m_Mode_Pnt)
                        foreach (string label in pair.Value)
                            mgr.RemoveLabel(label);
                    m_Mode_Pnt.Clear();
                }
            }
        }

        /// <summary>
        /// 以鼠标点为圆心、半径 radius 画圆（clear 时先清除已画的）
        /// </summary>
        public void DrawCircle(object sender, MouseEventArgs e, double radius, bool clear)
        {
            if (m_control == null || e == null)
                return;
            Dot3D center = m_control.WpToLp(e.X, e.Y);
            var circle = new Dots3D();
            for (int i = 0; i <= 36; i++)
                circle.Append(new Dot3D(center.X + radius * Math.Cos(i * Math.PI / 18), center.Y + radius * Math.Sin(i * Math.PI / 18), center.Z));
            DrawLine(circle, clear, 0, 1);
        }

        /// <summary>
        /// 为模型画线：线上各点加标注，并记录在模型名下
        /// </summary>
        public void DrawLine(ModelInfo mode, Dots3D line, int colorType, Dot3D scale, int size)
        {
            if (m_control == null || line == null || mode == null)
                return;
            string key = mode.ModelID + "_" + mode.LayerIndex;
            string path = CreatePicture(colorType);
            Label3DManager mgr = m_control.GetLabelMgr();
            var labels = new List<string>();
            for (int i = 0; i < line.Count; i++)
            {
                Dot3D d = line.GetItem(i);
                Dot3D pos = scale != null ? new Dot3D(d.X * scale.X, d.Y * scale.Y, d.Z * scale.Z) : d;
                labels.Add(mgr.AddLabelImage(pos, path, size, 1E20, 1E-20, ElevationType.G3D_ELEVATION_WORLD, ""));
            }
            m_Mode_Pnt[key] = labels;
            if (scale != null)
                m_Mode_Scale[key] = scale.Clone();
        }

        /// <summary>
        /// 鼠标点在场景中的位置（以 dot 的高度为准），返回 1
        /// </summary>
        public int GetThisBlankDot(Dot3D dot, object sender, MouseEventArgs e, ref Dot3D result)
        {
            if (m_control == null || e == null)
                return 0;
            Dot3D p = m_control.WpToLp(e.X, e.Y);
            result = new Dot3D(p.X, p.Y, dot != null ? dot.Z : p.Z);
            return 1;
        }
    }
}
