/*
 * Places image labels at 3D points in a SceneControl's label manager, and drives a native
 * line-drawing tool bound to the control's view window. The constructor binds the control, creates
 * the native tool through Module1.@new and Module1.eao, and sets defaults. Without a control every
 * field stays null, and the drawing methods return early. Label names returned by AddLabelImage
 * are kept in m_strLabelName, and grouped per key in m_Mode_Pnt, so later Remove, Update and
 * rescale calls can find those labels again. Coordinates are multiplied per axis by m_Scale before
 * placement, sizes are pixel values divided by 48 and shared through Module1.g_showSize, and
 * Dispose releases the native tool before calling RemoveAll.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Scene3D;

namespace RalteTec.Geologic.Model.TraitModel {
    /// <summary>
    /// 自定义绘制线类，通过调用C申请内存
    /// </summary>
    public unsafe partial class G3DDrawLineCls : IDisposable
    {
        /// <summary>
        /// d指针
        /// </summary>
        private CG3DDrawLineTool* m_DdrawObj = null;

        /// <summary>
        /// hwnd指针
        /// </summary>
        private HWND__* m_hwnd = null;

        /// <summary>
        /// 界面
        /// </summary>
        private SceneControl m_control;

        /// <summary>
        /// 绘制的字符显示ID
        /// </summary>
        private List<string> m_strLabelName;

        /// <summary>
        /// 字典 模型--点集合
        /// </summary>
        private Dictionary<string, List<string>> m_Mode_Pnt;

        /// <summary>
        /// 字典 模型--比例
        /// </summary>
        private Dictionary<string, Dot3D> m_Mode_Scale;

        /// <summary>
        /// 缩放比例
        /// </summary>
        private Dot3D m_Scale;

        /// <summary>
        /// 像素大小
        /// </summary>
        private float m_pixSize;

        string g_NowLabel;

        /// <summary>
        /// 存储到临时文件的名称
        /// </summary>
        List<string> m_TemFile;

        #region 函数

        /// <summary>
        /// 构造
        /// </summary>
        public G3DDrawLineCls(SceneControl control)
        {
            // A null control skips all setup, so m_control, the lists and the native pointer stay
            // null. DrawLine and DrawLinePnts then return early on m_control == null, and the
            // native-tool methods return early on m_DdrawObj == null.
            if (control != null)
            {
                m_control = control;
                IntPtr control_hwnd = control.ViewHandle;
                m_hwnd = (HWND__*)control_hwnd.ToPointer();

                // An 8-byte block from Module1.@new is passed with the window handle to
                // Module1.eao. If eao throws, the catch hands the block to Module1.delete before
                // rethrowing, so it is not kept. A null block leaves m_DdrawObj null.
                var ptr = (CG3DDrawLineTool*)Module1.@new(8);
                try
                {
                    m_DdrawObj = ptr != null ? Module1.eao(ptr, m_hwnd) : null;
                }
                catch
                {
                    Module1.delete(ptr);
                    throw;
                }

                // Defaults are scale (1,1,1), so coordinates pass through unchanged, and pixel
                // size 8, which DrawLinePnts turns into 8/48 ≈ 0.167.
                m_strLabelName = new List<string>();
                m_Scale = new Dot3D(1, 1, 1);
                m_pixSize = 8.0f;
                m_Mode_Pnt = new Dictionary<string, List<string>>();
                m_TemFile = new List<string>();
                m_Mode_Scale = new Dictionary<string, Dot3D>();
            }
        }
        /// <summary>
        /// 释放
        /// </summary>
        private void Realse()
        {
            // Nulling m_DdrawObj after Module1.ean and Module1.delete means a repeated Realse, for
            // example from a second Dispose, skips the native release and only runs RemoveAll
            // again.
            if (m_DdrawObj != null)
            {
                var tmp = m_DdrawObj;
                Module1.ean(tmp);
                Module1.delete(tmp);
                m_DdrawObj = null;
            }
            RemoveAll();
        }

        /// <summary>
        /// 设置像素大小
        /// </summary>
        /// <param name="pixSize"></param>
        public void SetPixSize(float pixSize)
        {
            // Sizes outside 4 to 48 fall back to 12, and Module1.g_showSize becomes size/48. For
            // example, 24 gives 0.5, while 60 is replaced by 12 and gives 0.25.
            m_pixSize = pixSize;
            if (pixSize < 4 || pixSize > 48)
            {
                m_pixSize = 12;
            }
            Module1.g_showSize = m_pixSize/48;
        }

        /// <summary>
        /// 设置缩放比例
        /// </summary>
        /// <param name="scale"></param>
        public void SetScale(Dot3D scale)
        {
            // A null scale resets to (1,1,1). Components are copied into the existing m_Scale
            // rather than keeping the caller's object, so later changes to the argument do not
            // change the scale.
            if (scale == null)
            {
                m_Scale.X = 1;
                m_Scale.Y = 1;
                m_Scale.Z = 1;
            }
            else
            {
                m_Scale.X = scale.X;
                m_Scale.Y = scale.Y;
                m_Scale.Z = scale.Z;
            }
        }

        /// <summary>
        /// 设置缩放比例
        /// </summary>
        /// <param name="sx"></param>
        /// <param name="sy"></param>
        /// <param name="sz"></param>
        public void SetScale(double sx, double sy, double sz)
        {
            // Only sets the multiplier for labels placed from now on; labels already placed keep
            // their positions, unlike Update(Dot3D), which moves them.
            m_Scale.X = sx;
            m_Scale.Y = sy;
            m_Scale.Z = sz;
        }

        /// <summary>
        /// 绘制线条的方向
        /// </summary>
        /// <param name="dirs">法向量</param>
        /// <param name="poss">线条的位置</param>
        public void DrawLinesDirection(Dots3D dirs, Dots3D poss)
        {
            // Nothing is drawn when either collection or the native tool is missing, when the
            // counts differ, or when they are empty.
            if (dirs == null || poss == null || m_DdrawObj == null)
            {
                return;
            }

            var cout = dirs.Count;
            if (poss.Count != cout || cout <= 0)
            {
                return;
            }

            // Two buffers of cout D_3DOT entries come from Module1.dua and are passed to
            // Module1.dtv after Module1.eag; for 3 entries each buffer is 3 * sizeof(D_3DOT)
            // bytes.
            var pntLine = (D_3DOT*)Module1.dua((uint)sizeof(D_3DOT) * (uint)cout);
            var vec = (D_3DOT*)Module1.dua((uint)sizeof(D_3DOT) * (uint)cout);

            // 添加数据
            for (var i = 0; i < cout; i++)
            {
                var dir = dirs.GetItem(i);
                var pos = poss.GetItem(i);
                // A null entry on either side still fills slot i, so both arrays keep exactly cout
                // entries: pntLine gets (0,0,1) and vec gets (0,0,0).
                if (dir == null || pos == null)
                {
                    pntLine[i].x = 0;
                    pntLine[i].y = 0;
                    pntLine[i].z = 1;
                    vec[i].x = 0;
                    vec[i].y = 0;
                    vec[i].z = 0;
                }
                else
                {
                    // Directions go into pntLine and positions into vec, and eag receives them in
                    // that order.
                    pntLine[i].x = dir.X;
                    pntLine[i].y = dir.Y;
                    pntLine[i].z = dir.Z;

                    vec[i].x = pos.X;
                    vec[i].y = pos.Y;
                    vec[i].z = pos.Z;
                }
            }

            // 绘制
            Module1.eag(m_DdrawObj, pntLine, vec, cout);
            Module1.dtv(pntLine);
            Module1.dtv(vec);
        }

        /// <summary>
        /// 绘制线
        /// </summary>
        public int DrawLine(Dots3D line, [MarshalAs(UnmanagedType.U1)] bool clear, int colorType, int size)
        {
            // Returns 0 when not set up or when CreatePicture gives an empty path, 2 when line is
            // null (whether or not labels were cleared), and 1 after labels are added.
            if (m_control == null || m_strLabelName == null)
            {
                return 0; // 没有初始化
            }

            // 清除已绘制的
            var mgr = m_control.GetLabelMgr();
            // Depth checking is switched on before each draw. With clear, every label recorded in
            // m_strLabelName is removed from the manager and the list is emptied; labels grouped
            // in m_Mode_Pnt are left in place.
            mgr.setDepthCheckEnabled(true);
            if (clear)
            {
                var cout = m_strLabelName.Count;
                for (var i = 0; i < cout; ++i)
                {
                    mgr.RemoveLabel(m_strLabelName[i]);
                }

                m_strLabelName.Clear();
                if (line == null)
                {
                    return 2; // 仅清除
                }
            }

            // 如果无p，则直接返回
            if (line == null)
            {
                return 2;
            }

            // The size is pixels over 48. Module1.g_showSize is replaced when twice its value
            // differs from the new size by 0.001 or more. With size 24 (0.5), a shared value of
            // 0.25 is kept since 0.5 - 0.5 = 0, while 0.5 is replaced because 1.0 - 0.5 = 0.5.
            var pixsz = size/48.0;
            if (Math.Abs(Module1.g_showSize*2.0 - pixsz) >= 0.001)
            {
                Module1.g_showSize = (float) pixsz;
            }

            // 创建图片
            var filesPath = CreatePicture(colorType);
            if (filesPath == "")
            {
                return 0;
            }

            // Every point gets the same image, and positions are scaled per axis; for example,
            // m_Scale (2,2,1) moves (10,5,3) to (20,10,3). Null points are skipped. A one-point
            // line yields one label, because the last-point branch needs more than one point and
            // the middle loop more than two.
            var cout2 = line.Count;
            // 首p
            var tmp2 = line.GetItem(0);
            if (tmp2 != null)
            {
                var hgh = new Dot3D(m_Scale.X * tmp2.X, m_Scale.Y * tmp2.Y, m_Scale.Z * tmp2.Z);
                // The name returned by the manager is stored so Remove, Update and the rescaling
                // in Update(Dot3D) can find this label later.
                m_strLabelName.Add(mgr.AddLabelImage(hgh, filesPath, (float) pixsz, Convert.ToDouble(1E20),
                    Convert.ToDouble(1E-20), ElevationType.TerrainClampLabel, ""));
            }

            for (var i = 1; i < cout2 - 1; i++)
            {
                // 中间
                var tmp3 = line.GetItem(i);
                if (tmp3 != null)
                {
                    var hgh = new Dot3D(m_Scale.X * tmp3.X, m_Scale.Y * tmp3.Y, m_Scale.Z * tmp3.Z);
                    m_strLabelName.Add(mgr.AddLabelImage(hgh, filesPath, (float) pixsz, Convert.ToDouble(1E20),
                        Convert.ToDouble(1E-20), ElevationType.TerrainClampLabel, ""));
                }
            }

            // 最后一个
            if (cout2 > 1)
            {
                var tmp1 = line.GetItem(cout2 - 1);
                if (tmp1 != null)
                {
                    var hgh = new Dot3D(m_Scale.X * tmp1.X, m_Scale.Y * tmp1.Y, m_Scale.Z * tmp1.Z);
                    m_strLabelName.Add(mgr.AddLabelImage(hgh, filesPath, (float) pixsz, Convert.ToDouble(1E20),
                        Convert.ToDouble(1E-20), ElevationType.TerrainClampLabel, ""));
                }
            }

            return 1;
        }

        /// <summary>
        /// 绘制线
        /// </summary>
        public int DrawLine(int x0, int y0, int x1, int y1, [MarshalAs(UnmanagedType.U1)] bool isok,
            [MarshalAs(UnmanagedType.U1)] bool draw)
        {
            if (m_DdrawObj != null)
            {
                // The flags are passed to Module1.eaj as draw and then isok, the reverse of the
                // parameter order; without the native tool the result is 0.
                return Module1.eaj(m_DdrawObj, x0, y0, x1, y1, draw, isok);
            }

            return 0;
        }

        /// <summary>
        ///移除
        /// </summary>
        public int Remove(object tag)
        {
            // Returns 0 only when the control, tag or label manager is missing; otherwise it
            // returns 1, even when the tag does not parse to a name.
            if (m_control == null || tag == null)
            {
                return 0;
            }

            var mgr = m_control.GetLabelMgr();
            if (mgr == null)
            {
                return 0;
            }

            // ParseTag keeps the text before a single colon, so "L12:3" gives "L12". The name is
            // then dropped from m_strLabelName and from the first m_Mode_Pnt list that holds it.
            var labelName = ParseTag(tag);
            if (labelName != null)
            {
                mgr.RemoveLabel(labelName);
            }

            RemoveStr(labelName);
            return 1;
        }

        /// <summary>
        /// 更新 模型，pnt
        /// </summary>
        public int Update(ModelInfo mode, Dot3D dot, int PixSize, int color)
        {
            if (dot != null && PixSize > 0 && color >= 0)
            {
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public string Update(object tag, Dot3D scale, int PixSize,int color)
        {
            // Changes the image and size of the one label named by the tag and returns that name.
            // It returns null when the control, manager or name is missing, or when the image path
            // is null or empty.
            if (m_control == null || tag == null)
            {
                return null;
            }

            var mgr = m_control.GetLabelMgr();
            if (mgr == null)
            {
                return null;
            }

            var labelName = ParseTag(tag);
            if (labelName == null)
            {
                return null;
            }

            var filesPath = CreatePicture(color);
            if (filesPath == null)
            {
                return null;
            }

            if (filesPath == "")
            {
                return null;
            }

            // PixSize is again divided by 48, so 24 sets the label size to (0.5, 0.5).
            var pixsz = PixSize / 48.0;
            var pt = new Dot(pixsz, pixsz);
            mgr.UpdateLabelImg(labelName, filesPath, pt);
            return labelName;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="PixSize"></param>
        /// <param name="color"></param>
        public int Update(int PixSize, int color)
        {
            // A non-positive size or a negative color returns 0 without touching any label.
            // Otherwise one new image and size are applied to every label in m_strLabelName and in
            // every m_Mode_Pnt list, and g_showSize follows the same 0.001 rule as DrawLine.
            if (PixSize > 0 && color >= 0)
            {
                var filesPath = CreatePicture(color);
                if (filesPath == null)
                {
                    return 0;
                }

                if (filesPath == "")
                {
                    return 0;
                }

                var pixsz = PixSize / 48.0;
                if (Math.Abs(Module1.g_showSize * 2.0 - pixsz) >= 0.001)
                {
                    Module1.g_showSize = (float)pixsz;
                }

                var mgr = m_control.GetLabelMgr();
                if (mgr == null)
                {
                    return 0;
                }
                var pt = new Dot(pixsz, pixsz);

                if (m_strLabelName != null)
                {
                    for (var i = 0; i < m_strLabelName.Count; ++i)
                    {
                        mgr.UpdateLabelImg(m_strLabelName[i], filesPath, pt);
                    }
                }

                if (m_Mode_Pnt != null)
                {
                    foreach (var label in m_Mode_Pnt)
                    {
                        var LabelName = label.Value;
                        if (LabelName != null)
                        {
                            var cout = LabelName.Count;
                            for (var i = 0; i < cout; ++i)
                            {
                                mgr.UpdateLabelImg(LabelName[i], filesPath, pt);
                            }
                        }
                    }
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public int Update(Dot3D scale)
        {
            // Moves labels already placed to a new scale instead of redrawing them: each axis of a
            // label's current position is multiplied by the new scale over the old one. With
            // m_Scale (1,1,1) and scale (1,1,2), a label at (10,20,30) goes to (10,20,60), and
            // m_Scale becomes a clone of scale so the next call divides by it.
            Dot3D scaleTmp = null;
            if (scale == null)
            {
                return 0;
            }

            //计算比例标记
            Dot3D scaleDis = new Dot3D(m_Scale.X, m_Scale.Y, m_Scale.Z);

            var mgr = m_control.GetLabelMgr();
            if (mgr == null)
            {
                return 0;
            }

            // scaleTmp is passed by ref to GetLabelPos for each label, and a label is moved only
            // when the result is not null.
            scaleTmp = new Dot3D(0, 0, 0);
            if (m_strLabelName != null)
            {
                //计算比例标记
                scaleDis.X = scale.X / m_Scale.X;
                scaleDis.Y = scale.Y / m_Scale.Y;
                scaleDis.Z = scale.Z / m_Scale.Z;

                m_Scale = scale.Clone();

                for (var i = 0; i < m_strLabelName.Count; ++i)
                {
                    mgr.GetLabelPos(m_strLabelName[i], ref scaleTmp);
                    if (scaleTmp != null)
                    {
                        var tmp3 = new Dot3D(scaleTmp.X * scaleDis.X, scaleTmp.Y * scaleDis.Y,
                            scaleTmp.Z * scaleDis.Z);

                        mgr.UpdateLabelPos(m_strLabelName[i], tmp3);
                    }
                }
            }

            if (m_Mode_Pnt != null)
            {
                Dot3D MeniScale = new Dot3D(1.0, 1.0, 1.0);

                foreach (var label in m_Mode_Pnt)
                {
                    //计算比
                    var LabelName = label.Value;

                    //先计算新比例 ，再将新比例，赋值给旧比例
                    if (m_Mode_Scale != null && m_Mode_Scale.ContainsKey(label.Key) == true)
                    {
                        // Each key's ratio uses the scale stored for it in m_Mode_Scale, which is
                        // then replaced by a clone of the new scale. A key with no stored scale
                        // reuses whatever ratio scaleDis still holds from the previous key or from
                        // the step above.
                        MeniScale = m_Mode_Scale[label.Key];
                        //计算差值
                        scaleDis.X = scale.X / MeniScale.X;
                        scaleDis.Y = scale.Y / MeniScale.Y;
                        scaleDis.Z = scale.Z / MeniScale.Z;

                        m_Mode_Scale[label.Key] = scale.Clone();
                    }

                    if (LabelName != null)
                    {
                        var cout = LabelName.Count;
                        for (var i = 0; i < cout; ++i)
                        {
                            mgr.GetLabelPos(LabelName[i], ref scaleTmp);
                            if (scaleTmp != null)
                            {
                                var tmp3 = new Dot3D(scaleTmp.X * scaleDis.X, scaleTmp.Y * scaleDis.Y,
                                    scaleTmp.Z * scaleDis.Z);
                                mgr.UpdateLabelPos(LabelName[i], tmp3);
                            }
                        }
                    }
                }
            }
            

            return 1;
        }

        /// <summary>
        /// 绘制线
        /// </summary>
        /// <param name="line">线</param>
        /// <param name="colors">点颜色</param>
        /// <param name="clear">是否清除已绘制的点</param>
        public void DrawLinePnts(Dots3D line, List<int> colors, [MarshalAs(UnmanagedType.U1)] bool clear)
        {
            // Works like DrawLine but picks an image per point and returns nothing; labels are
            // recorded in m_strLabelName the same way.
            if (m_control == null || m_strLabelName == null)
            {
                return; // 没有初始化
            }

            // 清除已绘制的
            var mgr = m_control.GetLabelMgr();
            mgr.setDepthCheckEnabled(true);
            if (clear)
            {
                var cout = m_strLabelName.Count;
                for (var i = 0; i < cout; ++i)
                {
                    mgr.RemoveLabel(m_strLabelName[i]);
                }

                m_strLabelName.Clear();
            }

            // 渲染的时候不为空
            if (line != null)
            {
                // Image paths are the environment's Sys folder followed by a fixed relative path
                // under media\materials.
                var env = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv;
                var strFilesPath = env.Sys;
                var test = env.Sys;
                test += "\\media\\materials\\LabelMain.png";
                //判断P颜色个数
                var nPntNum = line.Count;
                //判断P颜色个数是否相等
                var isColorsEuqalPntNum = false;
                // Per-point colors are used only when colors has exactly one entry per point;
                // otherwise every middle point gets LabelMain.png.
                if (colors == null)
                {
                    isColorsEuqalPntNum = false;
                }
                else if(colors.Count == nPntNum)
                {
                    isColorsEuqalPntNum = true;
                }
                

              

                // The size comes from m_pixSize, not from an argument, and is written to
                // Module1.g_showSize unconditionally; the default 8 gives 8/48 ≈ 0.167.
                var pixsz = m_pixSize / 48.0;
               float fontSize = (float)pixsz;
               Module1.g_showSize = fontSize;

                // 首p
                var tmp = line.GetItem(0);
                if (tmp != null)
                {
                    // The first and last points always get LabelRedPnt.png, so colors[0] and the
                    // last color entry have no effect.
                    strFilesPath += "\\media\\materials\\LabelRedPnt.png";
                    var tmp3 = new Dot3D(m_Scale.X * tmp.X, m_Scale.Y * tmp.Y, m_Scale.Z * tmp.Z);
                   //拾取点
                   m_strLabelName.Add(mgr.AddLabelImage(tmp3,strFilesPath, fontSize,
                        Convert.ToDouble(1E20),
                        Convert.ToDouble(1E-20), ElevationType.TerrainClampLabel, ""));
                }

                for (var i = 1; i < nPntNum - 1; i++)
                {
                    //中间点
                    var p1 = line.GetItem(i);
                   
                    //中间
                    if (p1 != null)
                    {
                        // strFilesPath is reset to the Sys folder for each middle point. Code 1
                        // maps to LabelGreenPnt.png, 2 to LabelRedPnt.png, and 0 or any other code
                        // to LabelMain.png; three points with colors {5,1,0} give red, green, red.
                        strFilesPath = env.Sys;
                        if (isColorsEuqalPntNum)
                        {
                             if(colors[i]==0)
                             {
                                 strFilesPath = test;
                            }
                            else if(colors[i]==1)
                            {
                                 strFilesPath += "\\media\\materials\\LabelGreenPnt.png";
                            }
                            else if (colors[i] == 2)
                            {
                                 strFilesPath += "\\media\\materials\\LabelRedPnt.png";
                            }
                            else
                            {
                                 strFilesPath += "\\media\\materials\\LabelMain.png";
                            }
                                 
                        }
                        else
                        {
                            strFilesPath += "\\media\\materials\\LabelMain.png";
                        }
                        var tmp3 = new Dot3D(m_Scale.X * p1.X, m_Scale.Y * p1.Y, m_Scale.Z * p1.Z);
                        //拾取点
                       m_strLabelName.Add(mgr.AddLabelImage(tmp3, strFilesPath, fontSize,
                            Convert.ToDouble(1E20),
                            Convert.ToDouble(1E-20), ElevationType.TerrainClampLabel, ""));
                    }
                }

                strFilesPath = env.Sys + "\\media\\materials\\LabelRedPnt.png";
                
                //最后一个
                var p0 = line.GetItem(nPntNum - 1);
                // A single point gets only the first, red label.
                if (nPntNum > 1 && p0 != null)
                {
                    var tmp4 = new Dot3D(m_Scale.X * p0.X, m_Scale.Y * p0.Y, m_Scale.Z * p0.Z);
                    m_strLabelName.Add(mgr.AddLabelImage(tmp4, strFilesPath, fontSize,
                        Convert.ToDouble(1E20),
                        Convert.ToDouble(1E-20), ElevationType.TerrainClampLabel, ""));
                }
            }
        }

        /// <summary>
        /// 删除名称
        /// </summary>
        /// <param name="labelName"></param>
        private void RemoveStr(string labelName)
        {
            // Removes one occurrence from the flat list, then stops at the first model list that
            // contained the name, so a name held in several model lists leaves only one of them.
            // The break right after writing back into m_Mode_Pnt also ends the enumeration before
            // the changed dictionary is enumerated again.
            if (m_strLabelName != null)
            {
                m_strLabelName.Remove(labelName);
            }

            if (m_Mode_Pnt != null)
            {
                foreach (var label in m_Mode_Pnt)
                {
                    var LabelName = label.Value;
                    if (LabelName != null && LabelName.Remove(labelName))
                    {
                        m_Mode_Pnt[label.Key] = LabelName;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 解析
        /// </summary>
        private string ParseTag(object Tag)
        {
            // Splits the tag's ToString() on ':'. No colon or one colon returns the first part
            // ("A" or "A:x" give "A"), while two or more colons give null.
            if (Tag == null)
            {
                return null;
            }

            var tag0 = Tag.ToString();
            var b =new List<string>();
            b.Add(":");
            var tagList = tag0.Split(b.ToArray(), StringSplitOptions.None);
            var i = tagList.Length;
            switch (i)
            {
                case 1:
                case 2:
                    return tagList[0];
                default:
                    return null;
            }
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        /// <param name="disposing">IDispose释放标志</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Native resources and labels are released only when disposing is true, through
            // Realse.
            if (disposing)
            {
                Realse();
            }
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        public void Dispose()
        {
            // GC.SuppressFinalize runs after the release, so the runtime does not also finalize
            // this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
