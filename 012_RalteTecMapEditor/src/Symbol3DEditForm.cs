/*
 * Edits a copy of a 3D symbol from a system library and previews it. When the form is shown,
 * InitSymbol3DInfo clones the passed symbol and docks a matching editor (point, model, line or
 * surface) into panelControl3. InitSceneCtrl then hosts a SceneControl in panelControl5 that draws
 * that same clone, changing camera and sky settings for the preview. Editors that raise
 * SymbolInfoChangedEvent cause the preview to be rebuilt from the clone. A 100-pixel thumbnail can
 * be loaded from a file or captured from the preview; OK writes it into the clone, updates and
 * saves the library, and re-reads the stored symbol, while FormClosed puts the recorded camera and
 * sky values back.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.Scene3D;
using System.Drawing.Imaging;
using RalteTec.MapEditor.Plugin.Properties;
using Color = System.Drawing.Color;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号3D编辑窗体
    /// </summary>
    public partial class Symbol3DEditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Identifies the library to the editors and to every SceneControl.Append call.
        /// </summary>
        private Guid sysLibGuid = Guid.Empty;
        private RalteTec.GeoMap.Symbol3DLibrary symbol3DLib = null;               //3D符号库
        /// <summary>
        /// The symbol handed in by the caller; edits never touch it, because all editing goes to
        /// the clone in symbol3D.
        /// </summary>
        private RalteTec.GeoMap.Symbol3D origSymbol3D = null;                     //3D原始符号
        /// <summary>
        /// Clone that the editors, the preview and OK all work on; NewSymbol3D exposes it.
        /// </summary>
        private RalteTec.GeoMap.Symbol3D symbol3D = null;                         //3D当前符号
        private ModelSymbolInfoUI modelSymbolInfoUI = null;                     //模型符号信息编辑
        private Pnt3DSymbolInfoUI pnt3DSymbolInfoUI = null;                     //点符号信息编辑
        private Lin3DSymbolInfoUI lin3DSymbolInfoUI = null;                     //线符号信息编辑
        private Sur3DSymbolInfoUI sur3DSymbolInfoUI = null;                     //面符号信息编辑

        private RalteTec.Scene3D.SceneControl sceneCtr = null;
        /// <summary>
        /// Preview state recorded in InitSceneCtrl so FormClosed can restore it; srcNearClip starts
        /// at -1, and FormClosed only restores the camera when it holds a positive value.
        /// </summary>
        private double srcFarClip = 100000.0;
        private double srcNearClip = -1.0;
        private System.Drawing.Color clr;
        private byte startFlag = 0;

        /// <summary>
        /// Format used by OK to re-encode the picture, taken from the source image rather than from
        /// the thumbnail, so a PNG file is stored as PNG.
        /// </summary>
        private System.Drawing.Imaging.ImageFormat rawFormat;       //图片内存格式
        /// <summary>
        /// Only when this is true does OK replace the symbol's stored bitmap; otherwise the
        /// existing bytes are kept.
        /// </summary>
        private bool isImageChanged = false;                        //图片是否要改变

        public Symbol3DEditForm(RalteTec.GeoMap.SystemLibrary sysLib, RalteTec.GeoMap.Symbol3D sym3D)
        {
            InitializeComponent();

            sysLibGuid = sysLib.Guid;
            // Used by OK to update and save the symbol and by TakePhoto to find the directory for
            // the capture file.
            symbol3DLib = sysLib.GetSymbol3DLibrary() as Symbol3DLibrary;

            origSymbol3D = sym3D;
        }

        /// <summary>
        /// 新符号
        /// </summary>
        public RalteTec.GeoMap.Symbol3D NewSymbol3D
        {
            // Null until the form has been shown, and stays null if the original symbol was null
            // or of an unhandled type; after a successful OK it is the copy re-read from the
            // library.
            get { return symbol3D; }
        }

        /// <summary>
        /// 初始化3D符号信息
        /// </summary>
        private void InitSymbol3DInfo()
        {
            //获取符号图片信息
            if (origSymbol3D != null)
            {
                //获取符号
                Image image = GetImage(origSymbol3D);
                //设置图片格式
                rawFormat = image.RawFormat;

                // Shows the stored picture, or the white 16x16 placeholder from GetImage.
                pictureEdit1.Image = image;

                // Point symbols are split by GetSubType: 1 gets the point editor wired to the
                // change event, 2 gets the model editor, which is not wired, so its edits do not
                // rebuild the preview; other subtypes get no editor.
                if (origSymbol3D is RalteTec.GeoMap.PointSymbol3D)
                {
                    // Cloned so that the caller's symbol stays untouched while the user edits.
                    symbol3D = (origSymbol3D as RalteTec.GeoMap.PointSymbol3D).Clone() as RalteTec.GeoMap.PointSymbol3D;

                    if ((symbol3D as RalteTec.GeoMap.PointSymbol3D).GetSubType() == 1)//点符号
                    {
                        pnt3DSymbolInfoUI = new Pnt3DSymbolInfoUI(sysLibGuid, symbol3D as RalteTec.GeoMap.PointSymbol3D);
                        pnt3DSymbolInfoUI.SymbolInfoChangedEvent += new SymbolInfoChangedHandle(Symbol3DInfoUI_SymbolInfoChangedEvent);
                        pnt3DSymbolInfoUI.Dock = DockStyle.Fill;
                        panelControl3.Controls.Add(pnt3DSymbolInfoUI);
                    }
                    else if ((symbol3D as RalteTec.GeoMap.PointSymbol3D).GetSubType() == 2)//模型符号
                    {
                        modelSymbolInfoUI = new ModelSymbolInfoUI(symbol3D as RalteTec.GeoMap.PointSymbol3D);
                        modelSymbolInfoUI.Dock = DockStyle.Fill;
                        panelControl3.Controls.Add(modelSymbolInfoUI);
                    }
                } 
                else if (origSymbol3D is RalteTec.GeoMap.LineSymbol3D)
                {
                    // Same pattern as the point case: clone, give the clone to the editor, rebuild
                    // the preview on its change event.
                    symbol3D = (origSymbol3D as RalteTec.GeoMap.LineSymbol3D).Clone() as RalteTec.GeoMap.LineSymbol3D;

                    //线符号
                    lin3DSymbolInfoUI = new Lin3DSymbolInfoUI(sysLibGuid, symbol3D as RalteTec.GeoMap.LineSymbol3D);
                    lin3DSymbolInfoUI.SymbolInfoChangedEvent += new SymbolInfoChangedHandle(Symbol3DInfoUI_SymbolInfoChangedEvent);
                    lin3DSymbolInfoUI.Dock = DockStyle.Fill;
                    panelControl3.Controls.Add(lin3DSymbolInfoUI);
                }
                else if (origSymbol3D is RalteTec.GeoMap.SurfaceSymbol3D)
                {
                    symbol3D = (origSymbol3D as RalteTec.GeoMap.SurfaceSymbol3D).Clone() as RalteTec.GeoMap.SurfaceSymbol3D;

                    //面符号
                    sur3DSymbolInfoUI = new Sur3DSymbolInfoUI(sysLibGuid, symbol3D as RalteTec.GeoMap.SurfaceSymbol3D);
                    sur3DSymbolInfoUI.SymbolInfoChangedEvent += new SymbolInfoChangedHandle(Symbol3DInfoUI_SymbolInfoChangedEvent);
                    sur3DSymbolInfoUI.Dock = DockStyle.Fill;
                    panelControl3.Controls.Add(sur3DSymbolInfoUI);
                }
            }

        }

        /// <summary>
        /// 初始化3D控件
        /// </summary>
        private void InitSceneCtrl()
        {
            sceneCtr = new SceneControl();
            
            // With Dock set to Fill, the layout sizes the control to the panel, so this size only
            // matters until layout runs.
            System.Drawing.Size ctrlSize = new Size(panelControl5.Size.Width - 1, panelControl5.Size.Height - 1);
            this.SuspendLayout();
            sceneCtr.Dock = DockStyle.Fill;
            sceneCtr.Location = new Point(0, 0);
            sceneCtr.Name = "sceneControl1";
            sceneCtr.Size = ctrlSize;
            sceneCtr.TabIndex = 0;
            panelControl5.Controls.Add(sceneCtr);
            this.ResumeLayout(false);

            //设置为符号模式
            sceneCtr.Mode = SceneMode.SCENE_SYMBOL;

            //隐藏天空视图窗口
            sceneCtr.ShowNavigateTool(false);
            //隐藏标绘工具窗口
            sceneCtr.ShowPlantUIState(false);

            // Appends the clone, so the preview reflects the same object the editors change.
            sceneCtr.Append(sysLibGuid, symbol3D, 0);

            Camera camera = new Camera();
            sceneCtr.GetCamera(ref camera);
            if (camera != null)
            {
                // Records the original clip planes and background color before the preview
                // overrides them with a far clip of float.MaxValue, a near clip of 0.1 and white.
                srcFarClip = camera.FarClip;
                srcNearClip = camera.NearClip;

                clr = camera.GetBGLightColor();
                camera.FarClip = float.MaxValue;
                camera.NearClip = 0.1;
                camera.SetBGLightColor(Color.White);
                sceneCtr.SetCamera(camera);
            }

            RalteTec.Scene3D.Sky m_Sky = new RalteTec.Scene3D.Sky();
            sceneCtr.GetSky(ref m_Sky);
            if (m_Sky != null)
            {
                // Records the original StartFlag and turns the sky on only if it was 0 or less;
                // FormClosed restores the recorded value.
                startFlag = m_Sky.StartFlag;
                if (m_Sky.StartFlag <= 0)
                {
                    m_Sky.StartFlag = 1;
                    sceneCtr.SetSky(m_Sky);
                }
            }

            sceneCtr.Reset();
        }

        /// <summary>
        /// 获取符号图片
        /// </summary>
        /// <param name="sym3D"></param>
        private Image GetImage(RalteTec.GeoMap.Symbol3D sym3D)
        {
            Image m_Image = null;
            if (sym3D != null)
            {
                // The symbol's stored picture is decoded from its bitmap bytes; a null or empty
                // array falls through to the placeholder.
                byte[] bitmap = sym3D.GetBitMap();
                if (bitmap != null && bitmap.Length > 0)
                {
                    // The stream is not closed, since an Image created by Image.FromStream needs
                    // its stream to stay open for the image's lifetime.
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(bitmap);
                    m_Image = Image.FromStream(stream);
                }
            }

            //默认
            if (m_Image == null)
            {
                // Placeholder: a 16x16 bitmap filled pixel by pixel with white.
                m_Image = new Bitmap(16, 16);
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        (m_Image as Bitmap).SetPixel(i, j, Color.White);
                    }
                }
            }
            return m_Image;
        }

        
        /// <summary>
        /// 符号3d信息改变
        /// </summary>
        private void Symbol3DInfoUI_SymbolInfoChangedEvent()
        {           
            // The editors change the clone in place, so the preview is cleared and the clone
            // appended again to show the new state.
            sceneCtr.RemoveAll();
            sceneCtr.Append(sysLibGuid, symbol3D, 0);
        }



        private void Symbol3DEditForm_Shown(object sender, EventArgs e)
        {
            // Must run first: InitSceneCtrl appends symbol3D, which exists only after
            // InitSymbol3DInfo has cloned it.
            InitSymbol3DInfo();
            InitSceneCtrl();
        }

        //选择背景
        private void simpleButton_SelImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog formFile = new OpenFileDialog();
            formFile.Filter = RalteTec.MapEditor.Plugin.Properties.Resources.String_PictureFile + "(*.png;*.bmp;*.jpg)|*.png;*.bmp;*.jpg";

            if (formFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Image image = Image.FromFile(formFile.FileName);
                    if (image != null)
                    {
                        int width = image.Width;
                        int height = image.Height;
                        // Scales so the longer side becomes 100 pixels; 400x250 gives dbl 4.0,
                        // width 100 and height Math.Round(62.5) = 62 because of
                        // round-half-to-even, and a 50x20 image is enlarged to 100x40.
                        double dbl = Math.Max(width, height) / 100.0;
                        //缩放
                        int newWidth = (int)Math.Round(width / dbl);
                        int newHeight = (int)Math.Round(height / dbl);
                        // GetThumbnailImage is called without an abort callback.
                        Image newImage = image.GetThumbnailImage(newWidth, newHeight, null, IntPtr.Zero);
                        //设置图片格式
                        rawFormat = image.RawFormat;
                        // Picture and flag change only when a thumbnail was produced; any
                        // exception in this block is swallowed and leaves the current picture as
                        // it was.
                        if (newImage != null)
                        {
                            pictureEdit1.Image = newImage;
                            isImageChanged = true;
                        }

                        // Disposing the source releases the file, which Image.FromFile keeps open;
                        // the thumbnail is a separate image.
                        image.Dispose();
                    }
                }
                catch (System.Exception ex)
                {
                }
            }

            formFile.Dispose();
        }

        //截取背景
        private void simpleButton_TakePhoto_Click(object sender, EventArgs e)
        {
            // Capture needs the preview, which exists only after the form has been shown.
            if (sceneCtr != null)
            {
                //隐藏天空盒并保存初始状态
                RalteTec.Scene3D.Sky m_Sky = new RalteTec.Scene3D.Sky();
                // Two copies of the sky are read: m_Sky is altered to hide the sky for the
                // capture, and sky keeps the state to put back afterwards.
                sceneCtr.GetSky(ref m_Sky);

                RalteTec.Scene3D.Sky sky = new RalteTec.Scene3D.Sky();
                sceneCtr.GetSky(ref sky);

                if (m_Sky != null && m_Sky.StartFlag > 0)
                {
                    m_Sky.StartFlag = 0;
                    sceneCtr.SetSky(m_Sky);
                }

                RalteTec.Scene3D.OutPut outPut = sceneCtr.GetOutPut();
                if (outPut != null)
                {
                    // The capture is rendered to tmp.bmp in the library's file directory at the
                    // current view size.
                    string szPath = symbol3DLib.GetFilePath() + "\\tmp.bmp";
                    bool bSet = outPut.SetImageInfo(szPath, outPut.GetViewWidth(), outPut.GetViewHeight(), (short)0, (short)0, 300, true);
                    int iCount = outPut.OutImage(false);
                    // The file is read only when SetImageInfo succeeded and OutImage reported a
                    // positive count.
                    if (bSet && iCount > 0)
                    {
                        try
                        {
                            Image image = Image.FromFile(szPath);
                            if (image != null)
                            {
                                int width = image.Width;
                                int height = image.Height;
                                // Same scaling as SelImage: the longer side becomes 100 pixels.
                                double dbl = Math.Max(width, height) / 100.0;
                                //缩放
                                int newWidth = (int)Math.Round(width / dbl);
                                int newHeight = (int)Math.Round(height / dbl);
                                Image newImage = image.GetThumbnailImage(newWidth, newHeight, null, IntPtr.Zero);
                                //设置图片格式
                                rawFormat = image.RawFormat;
                                if (newImage != null)
                                {
                                    pictureEdit1.Image = newImage;
                                    isImageChanged = true;
                                }

                                image.Dispose();
                            }
                        }
                        catch (System.Exception ex)
                        {
                        }
                    }
                }

                //恢复天空盒实际状态
                if (null != sky)
                    sceneCtr.SetSky(sky);
            }

        }



        //完成
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            //重新设置图片
            if (isImageChanged)
            {
                // Re-encodes the displayed thumbnail in rawFormat and stores the bytes in the
                // clone; an encoding failure is swallowed and leaves the previous bitmap in place.
                Image image = pictureEdit1.Image;
                if (image != null)
                {
                    try
                    {
                        System.IO.MemoryStream ms = new System.IO.MemoryStream();
                        image.Save(ms, rawFormat);
                        byte[] buffer = ms.ToArray();
                        if (buffer != null)
                        {
                            symbol3D.SetBitMap(buffer);
                        }
                    }
                    catch { }
                }
            }

            //修改符号库符号信息
            int index = symbol3DLib.UpdateSymbol(symbol3D);

            //更新符号库符号成功
            if (index > 0)
            {
                // A positive index from UpdateSymbol is taken as success: the library is saved and
                // the symbol re-read, so NewSymbol3D returns the stored copy; if GetSymbol yields
                // null, symbol3D becomes null and origSymbol3D is kept.
                symbol3DLib.Save();
                //重新获取
                symbol3DLib.GetSymbol(index, 0, out symbol3D);
                if (symbol3D != null)
                {
                    origSymbol3D = symbol3D;
                }
            }

            // Closes with OK whether or not the library update succeeded.
            DialogResult = DialogResult.OK;
        }




        #region 控件事件

        //改变高度
        private void textEdit_Z_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        { 
            if (e.NewValue != null)
            {
                string txt = e.NewValue.ToString();
                if (!String.IsNullOrEmpty(txt))
                {
                    try
                    {
                        System.Convert.ToDouble(txt);
                    }
                    catch
                    {
                        e.Cancel = true;
                    }
                }
            }
        }


        //名称改变
        private void textEdit_Name_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                // Length is counted in Encoding.Default bytes, so with a double-byte code page 26
                // CJK characters make 52 bytes and are rejected, while 51 ASCII characters pass.
                byte[] bytes = System.Text.Encoding.Default.GetBytes(e.NewValue.ToString().ToCharArray());
                if (bytes.Length > 51)//限制长度
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion

        private void Symbol3DEditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (null != sceneCtr)
            {
                // Restoration is skipped when the scene control is already disposed or being
                // disposed.
                if (!sceneCtr.IsDisposed && !sceneCtr.Disposing)
                { 
                    Camera camera = new Camera();
                    sceneCtr.GetCamera(ref camera);
                    // Camera values are restored only when a positive near clip was recorded,
                    // since the initial -1 means InitSceneCtrl never read a camera.
                    if (camera != null && srcNearClip > 0)
                    {
                        camera.FarClip = srcFarClip;
                        camera.NearClip = srcNearClip;
                        camera.SetBGLightColor(clr);
                        sceneCtr.SetCamera(camera);
                    }

                    RalteTec.Scene3D.Sky m_Sky = new RalteTec.Scene3D.Sky();
                    sceneCtr.GetSky(ref m_Sky);
                    // The sky's StartFlag is reset only if it differs from the value recorded in
                    // InitSceneCtrl.
                    if (m_Sky != null && m_Sky.StartFlag != startFlag)
                    {
                        m_Sky.StartFlag = startFlag;
                        sceneCtr.SetSky(m_Sky);
                    }
                }
            }
        }

    }
}
