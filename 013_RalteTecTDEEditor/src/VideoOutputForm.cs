/*
 * Records the 3D scene to an AVI file through the scene control's output object. The user sets
 * width, height and a speed value, picks a new file path, then starts and stops recording with two
 * buttons. Width and height stay at the scene's aspect ratio because the two change handlers
 * rewrite each other, guarded by a shared flag. A static helper keeps one form instance, shows it
 * owned by the main window, and closing the form stops an active recording and returns focus to
 * the stored parent handle.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/////////////////////////////////////////////////////////////////////////////////
// 引用mapgis.desktop.api 中的命名空间及程序集
/////////////////////////////////////////////////////////////////////////////////
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using RalteTec.TDEEditor.Plugin.Properties;


namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 视频输出对话框
    /// </summary>
    public partial class VideoOutputForm : DevExpress.XtraEditors.XtraForm
    {
        #region 属性变量

        /// <summary>
        /// Stays null when no scene control is given; every recording call below is then skipped.
        /// </summary>
        private RalteTec.Scene3D.OutPut outPut = null;
        private string path = null;
        /// <summary>
        /// Set around programmatic edits so the EditValueChanged handlers ignore their own and each
        /// other's writes instead of bouncing back and forth.
        /// </summary>
        private bool isChange = false;
        /// <summary>
        /// Height divided by width of the scene; 0 means unknown, which turns off the proportional
        /// linking.
        /// </summary>
        private double scaleHW = 0;
        
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sceneControl"></param>
        public VideoOutputForm(RalteTec.Scene3D.SceneControl sceneControl)
        {
            InitializeComponent();
            if (sceneControl != null)
            {
                outPut = sceneControl.GetOutPut();
                // Raised so that setting the initial size does not fire the linking handlers
                // before scaleHW exists.
                isChange = true;
                spinEdit_Width.EditValue = sceneControl.Width;
                spinEdit_Height.EditValue = sceneControl.Height;
                isChange = false;
                if (sceneControl.Width > 0 && sceneControl.Height > 0)
                {
                    // Example: a 1920x1080 scene gives 0.5625, so the height limit drops from
                    // 10000 to 5625, matching the width limit of 10000 in proportion.
                    scaleHW = (double)sceneControl.Height / sceneControl.Width;
                    double maxHeight = Convert.ToDouble(spinEdit_Height.Properties.MaxValue);
                    spinEdit_Height.Properties.MaxValue = (decimal)Math.Round(scaleHW * maxHeight);
                }
            }
            
        }


        #region Events

        private void spinEdit_Height_EditValueChanged(object sender, EventArgs e)
        {
            if (isChange)
                return;
            try
            {
                // A non-numeric edit value makes Convert throw; the catch below ignores it and
                // leaves the width unchanged.
                int height = Convert.ToInt32(spinEdit_Height.EditValue);
                if (scaleHW > 0)
                {
                    isChange = true;
                    // Example: height 540 with ratio 0.5625 gives width round(960) = 960.
                    spinEdit_Width.EditValue = Math.Round(height/scaleHW);
                    isChange = false;
                }
            }
            catch
            {
                return;
            }
        }

        private void spinEdit_Width_EditValueChanged(object sender, EventArgs e)
        {

            if (isChange)
                return;
            try
            {
                int width = Convert.ToInt32(spinEdit_Width.EditValue);
                if (scaleHW > 0)
                {
                    isChange = true;

                    // Example: width 1280 with ratio 0.5625 gives height 720.
                    spinEdit_Height.EditValue = Math.Round(width * scaleHW);
                    isChange = false;
                }
            }
            catch
            {
                return;
            }
        }

        private void buttonEdit_ResultPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "AVI" + Resources.String_Files + "(*.avi)|*.avi";
            if (DialogResult.OK == dialog.ShowDialog())
            {
                path = dialog.FileName;
                buttonEdit_ResultPath.Text = path;
            }
            dialog.Dispose();
        }

        private void simpleButton_Start_Click(object sender, EventArgs e)
        {
            // An empty path or an existing file stops here, so recording never overwrites a file.
            if (string.IsNullOrEmpty(path))
            {
                XMessageBox.Information(Resources.String_SetValidPath);
                return;
            }

            if(System.IO.File.Exists(path))
            {
                XMessageBox.Information(Resources.String_ReSetPath);
                return;
            }
            if (outPut != null)
            {
                // The spin editors have a minimum of 1, so these values are positive when they
                // convert.
                outPut.SetVideoInfo(path,
                                    Convert.ToUInt32(spinEdit_Width.EditValue),
                                    Convert.ToUInt32(spinEdit_Height.EditValue),
                                    Convert.ToUInt32(spinEdit_Speed.EditValue));

                outPut.Start();
                // While recording, Start is disabled and End enabled; the End handler restores
                // both.
                simpleButton_Start.Text = Resources.String_Recording;
                simpleButton_Start.Enabled = false;
                simpleButton_End.Enabled = true;
            }
        }

        private void simpleButton_End_Click(object sender, EventArgs e)
        {
            if (outPut != null)
            {
                outPut.Stop();
            }
            // The appended "&S" makes S the button's Alt-key mnemonic again.
            simpleButton_Start.Text = Resources.String_StartRecording + "&S";
            simpleButton_Start.Enabled = true;
            simpleButton_End.Enabled = false;
        }

        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            if (outPut != null)
            {
                outPut.Stop();
            }
            Close();
        }
        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // Returns null when the handle is not a control of this process, such as IntPtr.Zero
            // when no parent was set, so nothing is focused.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            return System.IntPtr.Zero;
        }
        private IntPtr _pHandle = IntPtr.Zero;
        public void SetParentHandle(IntPtr handle)
        {
            _pHandle = handle;

        }
        private void VideoOutputForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The End button being enabled is used as the sign that recording is running.
            if (outPut != null && simpleButton_End.Enabled)
            {
                outPut.Stop();
            }
            SetFocus(_pHandle);
        }
        #endregion
    }
    /// <summary>
    /// Keeps a single dialog in a static field and builds a new one once the old one is disposed.
    /// </summary>
    public class VideoOutputFormEx
    {
        private static VideoOutputForm videoOutputForm = null;

        public static VideoOutputForm ShowForm(RalteTec.Scene3D.SceneControl sceneCtr)
        {
            VideoOutputForm videoOutputFrm = null;

            // The scene control is only used when a new form is built; later calls reuse the
            // existing form and ignore it.
            if (videoOutputForm == null || videoOutputForm.IsDisposed)
            {
                videoOutputForm = new VideoOutputForm(sceneCtr);
            }

            if (videoOutputForm != null)
            {
                if (!videoOutputForm.Visible)
                {
                    // A hidden form is shown owned by the main window and remembers it for
                    // refocusing; a visible one is only brought forward.
                    videoOutputForm.SetParentHandle(XHelp.GetMainWindowHandle());
                    videoOutputForm.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                }
                else
                {
                    videoOutputForm.Activate();
                }
            }

            videoOutputFrm = videoOutputForm;
            return videoOutputFrm;
        }

        public static void CloseForm()
        {
            // Closing runs FormClosing, which stops a recording that is still running.
            if (videoOutputForm != null && videoOutputForm.Visible)
            {
                videoOutputForm.Close();
            }
        }
    }
}
